/*
 * Holds one repository entry as plain mutable data, with each value kept in a private field behind
 * a get/set property and most values paired with an IsNull property. Value types here cannot be
 * null, so "no value" is marked by a sentinel that the constructor writes: MinValue of the field's
 * own type for numbers and dates, and null for strings. The IsNull properties compare against that
 * sentinel. A caller that sets a real value and later wants it cleared must write the sentinel
 * back. RepositoryList scans a set of these by RepositoryID to pick a display name or a usage
 * code.
 */
using System;

namespace ZENDATRO.Phoenix.Object.Inspection
{
	public class Repository
	{
		#region Fields

		private int _RepositoryID;

		private string _IDType;

		private string _DefaultName;

		private string _CustomName;

		private string _DefaultData;

		private string _AltLanguage;

		private string _CustomData;

		private Int16 _DefaultOrder;

		private Int16 _CustomOrder;

		private string _Image;

		private string _Help;

		private string _KLink;

		private string _Description;

		private string _CustomFlag;

		private Int16 _IsMenu;

		private Int16 _IsGoTo;

		private Int16 _IsLink;

		private long _CreatedPFID;

		private DateTime _CreatedDttm;

		private long _ModifiedPFID;

		private DateTime _ModifiedDttm;

		private string _Custom1;

		private string _Custom2;

		private string _DataType;

		private int _CodeID;

		private Int16 _MaxLength;

		private Int16 _IsMandatory;

		private string _Category;

		private Int16 _IsActive;

		private DateTime _InActiveDttm;

		private Int16 _IsAttachRpt;

		private Int16 _IsSystem;

		private string _NewLink;
		
		private string _DefState;
		private Int16 _IsWindow;
		private Int16 _ScrWidth;
		private Int16 _ScrHeight;
		private string _FieldUsage;

		/// <summary>
		/// Public field outside the sentinel scheme: the constructor never sets it, so it starts as
		/// '\0', and no property or IsNull check covers it.
		/// </summary>
		public char cMode;

		#endregion


		#region Constructors

		/// <summary>
		/// Puts every field into its "no value" state so that each IsNull property reads true on a
		/// fresh object. A numeric or date field left out of this list would start at its type
		/// default (0 or 01/01/0001 for DateTime, which happens to equal MinValue) rather than the
		/// sentinel, and numeric IsNull checks would then read false.
		/// </summary>
		public Repository()
		{
			_RepositoryID = int.MinValue;
			_IDType = null;
			_DefaultName = null;
			_CustomName = null;
			_DefaultData = null;
			_AltLanguage = null;
			_CustomData = null;
			_DefaultOrder = Int16.MinValue;
			_CustomOrder = Int16.MinValue;
			_Image = null;
			_Help = null;
			_KLink = null;
			_Description = null;
			_CustomFlag = null;
			_IsMenu = Int16.MinValue;
			_IsGoTo = Int16.MinValue;
			_IsLink = Int16.MinValue;
			_CreatedPFID = long.MinValue;
			_CreatedDttm = DateTime.MinValue;
			_ModifiedPFID = long.MinValue;
			_ModifiedDttm = DateTime.MinValue;
			_Custom1 = null;
			_Custom2 = null;
			_DataType = null;
			_CodeID = int.MinValue;
			_MaxLength = Int16.MinValue;
			_IsMandatory = Int16.MinValue;
			_Category = null;
			_IsActive = Int16.MinValue;
			_InActiveDttm = DateTime.MinValue;
			_IsAttachRpt = Int16.MinValue;
			_IsSystem = Int16.MinValue;
			_NewLink = null;
			_IsWindow = Int16.MinValue;
			_DefState = null;
			_ScrWidth = Int16.MinValue;
			_ScrHeight = Int16.MinValue;
			_FieldUsage = null;
		}

		#endregion


		#region Public Properties

		/// <summary>
		/// Key that RepositoryList.GetFieldUsage and GetValue match against. Its unset value is
		/// int.MinValue, so an entry never given an id can still be matched by a lookup for
		/// int.MinValue.
		/// </summary>
		public int RepositoryID
		{
			get { return _RepositoryID; }
			set { _RepositoryID = value; }
		}

		/// <summary>
		/// Reports true only for exactly int.MinValue (-2147483648); 0 and negative ids count as
		/// set.
		/// </summary>
		public bool RepositoryIDIsNull
		{
			get { return _RepositoryID == int.MinValue; }
		}

		public string IDType
		{
			get { return _IDType; }
			set { _IDType = value; }
		}

		public bool IDTypeIsNull
		{
			// For strings the check is wider than the sentinel: null and the empty string both
			// count as no value, so IDType = "" gives true while IDType = "A" gives false.
			get { return _IDType == null || (_IDType == null || !(_IDType.Length > 0)); }
		}

		/// <summary>
		/// Read by RepositoryList.GetFieldUsage, which maps "M" and "Y" to the matching char and
		/// any other non-empty text to 'N'.
		/// </summary>
		public string FieldUsage
		{
			get { return _FieldUsage; }
			set { _FieldUsage = value; }
		}

		public bool FieldUsageIsNull
		{
			get { return _FieldUsage == null || (_FieldUsage == null || !(_FieldUsage.Length > 0)); }
		}


		/// <summary>
		/// Fallback display name: RepositoryList.GetValue returns it whenever CustomName is null or
		/// empty.
		/// </summary>
		public string DefaultName
		{
			get { return _DefaultName; }
			set { _DefaultName = value; }
		}

		public bool DefaultNameIsNull
		{
			get { return _DefaultName == null || (_DefaultName == null || !(_DefaultName.Length > 0)); }
		}

		/// <summary>
		/// Takes priority over DefaultName in RepositoryList.GetValue once it holds at least one
		/// character, even if that character is a space.
		/// </summary>
		public string CustomName
		{
			get { return _CustomName; }
			set { _CustomName = value; }
		}

		public bool CustomNameIsNull
		{
			get { return _CustomName == null || (_CustomName == null || !(_CustomName.Length > 0)); }
		}

		public string DefaultData
		{
			get { return _DefaultData; }
			set { _DefaultData = value; }
		}

		public bool DefaultDataIsNull
		{
			get { return _DefaultData == null || (_DefaultData == null || !(_DefaultData.Length > 0)); }
		}

		public string AltLanguage
		{
			get { return _AltLanguage; }
			set { _AltLanguage = value; }
		}

		public bool AltLanguageIsNull
		{
			get { return _AltLanguage == null || (_AltLanguage == null || !(_AltLanguage.Length > 0)); }
		}

		public string CustomData
		{
			get { return _CustomData; }
			set { _CustomData = value; }
		}

		public bool CustomDataIsNull
		{
			get { return _CustomData == null || (_CustomData == null || !(_CustomData.Length > 0)); }
		}

		/// <summary>
		/// Int16 values use Int16.MinValue (-32768) as the sentinel, so that number cannot be
		/// stored as a real order; it would read back as unset.
		/// </summary>
		public Int16 DefaultOrder
		{
			get { return _DefaultOrder; }
			set { _DefaultOrder = value; }
		}

		public bool DefaultOrderIsNull
		{
			// Reports true only for -32768; an order of 0 counts as set.
			get { return _DefaultOrder == Int16.MinValue; }
		}

		public Int16 CustomOrder
		{
			get { return _CustomOrder; }
			set { _CustomOrder = value; }
		}

		public bool CustomOrderIsNull
		{
			get { return _CustomOrder == Int16.MinValue; }
		}

		public string Image
		{
			get { return _Image; }
			set { _Image = value; }
		}

		public bool ImageIsNull
		{
			get { return _Image == null || (_Image == null || !(_Image.Length > 0)); }
		}

		public string Help
		{
			get { return _Help; }
			set { _Help = value; }
		}

		public bool HelpIsNull
		{
			get { return _Help == null || (_Help == null || !(_Help.Length > 0)); }
		}

		public string KLink
		{
			get { return _KLink; }
			set { _KLink = value; }
		}

		public bool KLinkIsNull
		{
			get { return _KLink == null || (_KLink == null || !(_KLink.Length > 0)); }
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

		public string CustomFlag
		{
			get { return _CustomFlag; }
			set { _CustomFlag = value; }
		}

		public bool CustomFlagIsNull
		{
			get { return _CustomFlag == null || (_CustomFlag == null || !(_CustomFlag.Length > 0)); }
		}

		/// <summary>
		/// Like the other Int16 flags, its only special value is the Int16.MinValue sentinel; any
		/// other number, including 0, reads as set.
		/// </summary>
		public Int16 IsMenu
		{
			get { return _IsMenu; }
			set { _IsMenu = value; }
		}

		public bool IsMenuIsNull
		{
			get { return _IsMenu == Int16.MinValue; }
		}

		public Int16 IsGoTo
		{
			get { return _IsGoTo; }
			set { _IsGoTo = value; }
		}

		public bool IsGoToIsNull
		{
			get { return _IsGoTo == Int16.MinValue; }
		}

		public Int16 IsLink
		{
			get { return _IsLink; }
			set { _IsLink = value; }
		}

		public bool IsLinkIsNull
		{
			get { return _IsLink == Int16.MinValue; }
		}

		/// <summary>
		/// Long ids use long.MinValue as the sentinel, whereas RolesPermission stores the
		/// same-named ids as int with int.MinValue.
		/// </summary>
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

		/// <summary>
		/// Dates use DateTime.MinValue as no value, so a date deliberately set to that minimum
		/// cannot be told apart from an unset one.
		/// </summary>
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

		public string Custom1
		{
			get { return _Custom1; }
			set { _Custom1 = value; }
		}

		public bool Custom1IsNull
		{
			// Same null-or-empty rule as the other string checks: Custom1 = "" reports true.
			get { return _Custom1 == null || (_Custom1 == null || !(_Custom1.Length > 0)); }
		}

		public string Custom2
		{
			get { return _Custom2; }
			set { _Custom2 = value; }
		}

		public bool Custom2IsNull
		{
			get { return _Custom2 == null || (_Custom2 == null || !(_Custom2.Length > 0)); }
		}

		public string DataType
		{
			get { return _DataType; }
			set { _DataType = value; }
		}

		public bool DataTypeIsNull
		{
			get { return _DataType == null || (_DataType == null || !(_DataType.Length > 0)); }
		}

		public int CodeID
		{
			get { return _CodeID; }
			set { _CodeID = value; }
		}

		/// <summary>
		/// CodeID follows the int rule: only int.MinValue reads as unset.
		/// </summary>
		public bool CodeIDIsNull
		{
			get { return _CodeID == int.MinValue; }
		}

		public Int16 MaxLength
		{
			get { return _MaxLength; }
			set { _MaxLength = value; }
		}

		/// <summary>
		/// Reads through the MaxLength property rather than the field; with the plain getter the
		/// result is the same.
		/// </summary>
		public bool MaxLengthIsNull
		{
			get { return MaxLength == Int16.MinValue; }
		}

		public Int16 IsMandatory
		{
			get { return _IsMandatory; }
			set { _IsMandatory = value; }
		}

		public bool IsMandatoryIsNull
		{
			get { return _IsMandatory == Int16.MinValue; }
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

		public Int16 IsActive
		{
			get { return _IsActive; }
			set { _IsActive = value; }
		}

		public bool IsActiveIsNull
		{
			get { return _IsActive == Int16.MinValue; }
		}

		/// <summary>
		/// Set independently of IsActive; nothing here keeps the two consistent.
		/// </summary>
		public DateTime InActiveDttm
		{
			get { return _InActiveDttm; }
			set { _InActiveDttm = value; }
		}

		public bool InActiveDttmIsNull
		{
			get { return _InActiveDttm == DateTime.MinValue; }
		}

		public Int16 IsAttachRpt
		{
			get { return _IsAttachRpt; }
			set { _IsAttachRpt = value; }
		}

		public bool IsAttachRptIsNull
		{
			get { return _IsAttachRpt == Int16.MinValue; }
		}

		public Int16 IsSystem
		{
			get { return _IsSystem; }
			set { _IsSystem = value; }
		}

		public bool IsSystemIsNull
		{
			get { return _IsSystem == Int16.MinValue; }
		}

		public string NewLink
		{
			get { return _NewLink; }
			set { _NewLink = value; }
		}

		public bool NewLinkIsNull
		{
			// A link of "" counts as unset, the same as null.
			get { return _NewLink == null || (_NewLink == null || !(_NewLink.Length > 0)); }
		}

		public string DefState
		{
			get { return _DefState; }
			set { _DefState = value; }
		}

		public bool DefStateIsNull
		{
			get { return _DefState == null || (_DefState == null || !(_DefState.Length > 0)); }
		}

		public Int16 IsWindow
		{
			get { return _IsWindow; }
			set { _IsWindow = value; }
		}

		public bool IsWindowIsNull
		{
			get { return _IsWindow == Int16.MinValue; }
		}

		/// <summary>
		/// Stored as Int16, so width and height accept at most 32767; Int16.MinValue marks them
		/// unset.
		/// </summary>
		public Int16 ScrWidth
		{
			get { return _ScrWidth; }
			set { _ScrWidth = value; }
		}

		public bool ScrWidthIsNull
		{
			get { return _ScrWidth == Int16.MinValue; }
		}

		public Int16 ScrHeight
		{
			get { return _ScrHeight; }
			set { _ScrHeight = value; }
		}

		public bool ScrHeightIsNull
		{
			get { return _ScrHeight == Int16.MinValue; }
		}

		#endregion
	}
}
