/*
 * Describes one attachment record as mutable properties over private fields. The constructor marks
 * every field unset with MinValue of its type or with null, and the IsNull properties test for
 * that marker. Most string checks treat null and empty alike. ZendatroFileIsNull differs: it tests
 * only for null, so an empty string counts as present. TxtAttachList holds these objects in order;
 * nothing here links one record to another.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	public class TxtAttach
	{
		#region Fields

		private long _TxtAttachID;

		private long _TxtID;

		private Int16 _SeqNo;

		private int _JurisID;

		private string _FileName;

		private string _Category;

		private string _Description;

		private string _ZendatroFile;

		private long _CreatedPFID;

		private DateTime _CreatedDttm;

		private long _ModifiedPFID;

		private DateTime _ModifiedDttm;

		private string _FolderName;

		private Int16 _IsPrivate;

		private decimal _FileSize;

		private Int16 _IsEref;
		
		private long _RefID;
		
		private long _RegID;

		private string _CategoryDesc;

		private Int16 _IsDeviceDB;
		private long _AssocID;

		#endregion

		#region Constructors

		/// <summary>
		/// Every field starts unset. A numeric field left out of this list would start at 0, and
		/// its IsNull check would read false on a new object.
		/// </summary>
		public TxtAttach()
		{
			_TxtAttachID = long.MinValue;
			_TxtID = long.MinValue;
			_SeqNo = Int16.MinValue;
			_JurisID = int.MinValue;
			_FileName = null;
			_Category = null;
			_Description = null;
			_ZendatroFile = null;
			_CreatedPFID = long.MinValue;
			_CreatedDttm = DateTime.MinValue;
			_ModifiedPFID = long.MinValue;
			_ModifiedDttm = DateTime.MinValue;
			_FolderName = null;
			_IsPrivate = Int16.MinValue;
			// decimal.MinValue is the unset size; any real size, including 0, reads as set.
			_FileSize = decimal.MinValue;
			_IsEref = Int16.MinValue;
			_RefID = long.MinValue;
			_RegID = long.MinValue;
			_CategoryDesc = null;
			_IsDeviceDB = Int16.MinValue;
			_AssocID = long.MinValue;
		}

		#endregion
		#region Public Properties
		/// <summary>
		/// Unset is long.MinValue, checked by AssocIDIsNull.
		/// </summary>
		public long AssocID
		{
			get { return _AssocID; }
			set { _AssocID = value; }
		}

		public bool AssocIDIsNull
		{
			get { return _AssocID == long.MinValue; }
		}
		public long TxtAttachID
		{
			get { return _TxtAttachID; }
			set { _TxtAttachID = value; }
		}

		public bool TxtAttachIDIsNull
		{
			get { return _TxtAttachID == long.MinValue; }
		}

		public long TxtID
		{
			get { return _TxtID; }
			set { _TxtID = value; }
		}

		public bool TxtIDIsNull
		{
			get { return _TxtID == long.MinValue; }
		}

		/// <summary>
		/// Int16 sequence number: real values run up to 32767, and -32768 reads as unset.
		/// </summary>
		public Int16 SeqNo
		{
			get { return _SeqNo; }
			set { _SeqNo = value; }
		}

		public bool SeqNoIsNull
		{
			get { return _SeqNo == Int16.MinValue; }
		}

		public int JurisID
		{
			get { return _JurisID; }
			set { _JurisID = value; }
		}

		public bool JurisIDIsNull
		{
			get { return _JurisID == int.MinValue; }
		}

		public string FileName
		{
			get { return _FileName; }
			set { _FileName = value; }
		}

		public bool FileNameIsNull
		{
			// Both null and "" report true.
			get { return _FileName == null || (_FileName == null || !(_FileName.Length > 0)); }
		}

		public string Category
		{
			get { return _Category; }
			set { _Category = value; }
		}

		public bool CategoryIsNull
		{
			get { return _Category == null || (_Category == null || !(_Category.Length > 0)); }
		}

		public string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}

		public bool DescriptionIsNull
		{
			get { return _Description == null || (_Description == null || !(_Description.Length > 0)); }
		}

		public string ZendatroFile
		{
			get { return _ZendatroFile; }
			set { _ZendatroFile = value; }
		}

		public bool ZendatroFileIsNull
		{
			// Only null counts as unset here, so ZendatroFile = "" reports false, while
			// FileNameIsNull reports true for "".
			get { return ZendatroFile == null; }
		}

		public long CreatedPFID
		{
			get { return _CreatedPFID; }
			set { _CreatedPFID = value; }
		}

		public bool CreatedPFIDIsNull
		{
			get { return _CreatedPFID == long.MinValue; }
		}

		/// <summary>
		/// DateTime.MinValue marks an unset date, so the two cannot be told apart.
		/// </summary>
		public DateTime CreatedDttm
		{
			get { return _CreatedDttm; }
			set { _CreatedDttm = value; }
		}

		public bool CreatedDttmIsNull
		{
			get { return _CreatedDttm == DateTime.MinValue; }
		}

		public long ModifiedPFID
		{
			get { return _ModifiedPFID; }
			set { _ModifiedPFID = value; }
		}

		public bool ModifiedPFIDIsNull
		{
			get { return _ModifiedPFID == long.MinValue; }
		}

		public DateTime ModifiedDttm
		{
			get { return _ModifiedDttm; }
			set { _ModifiedDttm = value; }
		}

		public bool ModifiedDttmIsNull
		{
			get { return _ModifiedDttm == DateTime.MinValue; }
		}

		public string FolderName
		{
			get { return _FolderName; }
			set { _FolderName = value; }
		}

		public bool FolderNameIsNull
		{
			get { return _FolderName == null || (_FolderName == null || !(_FolderName.Length > 0)); }
		}

		public Int16 IsPrivate
		{
			get { return _IsPrivate; }
			set { _IsPrivate = value; }
		}

		/// <summary>
		/// Only Int16.MinValue reads as unset; 0 counts as a set flag value.
		/// </summary>
		public bool IsPrivateIsNull
		{
			get { return _IsPrivate == Int16.MinValue; }
		}

		public decimal FileSize
		{
			get { return _FileSize; }
			set { _FileSize = value; }
		}

		public bool FileSizeIsNull
		{
			get { return _FileSize == decimal.MinValue; }
		}

		public Int16 IsEref
		{
			get { return _IsEref; }
			set { _IsEref = value; }
		}

		public bool IsErefIsNull
		{
			get { return _IsEref == Int16.MinValue; }
		}

		public long RefID
		{
			get { return _RefID; }
			set { _RefID = value; }
		}

		/// <summary>
		/// Tests RefID against long.MinValue.
		/// </summary>
		public bool IsRefIDIsNull
		{
			get { return _RefID == long.MinValue; }
		}

		public long RegID
		{
			get { return _RegID; }
			set { _RegID = value; }
		}

		public bool RegIDIsNull
		{
			get { return _RegID == long.MinValue; }
		}

		public Int16 IsDeviceDB
		{
			get { return _IsDeviceDB; }
			set { _IsDeviceDB = value; }
		}

		public bool IsDeviceDBIsNull
		{
			get { return _IsDeviceDB == Int16.MinValue; }
		}


		public string CategoryDesc
		{
			get { return _CategoryDesc; }
			set { _CategoryDesc = value; }
		}

		/// <summary>
		/// Tests CategoryDesc with the null-or-empty rule, so "" reads as unset.
		/// </summary>
		public bool IsCategoryDescIsNull
		{
			get { return _CategoryDesc == null || (_CategoryDesc == null || !(_CategoryDesc.Length > 0)); }
		}

		#endregion
	}
}
