/*
 * Holds one terminal's settings as typed fields. Each field has a property pair: a plain
 * getter/setter and an IsNull check. A missing value is marked by a sentinel instead of a nullable
 * type: MinValue for long, int and short fields, DateTime.MinValue for dates, and null or empty
 * for strings. The constructor sets these sentinels before any property is read, and callers fill
 * the object through the setters and test the IsNull properties before using a value. TerminalList
 * keeps Terminal objects in insertion order, drops null entries, and carries its own JurisID with
 * the same int.MinValue sentinel.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Framework.Object.Setup
{
	/// <summary>
	/// Every IsNull property compares its field only with the sentinel. A real value equal to that
	/// sentinel, such as -32768 in a short field, cannot be told apart from a missing one.
	/// </summary>
	public class Terminal
	{

		/// <summary>
		/// Public flag with no sentinel and no IsNull check. The constructor leaves it at false,
		/// and nothing in this class reads or writes it.
		/// </summary>
		public bool blnTerminalDummy;
		
		/// <summary>
		/// Also defaults to false and is not set anywhere in this class, so its value depends
		/// entirely on the code that assigns it.
		/// </summary>
		public bool blnInitialized;
		/// <summary>
		/// Sentinel long.MinValue stands for no ID. TerminalIDIsNull tests exactly that value, so 0
		/// counts as a set ID.
		/// </summary>
		private long _TerminalID;  //  (@TerminalID)
		private int _JurisID;  // (@JurisID)
		private string _TerminalName;  //   (@TerminalName)
		private string _Description;  // (@Description)
		private string _Location;  // (@Location)
		private string _DeviceName;  // (@DeviceName)
		private string _IPAddr;  // (@IPAddr)
		/// <summary>
		/// int.MinValue marks no port. ListenPortIsNull treats 0 and every other negative number as
		/// a set value.
		/// </summary>
		private int _ListenPort;  // (@ListenPort)
		/// <summary>
		/// The short fields use Int16.MinValue (-32768) as their missing marker. A flag of 0
		/// therefore reads as present, and IsActiveIsNull returns false for it.
		/// </summary>
		private short _IsActive;  // (@IsActive)
		//Changed DATETIME2 to C# equivalent (DateTime)
		private DateTime _InActiveDttm;  // (@InActiveDttm)
		//=====================
		private short _IsCad;  // (@IsCad)
		private short _IsPrimary;  // (@IsPrimary)
		private string _e911Position;  // (@e911Position)
		private string _NCICOri;  // (@NCICOri)
		private string _NCICPSN;  // (@NCICPSN)
		private string _NCICWksName;  // (@NCICWksName)
		private short _IsRcvUnSol;  // (@IsRcvUnSol)
		private short _IsRcvUndel;  // (@IsRcvUndel)
		private short _IsPolDispatch;  // (@IsPolDispatch)
		private short _IsPolRcvCall;  // (@IsPolRcvCall)
		private short _IsFireDispatch;  // (@IsFireDispatch)
		private short _IsFireRcvCall;  // (@IsFireRcvCall)
		private short _IsEMSDispatch;  // (@IsEMSDispatch)
		private short _IsEMSRcvCall;  // (@IsEMSRcvCall)
		private long _CreatedPFID;  // (@CreatedPFID)
		//Changed DATETIME2 to C# equivalent (DateTime)
		private DateTime _CreatedDttm;  // (@CreatedDttm)
		private long _ModifiedPFID;  // (@ModifiedPFID)
		//Changed DATETIME2 to C# equivalent (DateTime)
		private DateTime _ModifiedDttm;  // (@ModifiedDttm)
		private string _Custom1;  // (@Custom1)
		private string _Custom2;  // (@Custom2)
		private string _DefaultPrinter;  // (@DefaultPrinter)
		private short _IsPolACD;  // (@IsPolACD)
		private short _IsFireACD;  // (@IsFireACD)
		private short _IsEMSACD;  // (@IsEMSACD)
		private string _IdentixLoc;  // (@IdentixLoc)
		private string _BarCodePrinter;  // (@BarCodePrinter)
		private string _ReceiptPrt;  // (@ReceiptPrt)
		private string _ValidPrt;  // (@ValidPrt)
		private int _ProductID;  // (@ProductID)
		private short _IsFingerprint;  // (@IsFingerprint)
		/// <summary>
		/// Not assigned in the constructor, but a string field starts as null anyway.
		/// POSMaxCharIsNull is therefore true on a new object, just as for the other strings.
		/// </summary>
		private string _POSMaxChar;  // (@POSMaxChar)
		private string _DefBookmark;  // (@DefBookmark)
		private short _IsOtherRcvCall; // (@IsOtherRcvCall)

		/// <summary>
		/// Public bools without sentinels. They are not reset by the constructor and have no IsNull
		/// companion, so false cannot be told apart from never set.
		/// </summary>
		public bool blnIsFire;  //(@blnIsFire)
		public bool isPoliceOnly; //(@isPoliceOnly)

        private string _ZetronDevice;  //(@ZetronDevice)
		private string _CheckPrinterPrt;
		//initialize variables to Null.
		public Terminal()
		{
			// Each field is set to its type's sentinel so that every IsNull property returns true
			// on a fresh object. Any new field needs both a sentinel here and a matching IsNull
			// test.
			_TerminalID = System.Int64.MinValue;  //  (@TerminalID)
			_JurisID = int.MinValue;  // (@JurisID)
			_TerminalName = null;  //   (@TerminalName)
			_Description = null;  // (@Description)
			_Location = null;  // (@Location)
			_DeviceName = null;  // (@DeviceName)
			_IPAddr = null;  // (@IPAddr)
			_ListenPort = int.MinValue;  // (@ListenPort)
			_IsActive = System.Int16.MinValue;  // (@IsActive)
			// DateTime.MinValue is also default(DateTime). A date copied from an uninitialized
			// DateTime therefore reads as null through InActiveDttmIsNull.
			_InActiveDttm = DateTime.MinValue;  // (@InActiveDttm)
			//=====================
			_IsCad = System.Int16.MinValue;  // (@IsCad)
			_IsPrimary = System.Int16.MinValue;  // (@IsPrimary)
			_e911Position = null;  // (@e911Position)
			_NCICOri = null;  // (@NCICOri)
			_NCICPSN = null;  // (@NCICPSN)
			_NCICWksName = null;  // (@NCICWksName)
			_IsRcvUnSol = System.Int16.MinValue;  // (@IsRcvUnSol)
			_IsRcvUndel = System.Int16.MinValue;  // (@IsRcvUndel)
			_IsPolDispatch = System.Int16.MinValue;  // (@IsPolDispatch)
			_IsPolRcvCall = System.Int16.MinValue;  // (@IsPolRcvCall)
			_IsFireDispatch = System.Int16.MinValue;  // (@IsFireDispatch)
			_IsFireRcvCall = System.Int16.MinValue;  // (@IsFireRcvCall)
			_IsEMSDispatch = System.Int16.MinValue;  // (@IsEMSDispatch)
			_IsEMSRcvCall = System.Int16.MinValue;  // (@IsEMSRcvCall)
			_CreatedPFID = System.Int64.MinValue;  // (@CreatedPFID)
			_CreatedDttm = DateTime.MinValue;  // (@CreatedDttm)
			_ModifiedPFID = System.Int64.MinValue;  // (@ModifiedPFID)
			_ModifiedDttm = DateTime.MinValue;  // (@ModifiedDttm)
			_Custom1 = null;  // (@Custom1)
			_Custom2 = null;  // (@Custom2)
			_DefaultPrinter = null;  // (@DefaultPrinter)
			_IsPolACD = System.Int16.MinValue;  // (@IsPolACD)
			_IsFireACD = System.Int16.MinValue;  // (@IsFireACD)
			_IsEMSACD = System.Int16.MinValue;  // (@IsEMSACD)
			_IdentixLoc = null;  // (@IdentixLoc)
			_BarCodePrinter = null;  // (@BarCodePrinter)
			_ReceiptPrt = null;  // (@ReceiptPrt)
			_ValidPrt = null;  // (@ValidPrt)
			_ProductID = int.MinValue;  // (@ProductID)
			_IsFingerprint = System.Int16.MinValue;  // (@IsFingerprint)
			_IsOtherRcvCall = System.Int16.MinValue; // (@IsOtherRcvCall)

            _ZetronDevice = null;  //(@ZetronDevice)
		    _DefBookmark = null;  //(@DefBookmark)

			// Holds the same null a string field has by default. CheckPrinterPrtIsNull treats null
			// and the empty string alike.
			_CheckPrinterPrt = null;  //(@CheckPrinterPrt)
		}

        /// <summary>
        /// Plain text with no format check. The setter stores whatever it is given, including null.
        /// </summary>
        public string ZetronDevice
        {
            get
            {
                return _ZetronDevice;
            }
            set
            {
                _ZetronDevice = value;
            }
        }
        /// <summary>
        /// True only for null or the empty string. A value of one space has Length 1 and counts as
        /// set.
        /// </summary>
        public bool ZetronDeviceIsNull
        {
            get
            {
                return _ZetronDevice == null || (_ZetronDevice != null && _ZetronDevice.Length <= 0);
            }
        }

		/// <summary>
		/// The setter does no checking. Assigning long.MinValue puts the object back into the
		/// missing state, and TerminalIDIsNull then returns true.
		/// </summary>
		public long TerminalID
		{
			get {return _TerminalID;}
			set {_TerminalID = value;}
		}
		public bool TerminalIDIsNull
		{
			get            
			{
				return (_TerminalID == System.Int64.MinValue);
			}
		}
		/// <summary>
		/// Uses the same int.MinValue sentinel as TerminalList.JurisID, but nothing in this file
		/// keeps the two in step.
		/// </summary>
		public int JurisID
		{
			get {return _JurisID;}
			set {_JurisID = value;}
		}
		public bool JurisIDIsNull
		{
			get            
			{
				return (_JurisID == int.MinValue);
			}
		}
		public string TerminalName
		{
			get {return _TerminalName;}
			set {_TerminalName = value;}
		}
		public bool TerminalNameIsNull
		{
			get            
			{
				// The null test runs first, so Length is read only on a non-null string. For
				// example, "" gives true and "T1" gives false.
				return (_TerminalName == null || (_TerminalName!=null && _TerminalName.Length<=0));
			}
		}
		public string Description
		{
			get {return _Description;}
			set {_Description = value;}
		}
		public bool DescriptionIsNull
		{
			get            
			{
				return (_Description == null || (_Description!=null && _Description.Length<=0));
			}
		}
		public string Location
		{
			get {return _Location;}
			set {_Location = value;}
		}
		public bool LocationIsNull
		{
			get            
			{
				return (_Location == null || (_Location!=null && _Location.Length<=0));
			}
		}
		public string DeviceName
		{
			get {return _DeviceName;}
			set {_DeviceName = value;}
		}
		public bool DeviceNameIsNull
		{
			get            
			{
				return (_DeviceName == null || (_DeviceName!=null && _DeviceName.Length<=0));
			}
		}
		public string IPAddr
		{
			get {return _IPAddr;}
			set {_IPAddr = value;}
		}
		public bool IPAddrIsNull
		{
			get            
			{
				return (_IPAddr == null || (_IPAddr!=null && _IPAddr.Length<=0));
			}
		}
		public int ListenPort
		{
			get {return _ListenPort;}
			set {_ListenPort = value;}
		}
		public bool ListenPortIsNull
		{
			get            
			{
				return (_ListenPort == int.MinValue);
			}
		}
		public short IsActive
		{
			get {return _IsActive;}
			set {_IsActive = value;}
		}
		public bool IsActiveIsNull
		{
			get            
			{
				return (_IsActive == System.Int16.MinValue);
			}
		}
		/// <summary>
		/// Setting this to DateTime.MinValue makes InActiveDttmIsNull return true. Any later
		/// moment, even one tick after it, counts as set.
		/// </summary>
		public DateTime InActiveDttm
		{
			get {return _InActiveDttm;}
			set {_InActiveDttm = value;}
		}
		public bool InActiveDttmIsNull
		{
			get            
			{
				return (_InActiveDttm == DateTime.MinValue);
			}
		}
		public short IsCad
		{
			get {return _IsCad;}
			set {_IsCad = value;}
		}
		public bool IsCadIsNull
		{
			get            
			{
				return (_IsCad == System.Int16.MinValue);
			}
		}
		public short IsPrimary
		{
			get {return _IsPrimary;}
			set {_IsPrimary = value;}
		}
		public bool IsPrimaryIsNull
		{
			get            
			{
				return (_IsPrimary == System.Int16.MinValue);
			}
		}
		public string e911Position
		{
			get {return _e911Position;}
			set {_e911Position = value;}
		}
		public bool e911PositionIsNull
		{
			get            
			{
				return (_e911Position == null || (_e911Position!=null && _e911Position.Length<=0));
			}
		}
		public string NCICOri
		{
			get {return _NCICOri;}
			set {_NCICOri = value;}
		}
		public bool NCICOriIsNull
		{
			get            
			{
				return (_NCICOri == null || (_NCICOri!=null && _NCICOri.Length<=0));
			}
		}
		public string NCICPSN
		{
			get {return _NCICPSN;}
			set {_NCICPSN = value;}
		}
		public bool NCICPSNIsNull
		{
			get            
			{
				return (_NCICPSN == null || (_NCICPSN!=null && _NCICPSN.Length<=0));
			}
		}
		public string NCICWksName
		{
			get {return _NCICWksName;}
			set {_NCICWksName = value;}
		}
		public bool NCICWksNameIsNull
		{
			get            
			{
				return (_NCICWksName == null || (_NCICWksName!=null && _NCICWksName.Length<=0));
			}
		}
		public short IsRcvUnSol
		{
			get {return _IsRcvUnSol;}
			set {_IsRcvUnSol = value;}
		}
		public bool IsRcvUnSolIsNull
		{
			get            
			{
				return (_IsRcvUnSol == System.Int16.MinValue);
			}
		}
		public short IsRcvUndel
		{
			get {return _IsRcvUndel;}
			set {_IsRcvUndel = value;}
		}
		public bool IsRcvUndelIsNull
		{
			get            
			{
				return (_IsRcvUndel == System.Int16.MinValue);
			}
		}
		/// <summary>
		/// The dispatch and receive-call flags below are independent shorts. Nothing here checks
		/// that their combinations agree with each other or with blnIsFire and isPoliceOnly.
		/// </summary>
		public short IsPolDispatch
		{
			get {return _IsPolDispatch;}
			set {_IsPolDispatch = value;}
		}
		public bool IsPolDispatchIsNull
		{
			get            
			{
				return (_IsPolDispatch == System.Int16.MinValue);
			}
		}
		public short IsPolRcvCall
		{
			get {return _IsPolRcvCall;}
			set {_IsPolRcvCall = value;}
		}
		public bool IsPolRcvCallIsNull
		{
			get            
			{
				return (_IsPolRcvCall == System.Int16.MinValue);
			}
		}
		public short IsFireDispatch
		{
			get {return _IsFireDispatch;}
			set {_IsFireDispatch = value;}
		}
		public bool IsFireDispatchIsNull
		{
			get            
			{
				return (_IsFireDispatch == System.Int16.MinValue);
			}
		}
		public short IsFireRcvCall
		{
			get {return _IsFireRcvCall;}
			set {_IsFireRcvCall = value;}
		}
		public bool IsFireRcvCallIsNull
		{
			get            
			{
				return (_IsFireRcvCall == System.Int16.MinValue);
			}
		}
		public short IsEMSDispatch
		{
			get {return _IsEMSDispatch;}
			set {_IsEMSDispatch = value;}
		}
		public bool IsEMSDispatchIsNull
		{
			get            
			{
				return (_IsEMSDispatch == System.Int16.MinValue);
			}
		}
		public short IsEMSRcvCall
		{
			get {return _IsEMSRcvCall;}
			set {_IsEMSRcvCall = value;}
		}
		public bool IsEMSRcvCallIsNull
		{
			get            
			{
				return (_IsEMSRcvCall == System.Int16.MinValue);
			}
		}
		/// <summary>
		/// CreatedPFID and ModifiedPFID share the long.MinValue sentinel, so 0 is a valid set value
		/// here.
		/// </summary>
		public long CreatedPFID
		{
			get {return _CreatedPFID;}
			set {_CreatedPFID = value;}
		}
		public bool CreatedPFIDIsNull
		{
			get            
			{
				return (_CreatedPFID == System.Int64.MinValue);
			}
		}
		/// <summary>
		/// Nothing updates CreatedDttm or ModifiedDttm automatically. They change only when a
		/// caller uses these setters.
		/// </summary>
		public DateTime CreatedDttm
		{
			get {return _CreatedDttm;}
			set {_CreatedDttm = value;}
		}
		public bool CreatedDttmIsNull
		{
			get            
			{
				return (_CreatedDttm == DateTime.MinValue);
			}
		}
		public long ModifiedPFID
		{
			get {return _ModifiedPFID;}
			set {_ModifiedPFID = value;}
		}
		public bool ModifiedPFIDIsNull
		{
			get            
			{
				return (_ModifiedPFID == System.Int64.MinValue);
			}
		}
		public DateTime ModifiedDttm
		{
			get {return _ModifiedDttm;}
			set {_ModifiedDttm = value;}
		}
		public bool ModifiedDttmIsNull
		{
			get            
			{
				return (_ModifiedDttm == DateTime.MinValue);
			}
		}
		public string Custom1
		{
			get {return _Custom1;}
			set {_Custom1 = value;}
		}
		public bool Custom1IsNull
		{
			get            
			{
				return (_Custom1 == null || (_Custom1!=null && _Custom1.Length<=0));
			}
		}
		public string Custom2
		{
			get {return _Custom2;}
			set {_Custom2 = value;}
		}
		public bool Custom2IsNull
		{
			get            
			{
				return (_Custom2 == null || (_Custom2!=null && _Custom2.Length<=0));
			}
		}
		public string DefaultPrinter
		{
			get {return _DefaultPrinter;}
			set {_DefaultPrinter = value;}
		}
		public bool DefaultPrinterIsNull
		{
			get            
			{
				return (_DefaultPrinter == null || (_DefaultPrinter!=null && _DefaultPrinter.Length<=0));
			}
		}
		public short IsPolACD
		{
			get {return _IsPolACD;}
			set {_IsPolACD = value;}
		}
		public bool IsPolACDIsNull
		{
			get            
			{
				return (_IsPolACD == System.Int16.MinValue);
			}
		}
		public short IsFireACD
		{
			get {return _IsFireACD;}
			set {_IsFireACD = value;}
		}
		public bool IsFireACDIsNull
		{
			get            
			{
				return (_IsFireACD == System.Int16.MinValue);
			}
		}
		public short IsEMSACD
		{
			get {return _IsEMSACD;}
			set {_IsEMSACD = value;}
		}
		public bool IsEMSACDIsNull
		{
			get            
			{
				return (_IsEMSACD == System.Int16.MinValue);
			}
		}
		public string BarCodePrinter
		{
			get {return _BarCodePrinter;}
			set {_BarCodePrinter = value;}
		}
		public bool BarCodePrinterIsNull
		{
			get            
			{
				return (_BarCodePrinter == null || (_BarCodePrinter!=null && _BarCodePrinter.Length<=0));
			}
		}
		public string IdentixLoc
		{
			get {return _IdentixLoc;}
			set {_IdentixLoc = value;}
		}
		public bool IdentixLocIsNull
		{
			get            
			{
				return (_IdentixLoc == null || (_IdentixLoc!=null && _IdentixLoc.Length<=0));
			}
		}
		public string ReceiptPrt
		{
			get {return _ReceiptPrt;}
			set {_ReceiptPrt = value;}
		}
		public bool ReceiptPrtIsNull
		{
			get            
			{
				return (_ReceiptPrt == null || (_ReceiptPrt!=null && _ReceiptPrt.Length<=0));
			}
		}
		public string ValidPrt
		{
			get {return _ValidPrt;}
			set {_ValidPrt = value;}
		}
		public bool ValidPrtIsNull
		{
			get            
			{
				return (_ValidPrt == null || (_ValidPrt!=null && _ValidPrt.Length<=0));
			}
		}
		/// <summary>
		/// ProductID uses int.MinValue like JurisID and ListenPort, so ProductIDIsNull is false for
		/// 0.
		/// </summary>
		public int ProductID
		{
			get {return _ProductID;}
			set {_ProductID = value;}
		}
		public bool ProductIDIsNull
		{
			get            
			{
				return (_ProductID == int.MinValue);
			}
		}
		public short IsFingerprint
		{
			get {return _IsFingerprint;}
			set {_IsFingerprint = value;}
		}
		public bool IsFingerprintIsNull
		{
			get            
			{
				return (_IsFingerprint == System.Int16.MinValue);
			}
		}
		/// <summary>
		/// Stored as text. POSMaxCharIsNull tests only for null or empty and never parses the text,
		/// so any non-empty text, numeric or not, counts as set.
		/// </summary>
		public string POSMaxChar
		{
			get {return _POSMaxChar;}
			set {_POSMaxChar = value;}
		}
		public bool POSMaxCharIsNull
		{
			get            
			{
				return (_POSMaxChar == null || (_POSMaxChar!=null && _POSMaxChar.Length<=0));
			}
		}
		
		/// <summary>
		/// Declared after the printer fields but follows the same Int16.MinValue rule as the other
		/// short flags.
		/// </summary>
		public short IsOtherRcvCall
		{
			get {return _IsOtherRcvCall;}
			set {_IsOtherRcvCall = value;}
		}
		public bool IsOtherRcvCallIsNull
		{
			get            
			{
				return (_IsOtherRcvCall == System.Int16.MinValue);
			}
		}

		public string DefBookmark
		{
			get {return _DefBookmark;}
			set {_DefBookmark = value;}
		}
		public bool DefBookmarkIsNull
		{
			get            
			{
				return (_DefBookmark == null || (_DefBookmark!=null && _DefBookmark.Length<=0));
			}
		}

		/// <summary>
		/// CheckPrinterPrt has its own backing field and null check like the other printer names.
		/// It is not tied to DefaultPrinter.
		/// </summary>
		public string CheckPrinterPrt
		{
			get {return _CheckPrinterPrt;}
			set {_CheckPrinterPrt = value;}
		}
		public bool CheckPrinterPrtIsNull
		{
			get            
			{
				return (_CheckPrinterPrt == null || (_CheckPrinterPrt!=null && _CheckPrinterPrt.Length<=0));
			}
		}
	}

	/// <summary>
	/// Wraps a List&lt;Terminal&gt;. Items keep insertion order and are reached only through the
	/// indexer; no removal or enumeration is exposed.
	/// </summary>
	public class TerminalList
	{
		private List<Terminal> objTerminalList;
		/// <summary>
		/// List-level jurisdiction, separate from each Terminal's JurisID, starting at the
		/// int.MinValue sentinel.
		/// </summary>
		private int _JurisID;

		public TerminalList()
		{
			objTerminalList = new List<Terminal>();
			_JurisID = System.Int32.MinValue;
		}
		/// <summary>
		/// Counts only stored terminals, so null arguments passed to Add are not included.
		/// </summary>
		public int Count
		{
			get { return objTerminalList.Count; }
		}
		/// <summary>
		/// Null terminals are skipped silently, so Count grows only for non-null adds. Any
		/// exception raised by the list is caught and dropped, so callers see no error.
		/// </summary>
		public void Add(Terminal objTerminal)
		{
			try
			{
				if (objTerminal != null)
				{
					objTerminalList.Add(objTerminal);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Out-of-range indexes return null instead of throwing. With three items, index 3 or -1
		/// gives null and index 2 gives the last one added. Since Add never stores null, a null
		/// result always means the index was out of range.
		/// </summary>
		public Terminal this[int index]
		{
			get
			{
				if (Count == -1 || index < 0 || index >= objTerminalList.Count)
					return null;
				return objTerminalList[index];
			}
		}
		public int JurisID
		{
			get {return _JurisID;}
			set {_JurisID = value;}
		}
		/// <summary>
		/// True only while the list-level JurisID holds int.MinValue; setting it to 0 makes this
		/// false.
		/// </summary>
		public bool JurisIDIsNull
		{
			get            
			{
				return (_JurisID == int.MinValue);
			}
		}
	}
}
