/*
 * Holds one permit inspection record as a mutable data object, plus fields such as iPageNo,
 * iPageSize and the Frm/To pairs. Almost every numeric, date and short flag member starts at its
 * type's MinValue, and every string starts at null, so "unset" is stored inside the value itself
 * rather than with nullable types. Each private field is reached through a get/set property paired
 * with a read-only IsNull property that tests for the same marker the constructor assigned; for
 * strings, IsNull is true when the value is null or empty. Many public fields have no IsNull
 * companion, so callers must test those themselves.
 */
#region Directives
using System;
#endregion

namespace ZENDATRO.Phoenix.Object.Inspection
{
    public class InsPermit
    {
        #region Variables
        /// <summary>
        /// The initializer runs before the constructor body, which never reassigns it, so a new
        /// object starts on page 1. iPageSize has neither an initializer nor a constructor
        /// assignment, so it starts at 0.
        /// </summary>
        public int				iPageNo = 1;
        
        /// <summary>
        /// The constructor sets most of these public fields to their type's MinValue or to null. No
        /// IsNull property covers them, so code that needs to know whether one was filled must
        /// compare it against Int64.MinValue, Decimal.MinValue, Int16.MinValue, DateTime.MinValue
        /// or null itself.
        /// </summary>
        public long				PermitDtlID;
        public long				RegNo;
        public long				PermitNo;
        public decimal			PermitAmt;
        public decimal			RecAmt;
        public short			IsGroupUpt;
        public short			IsInspected;
        public long				InsPFID;
        public DateTime			InsDttm;
        public short			IsAppReq;
        public short			IsApproved;
        public long				AppPFID;
        public DateTime			AppDttm;
        public string			PermitType;
        public string			InsPFIDCode;
        public string			AppPFIDCode;
        public int				iPageSize;
        /// <summary>
        /// Each Frm/To pair starts at Int64.MinValue like the other long fields; this class does
        /// not relate the two values of a pair to each other.
        /// </summary>
        public long				PermitNoFrm;
        public long				PermitNoTo;
        public long				RegNoFrm;
        public long				RegNoTo;
        public string			FirstName;
        public string			LastName;
        /// <summary>
        /// Unlike the numeric fields, these bools have real defaults: the constructor sets Alpha to
        /// true and Soundlike to false. IncludeNotes is never assigned there and stays false.
        /// </summary>
        public bool				Soundlike;
        public bool				Alpha;
        public short			ClosedPermit;
        public string			Notes;
        public bool				IncludeNotes;
        /// <summary>
        /// The constructor does not touch RptExists, so it starts as null like any unassigned
        /// string field.
        /// </summary>
        public string			RptExists;
        #endregion

        #region Class Variables

        /// <summary>
        /// Backing storage for the property pairs below. The constructor gives each field the
        /// marker that its IsNull property later checks, so the constructor and the check must
        /// change together if a marker is ever altered.
        /// </summary>
        private	long			_PermitID;
        private	long			_RegID;
        private int				_JurisID;
        private long			_NameID;
        private long			_PermitTypeID;
        private decimal			_Quantity;
        private DateTime		_EffectDttm;
        private DateTime		_ExpireDttm;
        private short			_IsInsReq;
        private string			_Munic;
        private DateTime		_CreatedDttm;
        private long			_ModifiedPFID;
        private long			_CreatedPFID;
        private DateTime		_ModifiedDttm;
        private string			_Custom1;
        private string			_Custom2;
        private long			_StreetID;
        private string			_Location;
        private string			_AccountNo;
        private string			_Premise;
        private string			_AptNo;
        private short			_IsDeviceDB;
        /// <summary>
        /// Although they carry the underscore prefix, these fields are public and are also wrapped
        /// by properties. A caller may write either the field or the property; both reach the same
        /// storage, and the matching IsNull property sees the result.
        /// </summary>
        public string			_InspectionStatus;
        public long				_ItemCodeID;
        public string			_ItemCode;
        public string			_PermitStatus;
        public string			_ApplicantName;
        public string			_ApplicantAddr;
        public string			_PhoneNo;
        public string			_Latitude;
        public string			_Longitude;
        public string			_PermitInsType;
        public string			_KBlock;
        public string			_lot;
        public string			_CRItemDesc;
        public string			_CSZ;
	    /// <summary>
	    /// Stored as text, so InsPermitCloseAmtIsNull only tests for null or empty. A value of "0"
	    /// and a non-numeric string both count as present.
	    /// </summary>
	    public string			_InsPermitCloseAmt;
        public long				_QAFormID;
        /// <summary>
        /// These three are private and reachable only through InsName, FullName and Email; each
        /// starts null.
        /// </summary>
        private string			_InsName;
        private string			_FullName;
        private string			_Email;
        

        #endregion

        #region Constructor & Destructor
        /// <summary>
        /// The explicit markers matter here. With the CLR default of 0, an unset ID or amount would
        /// look like a real zero, and every numeric IsNull property would return false. Members not
        /// listed (iPageSize, IncludeNotes, RptExists) keep their language defaults of 0, false and
        /// null.
        /// </summary>
        public InsPermit():base()
        {
            _PermitID			= Int64.MinValue;
            _RegID				= Int64.MinValue;
            _JurisID			= Int32.MinValue;
            _NameID				= Int64.MinValue;
            _PermitTypeID		= Int64.MinValue;
            // Decimal.MinValue marks an unset quantity. A real quantity of 0 therefore counts as
            // set, while a genuine value equal to Decimal.MinValue cannot be told apart from one
            // never assigned. The same holds for every other field that uses a marker value.
            _Quantity			= Decimal.MinValue;
            _EffectDttm			= DateTime.MinValue;
            _ExpireDttm			= DateTime.MinValue;
            _IsInsReq			= Int16.MinValue;
            // For strings, null is the marker written here, but the matching IsNull properties
            // also treat an empty string as unset.
            _Munic				= null;
            _CreatedDttm		= DateTime.MinValue;
            _ModifiedPFID		= Int64.MinValue;
            _CreatedPFID		= Int64.MinValue;
            _ModifiedDttm		= DateTime.MinValue;
            _Custom1			= null;
            _Custom2			= null;
            _StreetID			= Int64.MinValue;
            _Location			= null;
            _Premise			= null;
            _AptNo				= null;

            PermitDtlID			= Int64.MinValue;
            PermitNo			= Int64.MinValue;
            RegNo				= Int64.MinValue;
            PermitAmt			= Decimal.MinValue;
            RecAmt				= Decimal.MinValue;
            IsGroupUpt			= Int16.MinValue;
            IsInspected			= Int16.MinValue;
            InsPFID				= Int64.MinValue;
            InsDttm				= DateTime.MinValue;
            IsAppReq			= Int16.MinValue;
            IsApproved			= Int16.MinValue;
            AppPFID				= Int64.MinValue;
            AppDttm				= DateTime.MinValue;
            PermitType			= null;
            InsPFIDCode			= null;
            AppPFIDCode			= null;
            PermitNoFrm			= Int64.MinValue;
            PermitNoTo			= Int64.MinValue;
            RegNoFrm			= Int64.MinValue;
            RegNoTo				= Int64.MinValue;
            FirstName			= null;
            LastName			= null;
            Alpha				= true;
            Soundlike			= false;
            ClosedPermit		= Int16.MinValue;
            Notes				= null;
            _AccountNo			= null;
            _IsDeviceDB			= Int16.MinValue;
            _InspectionStatus	= null;
            _ItemCodeID			= Int64.MinValue;
            _ItemCode			= null;
            _PermitStatus		= null;
            _ApplicantName		= null;
            _ApplicantAddr		= null;
            _PhoneNo			= null;
            _Latitude			= null;
            _Longitude			= null;
            _PermitInsType		= null;
            _KBlock				= null;
            _lot				= null;
            _CSZ				= null;
            _CRItemDesc			= null;
            _InsPermitCloseAmt	= null;
            _QAFormID			= Int64.MinValue;
            _InsName			= null;
            _Email				= null;
            _FullName			= null;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each value/IsNull pair works the same way. The setter stores whatever it is given
        /// without checks, so assigning Int16.MinValue is how a caller marks this field unset again
        /// and makes IsDeviceDBIsNull return true.
        /// </summary>
        public short IsDeviceDB
        {
            get { return _IsDeviceDB; }
            set { _IsDeviceDB = value; }
        }
        public bool IsDeviceDBIsNull
        {
            get { return _IsDeviceDB == Int16.MinValue; }
        }
        public long PermitID
        {
            get { return _PermitID; }
            set { _PermitID = value; }
        }
        public bool PermitIDIsNull
        {
            get { return _PermitID == Int64.MinValue; }
        }
        public long RegID
        {
            get { return _RegID; }
            set { _RegID = value; }
        }
        public bool RegIDIsNull
        {
            get { return _RegID == Int64.MinValue; }
        }
        /// <summary>
        /// JurisID is an int, so both its constructor marker and JurisIDIsNull use Int32.MinValue
        /// rather than Int64.MinValue; the two places must keep using the same constant.
        /// </summary>
        public int JurisID
        {
            get { return _JurisID; }
            set { _JurisID = value; }
        }
        public bool JurisIDIsNull
        {
            get { return _JurisID == Int32.MinValue; }
        }
        public long NameID
        {
            get { return _NameID; }
            set { _NameID = value; }
        }
        public bool NameIDIsNull
        {
            get { return _NameID == Int64.MinValue; }
        }
        public long PermitTypeID
        {
            get { return _PermitTypeID; }
            set { _PermitTypeID = value; }
        }
        public bool PermitTypeIDIsNull
        {
            get { return _PermitTypeID == Int64.MinValue; }
        }
        public decimal Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }
        public bool QuantityIsNull
        {
            get { return _Quantity == Decimal.MinValue; }
        }
        /// <summary>
        /// DateTime.MinValue is the unset marker for this and every other date property. The check
        /// is an exact equality, so any other date, however early, counts as set.
        /// </summary>
        public DateTime EffectDttm
        {
            get { return _EffectDttm; }
            set { _EffectDttm = value; }
        }
        public bool EffectDttmIsNull
        {
            get { return _EffectDttm == DateTime.MinValue; }
        }
        public DateTime ExpireDttm
        {
            get { return _ExpireDttm; }
            set { _ExpireDttm = value; }
        }
        public bool ExpireDttmIsNull
        {
            get { return _ExpireDttm == DateTime.MinValue; }
        }
        /// <summary>
        /// Stored as short rather than bool, which lets it hold Int16.MinValue as an unset state
        /// alongside whatever values callers assign. IsInsReqIsNull detects only that marker.
        /// </summary>
        public short IsInsReq
        {
            get { return _IsInsReq; }
            set { _IsInsReq = value; }
        }
        public bool IsInsReqIsNull
        {
            get { return _IsInsReq == Int16.MinValue; }
        }
        public string Munic
        {
            get { return _Munic; }
            set { _Munic = value; }
        }
        /// <summary>
        /// True when _Munic is null or empty. Null short-circuits to true; "" gives (true
        /// &amp;&amp; false) == false, which is true; "X" gives (true &amp;&amp; true) == false,
        /// which is false. A whitespace-only string such as " " has a length above zero and counts
        /// as present.
        /// </summary>
        public bool MunicIsNull
        {
            get { return (_Munic == null || (_Munic != null && (_Munic.Length > 0)) == false); }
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
            get { return _ModifiedPFID == Int64.MinValue; }
        }
        public long CreatedPFID
        {
            get { return _CreatedPFID; }
            set { _CreatedPFID = value; }
        }
        public bool CreatedPFIDIsNull
        {
            get { return _CreatedPFID == Int64.MinValue; }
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
            get { return (_Custom1 == null || (_Custom1 != null && (_Custom1.Length > 0)) == false); }
        }
        public string Custom2
        {
            get { return _Custom2; }
            set { _Custom2 = value; }
        }
        public bool Custom2IsNull
        {
            get { return (_Custom2 == null || (_Custom2 != null && (_Custom2.Length > 0)) == false); }
        }
        public long StreetID
        {
            get { return _StreetID; }
            set { _StreetID = value; }
        }
        public bool StreetIDIsNull
        {
            get { return _StreetID == Int64.MinValue; }
        }
        public string Location
        {
            get { return _Location; }
            set { _Location = value; }
        }
        public bool LocationIsNull
        {
            get { return (_Location == null || (_Location != null && (_Location.Length > 0)) == false); }
        }
        public string Premise
        {
            get { return _Premise; }
            set { _Premise = value; }
        }
        public bool PremiseIsNull
        {
            get { return (_Premise == null || (_Premise != null && (_Premise.Length > 0)) == false); }
        }
        public string AptNo
        {
            get { return _AptNo; }
            set { _AptNo = value; }
        }
        public bool AptNoIsNull
        {
            get { return (_AptNo == null || (_AptNo != null && (_AptNo.Length > 0)) == false); }
        }
        /// <summary>
        /// Its check is named AccountIsNull, not AccountNoIsNull, and follows the same
        /// null-or-empty rule as the other string properties.
        /// </summary>
        public string AccountNo
        {
            get { return _AccountNo; }
            set { _AccountNo = value; }
        }
        public bool AccountIsNull
        {
            get { return (_AccountNo == null || (_AccountNo != null && (_AccountNo.Length > 0)) == false); }
        }
        public string InspectionStatus
        {
            get { return _InspectionStatus; }
            set { _InspectionStatus = value; }
        }
        public bool InspectionStatusIsNull
        {
            get { return (_InspectionStatus == null || (_InspectionStatus != null && (_InspectionStatus.Length > 0)) == false); }
        }
        public long ItemCodeID
        {
            get { return _ItemCodeID; }
            set { _ItemCodeID = value; }
        }
        /// <summary>
        /// Only Int64.MinValue reads as unset; an ID of 0, or a negative ID, counts as assigned.
        /// </summary>
        public bool ItemCodeIDIsNull
        {
            get { return _ItemCodeID == Int64.MinValue; }
        }
        public string ItemCode
        {
            get { return _ItemCode; }
            set { _ItemCode = value; }
        }
        public bool ItemCodeIsNull
        {
            get { return (_ItemCode == null || (_ItemCode != null && (_ItemCode.Length > 0)) == false); }
        }
        public string PermitStatus
        {
            get { return _PermitStatus; }
            set { _PermitStatus = value; }
        }
        public bool PermitStatusIsNull
        {
            get { return (_PermitStatus == null || (_PermitStatus != null && (_PermitStatus.Length > 0)) == false); }
        }
        public string PermitInsType
        {
            get { return _PermitInsType; }
            set { _PermitInsType = value; }
        }
        public bool PermitInsTypeIsNull
        {
            get { return (_PermitInsType == null || (_PermitInsType != null && (_PermitInsType.Length > 0)) == false); }
        }
        public string CRItemDesc
        {
            get { return _CRItemDesc; }
            set { _CRItemDesc = value; }
        }
        public bool CRItemDescIsNull
        {
            get { return (_CRItemDesc == null || (_CRItemDesc != null && (_CRItemDesc.Length > 0)) == false); }
        }
        public string CSZ
        {
            get { return _CSZ; }
            set { _CSZ = value; }
        }
        public bool CSZIsNull
        {
            get { return (_CSZ == null || (_CSZ != null && (_CSZ.Length > 0)) == false); }
        }
        public string lot
        {
            get { return _lot; }
            set { _lot = value; }
        }
        public bool lotIsNull
        {
            get { return (_lot == null || (_lot != null && (_lot.Length > 0)) == false); }
        }
        public string KBlock
        {
            get { return _KBlock; }
            set { _KBlock = value; }
        }
        public bool KBlockIsNull
        {
            get { return (_KBlock == null || (_KBlock != null && (_KBlock.Length > 0)) == false); }
        }
        public string PhoneNo
        {
            get { return _PhoneNo; }
            set { _PhoneNo = value; }
        }
        public bool PhoneNoIsNull
        {
            get { return (_PhoneNo == null || (_PhoneNo != null && (_PhoneNo.Length > 0)) == false); }
        }
        public string ApplicantAddr
        {
            get { return _ApplicantAddr; }
            set { _ApplicantAddr = value; }
        }
        public bool ApplicantAddrIsNull
        {
            get { return (_ApplicantAddr == null || (_ApplicantAddr != null && (_ApplicantAddr.Length > 0)) == false); }
        }
        public string ApplicantName
        {
            get { return _ApplicantName; }
            set { _ApplicantName = value; }
        }
        public bool ApplicantNameIsNull
        {
            get { return (_ApplicantName == null || (_ApplicantName != null && (_ApplicantName.Length > 0)) == false); }
        }
        /// <summary>
        /// Coordinates are held as strings. LongitudeIsNull and LatitudeIsNull only test for null
        /// or empty text; no parsing or range check happens in this class.
        /// </summary>
        public string Longitude
        {
            get { return _Longitude; }
            set { _Longitude = value; }
        }
        public bool LongitudeIsNull
        {
            get { return (_Longitude == null || (_Longitude != null && (_Longitude.Length > 0)) == false); }
        }
        public string Latitude
        {
            get { return _Latitude; }
            set { _Latitude = value; }
        }
        public bool LatitudeIsNull
        {
            get { return (_Latitude == null || (_Latitude != null && (_Latitude.Length > 0)) == false); }
        }
        public string InsPermitCloseAmt
        {
            get { return _InsPermitCloseAmt; }
            set { _InsPermitCloseAmt = value; }
        }
        public bool InsPermitCloseAmtIsNull
        {
            get { return (_InsPermitCloseAmt == null || (_InsPermitCloseAmt != null && (_InsPermitCloseAmt.Length > 0)) == false); }
        } 
        public long QAFormID
        {
            get { return _QAFormID; }
            set { _QAFormID = value; }
        }
        public bool QAFormIDIsNull
        {
            get { return _QAFormID == Int64.MinValue; }
        }
        public string InsName
        {
            get { return _InsName; }
            set { _InsName = value; }
        }
        public bool InsNameIsNull
        {
            get { return (_InsName == null || (_InsName != null && (_InsName.Length > 0)) == false); }
        }
        public string FullName
        {
            get { return _FullName; }
            set { _FullName = value; }
        }
        public bool FullNameIsNull
        {
            get { return (_FullName == null || (_FullName != null && (_FullName.Length > 0)) == false); }
        }
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        public bool EmailIsNull
        {
            get { return (_Email == null || (_Email != null && (_Email.Length > 0)) == false); }
        }
        #endregion
    }
}
