/*
 * Holds one text-detail record: plain text and an HTML form, reference and sequence keys, a
 * timestamp, audit ids and dates, and two flags. Each field sits behind a get/set property, and
 * the constructor marks every one unset with MinValue or null. Most properties have an IsNull
 * companion that tests for that marker. TxtDttm and FullName have none, so callers check
 * DateTime.MinValue or null themselves.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	public class TxtDtl
	{


		#region Private Member Variables

		private long _RefID;

		private Int16 _RefSeqNo;

		private Int16 _SeqNo;

		private Int16 _Rectype;

		private int _JurisID;

		private string _Txt;

		private string _TxtHtml;

		private long _CreatedPFID;

		private DateTime _CreatedDttm;

		private long _ModifiedPFID;

		private DateTime _ModifiedDttm;

		private DateTime _TxtDttm;

		private string _FullName;

		private Int16 _IsDeviceDB;

		private int _IsCriticalFlag;

		#endregion


		#region Constructors

		/// <summary>
		/// All 15 fields start unset. A numeric field missing from this list would start at 0, and
		/// its IsNull check would read false.
		/// </summary>
		public TxtDtl()
		{
			_RefID = long.MinValue;
			_RefSeqNo = Int16.MinValue;
			_SeqNo = Int16.MinValue;
			_Rectype = Int16.MinValue;
			_JurisID = int.MinValue;
			_Txt = null;
			_TxtHtml = null;
			_CreatedPFID = long.MinValue;
			_CreatedDttm = DateTime.MinValue;
			_ModifiedPFID = long.MinValue;
			_ModifiedDttm = DateTime.MinValue;
			_TxtDttm = DateTime.MinValue;
			_FullName = null;
			_IsDeviceDB = Int16.MinValue;
			_IsCriticalFlag = int.MinValue;
		}

		#endregion
		#region Public Properties

		public long RefID
		{
			get { return _RefID; }
			set { _RefID = value; }
		}

		public bool RefIDIsNull
		{
			get { return _RefID == long.MinValue; }
		}

		/// <summary>
		/// RefSeqNo and SeqNo are Int16, so they hold up to 32767; -32768 reads as unset.
		/// </summary>
		public Int16 RefSeqNo
		{
			get { return _RefSeqNo; }
			set { _RefSeqNo = value; }
		}

		public bool RefSeqNoIsNull
		{
			get { return _RefSeqNo == Int16.MinValue; }
		}

		public Int16 SeqNo
		{
			get { return _SeqNo; }
			set { _SeqNo = value; }
		}

		public bool SeqNoIsNull
		{
			get { return _SeqNo == Int16.MinValue; }
		}

		public Int16 Rectype
		{
			get { return _Rectype; }
			set { _Rectype = value; }
		}

		public bool RectypeIsNull
		{
			get { return _Rectype == Int16.MinValue; }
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

		public string Txt
		{
			get { return _Txt; }
			set { _Txt = value; }
		}

		/// <summary>
		/// Empty text counts as unset: Txt = "" gives true, while Txt = " " gives false because it
		/// has one character.
		/// </summary>
		public bool TxtIsNull
		{
			get { return _Txt == null || (_Txt == null || !(_Txt.Length > 0)); }
		}

		public string TxtHtml
		{
			get { return _TxtHtml; }
			set { _TxtHtml = value; }
		}

		public bool TxtHtmlIsNull
		{
			get { return _TxtHtml == null || (_TxtHtml == null || !(_TxtHtml.Length > 0)); }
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

		/// <summary>
		/// No IsNull property; an unset time equals DateTime.MinValue.
		/// </summary>
		public DateTime TxtDttm
		{
			get { return _TxtDttm; }
			set { _TxtDttm = value; }
		}

		/// <summary>
		/// No IsNull property; it starts null.
		/// </summary>
		public string FullName
		{
			get { return _FullName; }
			set { _FullName = value; }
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

		/// <summary>
		/// Held as int rather than Int16 like IsDeviceDB, so its unset marker is int.MinValue, not
		/// Int16.MinValue.
		/// </summary>
		public int IsCriticalFlag
		{
			get { return _IsCriticalFlag; }
			set { _IsCriticalFlag = value; }
		}

		public bool IsCriticalFlagIsNull
		{
			get { return _IsCriticalFlag == int.MinValue; }
		}

		#endregion
	}
}
