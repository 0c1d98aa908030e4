/*
 * Models a single inspection history record and collects such records in InsHistoryList. Most
 * values sit in private fields behind get/set properties, each paired with a read-only IsNull
 * property that compares the field with a sentinel set by the constructor: the type's MinValue for
 * integers, DateTime.MinValue for dates and null for strings. Most string checks also treat a
 * zero-length string as unset. A few members are public fields with no sentinel and no IsNull
 * check, and the representative signature check counts only null as unset. InsHistoryList wraps a
 * List, ignores null on Add and answers an out-of-range index with null.
 */
using System;
using System.Collections.Generic;

namespace ZENDATRO.Phoenix.Object.Inspection
{
    /// <summary>
    /// Setters store values without checks, so assigning a sentinel (for example Int64.MinValue to
    /// InsHistoryID) makes the matching IsNull property true again; a field cannot hold its
    /// sentinel as a genuine value.
    /// </summary>
    public class InsHistory
    {
        /// <summary>
        /// Public short outside the sentinel scheme: the constructor does not set it, so it starts
        /// at 0 by the language default. With no IsNull companion, a 0 here cannot be told apart
        /// from a value never assigned, unlike IsGenInvoice, whose unset state is -32768.
        /// </summary>
        public short IsGenInvoiceTypeEnabled;
        /// <summary>
        /// Inspector and Status are public strings that start as null by the language default and
        /// have no IsNull checks; they are separate from InsPFID and InsStatus, and setting one
        /// side does not update the other.
        /// </summary>
        public string Inspector;
        public string Status;
        /// <summary>
        /// Starts as null because the constructor does not create it, so code must assign a list
        /// before calling Add or reading Count on it.
        /// </summary>
        public List<InsInspector> objInsInspectorList;
        private long _InsHistoryID;
        private int _JurisID;
        private long _RegID;
        private long _InsPFID;
        private long _FireStationID;
        private DateTime _InsBeginDttm;
        private DateTime _InsEndDttm;
        private short _TotalMin;
        private short _IsNoViolation;
        private short _IsNoEntry;
        private short _IsLatest;
        private string _InsStatus;
        private long _CreatedPFID;
        private DateTime _CreatedDttm;
        private string _Custom1;
        private long _InsPFID1;
        private int _InsSysType;
        private long _NameID;
        private string _Location;
        private string _City;
        private string _State;
        private string _Zip;
        private short _IsDeviceDB;
        private short _IsAllowSelf;
        private short _IsManual;
        private string _InsType;
        private string _InsCycle;
        private string _BuildStatus;
        private short _IsFPB;
        private string _txtFPB;
        private short _IsBatchPrint;
        private string _Remarks;
        private short _IsPrintRemarks;
        private string _RepresSignature;
        private string _RepresName;
        private short _IsGenInvoice;
        private DateTime _ReInsDttm;
        private short _IsPrintCode;
        private long _NoticeToID;
        private string _InsTypeDesc;
        private long _RefID;

        /// <summary>
        /// The four coordinate fields are strings, so values are kept as text exactly as given; no
        /// parsing or range check happens in this class, and their IsNull checks apply the
        /// null-or-empty string rule.
        /// </summary>
        private string _StartLatitude;
        private string _StartLongitude;
        private string _EndLatitude;
        private string _EndLongitude;
        private short _IsInsCancelled;

        /// <summary>
        /// Puts every private field into its unset state and leaves the public fields above
        /// untouched. Example: after new InsHistory(), TotalMin is -32768 and TotalMinIsNull is
        /// true, InsSysType is Int32.MinValue (-2147483648), ReInsDttm is DateTime.MinValue,
        /// Remarks is null, and IsGenInvoiceTypeEnabled is 0. An integer field left out here would
        /// start at 0, and its IsNull check would report it as set.
        /// </summary>
        public InsHistory()
        {
            _InsHistoryID = Int64.MinValue;
            _JurisID = Int32.MinValue;
            _RegID = Int64.MinValue;
            _InsPFID = Int64.MinValue;
            _FireStationID = Int64.MinValue;
            _InsBeginDttm = DateTime.MinValue;
            _InsEndDttm = DateTime.MinValue;
            _TotalMin = Int16.MinValue;
            _IsNoViolation = Int16.MinValue;
            _IsNoEntry = Int16.MinValue;
            _IsLatest = Int16.MinValue;
            _InsStatus = null;
            _CreatedPFID = Int64.MinValue;
            _CreatedDttm = DateTime.MinValue;
            _Custom1 = null;
            _InsPFID1 = Int64.MinValue;
            _InsSysType = Int32.MinValue;
            _NameID = Int64.MinValue;
            _Location = null;
            _City = null;
            _State = null;
            _Zip = null;
            _IsDeviceDB = Int16.MinValue;
            _IsAllowSelf = Int16.MinValue;
            _IsManual = Int16.MinValue;
            _InsType = null;
            _InsCycle = null;
            _BuildStatus = null;
            _IsFPB = Int16.MinValue;
            _IsBatchPrint = Int16.MinValue;
            _Remarks = null;
            _IsPrintRemarks = Int16.MinValue;
            _RepresSignature = null;
            _RepresName = null;
            _IsGenInvoice = Int16.MinValue;
            _ReInsDttm = DateTime.MinValue;
            _IsPrintCode = Int16.MinValue;
            _NoticeToID = Int64.MinValue;
            _RefID = Int64.MinValue;
            _InsTypeDesc = null;
            _IsInsCancelled = Int16.MinValue;
            _StartLatitude = null;
            _StartLongitude = null;
            _EndLatitude = null;
            _EndLongitude = null;
            _txtFPB = null;
        }

        public long RefID
        {
            get
            {
                return _RefID;
            }
            set
            {
                _RefID = value;
            }
        }

        /// <summary>
        /// Only the exact sentinel counts as missing: a RefID of 0 reports false and only
        /// Int64.MinValue reports true; the same holds for every long ID in this class.
        /// </summary>
        public bool RefIDIsNull
        {
            get
            {
                if (_RefID == Int64.MinValue)
                    return true;

                return false;
            }
        }
        public long NoticeToID
        {
            get
            {
                return _NoticeToID;
            }
            set
            {
                _NoticeToID = value;
            }
        }

        /// <summary>
        /// NoticeToID is a long with the Int64.MinValue sentinel and is stored with no link to
        /// NameID or RegID.
        /// </summary>
        public bool NoticeToIDIsNull
        {
            get
            {
                if (_NoticeToID == Int64.MinValue)
                    return true;

                return false;
            }
        }
        public short IsPrintCode
        {
            get
            {
                return _IsPrintCode;
            }
            set
            {
                _IsPrintCode = value;
            }
        }

        public bool IsPrintCodeIsNull
        {
            get
            {
                if (_IsPrintCode == Int16.MinValue)
                    return true;

                return false;
            }
        }
        public DateTime ReInsDttm
        {
            get
            {
                return _ReInsDttm;
            }
            set
            {
                _ReInsDttm = value;
            }
        }

        /// <summary>
        /// DateTime.MinValue is the sentinel, and because default(DateTime) equals
        /// DateTime.MinValue, assigning an uninitialized DateTime makes ReInsDttmIsNull true.
        /// </summary>
        public bool ReInsDttmIsNull
        {
            get
            {
                if (_ReInsDttm == DateTime.MinValue)
                    return true;

                return false;
            }
        }
        public short IsGenInvoice
        {
            get
            {
                return _IsGenInvoice;
            }
            set
            {
                _IsGenInvoice = value;
            }
        }

        /// <summary>
        /// IsGenInvoice has the -32768 sentinel and is separate from the public
        /// IsGenInvoiceTypeEnabled field; neither the property nor the field reads the other.
        /// </summary>
        public bool IsGenInvoiceIsNull
        {
            get
            {
                if (_IsGenInvoice == Int16.MinValue)
                    return true;

                return false;
            }
        }


        public short IsBatchPrint
        {
            get
            {
                return _IsBatchPrint;
            }
            set
            {
                _IsBatchPrint = value;
            }
        }

        /// <summary>
        /// IsBatchPrint, IsPrintRemarks and IsPrintCode are independent shorts; each reports unset
        /// only for -32768 and accepts any other value without a range check.
        /// </summary>
        public bool IsBatchPrintIsNull
        {
            get
            {
                if (_IsBatchPrint == Int16.MinValue)
                    return true;

                return false;
            }
        }
        public string Remarks
        {
            get
            {
                return _Remarks;
            }
            set
            {
                _Remarks = value;
            }
        }

        /// <summary>
        /// Treats null and a zero-length string as unset: Remarks = "" reports true, while Remarks
        /// = " " reports false because nothing is trimmed.
        /// </summary>
        public bool RemarksIsNull
        {
            get
            {
                if (_Remarks == null)
                    return true;

                if (_Remarks == null || _Remarks.Length <= 0)
                    return true;

                return false;
            }
        }
        public short IsPrintRemarks
        {
            get
            {
                return _IsPrintRemarks;
            }
            set
            {
                _IsPrintRemarks = value;
            }
        }

        /// <summary>
        /// IsPrintRemarks is stored independently of Remarks, so it can hold a value while
        /// RemarksIsNull is true.
        /// </summary>
        public bool IsPrintRemarksIsNull
        {
            get
            {
                if (_IsPrintRemarks == Int16.MinValue)
                    return true;

                return false;
            }
        }
        public string RepresSignature
        {
            get
            {
                return _RepresSignature;
            }
            set
            {
                _RepresSignature = value;
            }
        }

        /// <summary>
        /// Unlike the other string checks here, this tests the property and counts only null as
        /// unset. RepresSignature = "" reports false, whereas RepresName = "" makes
        /// RepresNameIsNull true, so code that needs both to agree must test for an empty string
        /// itself.
        /// </summary>
        public bool RepresSignatureIsNull
        {
            get
            {
                if (RepresSignature == null)
                    return true;

                return false;
            }
        }
        public string RepresName
        {
            get
            {
                return _RepresName;
            }
            set
            {
                _RepresName = value;
            }
        }

        public bool RepresNameIsNull
        {
            get
            {
                if (_RepresName == null)
                    return true;

                if (_RepresName == null || _RepresName.Length <= 0)
                    return true;

                return false;
            }
        }
        public short IsManual
        {
            get
            {
                return _IsManual;
            }
            set
            {
                _IsManual = value;
            }
        }

        /// <summary>
        /// IsManual and IsAllowSelf are shorts stored as given; a freshly constructed record
        /// reports both as unset until they are assigned.
        /// </summary>
        public bool IsManualIsNull
        {
            get
            {
                if (_IsManual == Int16.MinValue)
                    return true;

                return false;
            }
        }
        public string InsType
        {
            get
            {
                return _InsType;
            }
            set
            {
                _InsType = value;
            }
        }

        public bool InsTypeIsNull
        {
            get
            {
                if (_InsType == null)
                    return true;

                if (_InsType == null || _InsType.Length <= 0)
                    return true;

                return false;
            }
        }
        public string InsCycle
        {
            get
            {
                return _InsCycle;
            }
            set
            {
                _InsCycle = value;
            }
        }

        /// <summary>
        /// InsCycle is a string holding whatever text is assigned; null or "" reports true, any
        /// other text false.
        /// </summary>
        public bool InsCycleIsNull
        {
            get
            {
                if (_InsCycle == null)
                    return true;

                if (_InsCycle == null || _InsCycle.Length <= 0)
                    return true;

                return false;
            }
        }
        public string BuildStatus
        {
            get
            {
                return _BuildStatus;
            }
            set
            {
                _BuildStatus = value;
            }
        }

        public bool BuildStatusIsNull
        {
            get
            {
                if (_BuildStatus == null)
                    return true;

                if (_BuildStatus == null || _BuildStatus.Length <= 0)
                    return true;

                return false;
            }
        }
        public short IsFPB
        {
            get
            {
                return _IsFPB;
            }
            set
            {
                _IsFPB = value;
            }
        }

        /// <summary>
        /// IsFPB is a short with the -32768 sentinel, and txtFPB is a separate string; setting one
        /// leaves the other and its IsNull result unchanged.
        /// </summary>
        public bool IsFPBIsNull
        {
            get
            {
                if (_IsFPB == Int16.MinValue)
                    return true;

                return false;
            }
        }
        public string txtFPB
        {
            get
            {
                return _txtFPB;
            }
            set
            {
                _txtFPB = value;
            }
        }

        /// <summary>
        /// Follows the null-or-empty rule: txtFPB = "" reports true, txtFPB = "x" reports false.
        /// </summary>
        public bool txtFPBIsNull
        {
            get
            {
                if (_txtFPB == null)
                    return true;

                if (_txtFPB == null || _txtFPB.Length <= 0)
                    return true;

                return false;
            }
        }

        public short IsAllowSelf
        {
            get
            {
                return _IsAllowSelf;
            }
            set
            {
                _IsAllowSelf = value;
            }
        }

        public bool IsAllowSelfIsNull
        {
            get
            {
                if (_IsAllowSelf == Int16.MinValue)
                    return true;

                return false;
            }
        }

        public short IsDeviceDB
        {
            get
            {
                return _IsDeviceDB;
            }
            set
            {
                _IsDeviceDB = value;
            }
        }

        public bool IsDeviceDBIsNull
        {
            get
            {
                if (_IsDeviceDB == Int16.MinValue)
                    return true;

                return false;
            }
        }

        public long InsHistoryID
        {
            get
            {
                return _InsHistoryID;
            }
            set
            {
                _InsHistoryID = value;
            }
        }

        public bool InsHistoryIDIsNull
        {
            get
            {
                if (_InsHistoryID == Int64.MinValue)
                    return true;

                return false;
            }
        }
        public int JurisID
        {
            get
            {
                return _JurisID;
            }
            set
            {
                _JurisID = value;
            }
        }

        /// <summary>
        /// JurisID is an int, so its sentinel is Int32.MinValue (-2147483648), not the Int64 value
        /// used by the long IDs.
        /// </summary>
        public bool JurisIDIsNull
        {
            get
            {
                if (_JurisID == Int32.MinValue)
                    return true;

                return false;
            }
        }
        public long RegID
        {
            get
            {
                return _RegID;
            }
            set
            {
                _RegID = value;
            }
        }

        public bool RegIDIsNull
        {
            get
            {
                if (_RegID == Int64.MinValue)
                    return true;

                return false;
            }
        }
        public long InsPFID
        {
            get
            {
                return _InsPFID;
            }
            set
            {
                _InsPFID = value;
            }
        }

        public bool InsPFIDIsNull
        {
            get
            {
                if (_InsPFID == Int64.MinValue)
                    return true;

                return false;
            }
        }
        public long FireStationID
        {
            get
            {
                return _FireStationID;
            }
            set
            {
                _FireStationID = value;
            }
        }

        /// <summary>
        /// FireStationID is a long with the Int64.MinValue sentinel; any other value, including 0
        /// and negatives, reads as set.
        /// </summary>
        public bool FireStationIDIsNull
        {
            get
            {
                if (_FireStationID == Int64.MinValue)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// InsBeginDttm, InsEndDttm and TotalMin are stored independently: the setters accept any
        /// values, and TotalMin is not computed from the two dates here, so a caller must set all
        /// three.
        /// </summary>
        public DateTime InsBeginDttm
        {
            get
            {
                return _InsBeginDttm;
            }
            set
            {
                _InsBeginDttm = value;
            }
        }

        public bool InsBeginDttmIsNull
        {
            get
            {
                if (_InsBeginDttm == DateTime.MinValue)
                    return true;

                return false;
            }
        }
        public DateTime InsEndDttm
        {
            get
            {
                return _InsEndDttm;
            }
            set
            {
                _InsEndDttm = value;
            }
        }

        public bool InsEndDttmIsNull
        {
            get
            {
                if (_InsEndDttm == DateTime.MinValue)
                    return true;

                return false;
            }
        }
        public short TotalMin
        {
            get
            {
                return _TotalMin;
            }
            set
            {
                _TotalMin = value;
            }
        }

        /// <summary>
        /// TotalMin is a short, so storable values run from -32767 to 32767; -32768 is reserved as
        /// the unset sentinel and reports true.
        /// </summary>
        public bool TotalMinIsNull
        {
            get
            {
                if (_TotalMin == Int16.MinValue)
                    return true;

                return false;
            }
        }
        public short IsNoViolation
        {
            get
            {
                return _IsNoViolation;
            }
            set
            {
                _IsNoViolation = value;
            }
        }

        public bool IsNoViolationIsNull
        {
            get
            {
                if (_IsNoViolation == Int16.MinValue)
                    return true;

                return false;
            }
        }
        public short IsNoEntry
        {
            get
            {
                return _IsNoEntry;
            }
            set
            {
                _IsNoEntry = value;
            }
        }

        public bool IsNoEntryIsNull
        {
            get
            {
                if (_IsNoEntry == Int16.MinValue)
                    return true;

                return false;
            }
        }
        public short IsLatest
        {
            get
            {
                return _IsLatest;
            }
            set
            {
                _IsLatest = value;
            }
        }

        /// <summary>
        /// IsLatest, IsNoViolation and IsNoEntry are shorts stored as given; each reports unset
        /// only for -32768, so a stored 0 reads as set.
        /// </summary>
        public bool IsLatestIsNull
        {
            get
            {
                if (_IsLatest == Int16.MinValue)
                    return true;

                return false;
            }
        }
        public string InsStatus
        {
            get
            {
                return _InsStatus;
            }
            set
            {
                _InsStatus = value;
            }
        }

        /// <summary>
        /// InsStatus follows the null-or-empty rule and is stored apart from the public Status
        /// field; neither one consults the other.
        /// </summary>
        public bool InsStatusIsNull
        {
            get
            {
                if (_InsStatus == null)
                    return true;

                if (_InsStatus == null || _InsStatus.Length <= 0)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// CreatedPFID and CreatedDttm change only through their setters; this class does not stamp
        /// them, so a new record reports both as unset.
        /// </summary>
        public long CreatedPFID
        {
            get
            {
                return _CreatedPFID;
            }
            set
            {
                _CreatedPFID = value;
            }
        }

        public bool CreatedPFIDIsNull
        {
            get
            {
                if (_CreatedPFID == Int64.MinValue)
                    return true;

                return false;
            }
        }
        public DateTime CreatedDttm
        {
            get
            {
                return _CreatedDttm;
            }
            set
            {
                _CreatedDttm = value;
            }
        }

        public bool CreatedDttmIsNull
        {
            get
            {
                if (_CreatedDttm == DateTime.MinValue)
                    return true;

                return false;
            }
        }
        public string Custom1
        {
            get
            {
                return _Custom1;
            }
            set
            {
                _Custom1 = value;
            }
        }

        public bool Custom1IsNull
        {
            get
            {
                if (_Custom1 == null)
                    return true;

                if (_Custom1 == null || _Custom1.Length <= 0)
                    return true;

                return false;
            }
        }
        public long InsPFID1
        {
            get
            {
                return _InsPFID1;
            }
            set
            {
                _InsPFID1 = value;
            }
        }

        /// <summary>
        /// InsPFID1 is a separate long from InsPFID with its own sentinel; setting one does not
        /// affect the other's value or IsNull result.
        /// </summary>
        public bool InsPFID1IsNull
        {
            get
            {
                if (_InsPFID1 == Int64.MinValue)
                    return true;

                return false;
            }
        }
        public int InsSysType
        {
            get
            {
                return _InsSysType;
            }
            set
            {
                _InsSysType = value;
            }
        }

        /// <summary>
        /// InsSysType is an int, so it is checked against Int32.MinValue rather than
        /// Int64.MinValue.
        /// </summary>
        public bool InsSysTypeIsNull
        {
            get
            {
                if (_InsSysType == Int32.MinValue)
                    return true;

                return false;
            }
        }
        public long NameID
        {
            get
            {
                return _NameID;
            }
            set
            {
                _NameID = value;
            }
        }

        public bool NameIDIsNull
        {
            get
            {
                if (_NameID == Int64.MinValue)
                    return true;

                return false;
            }
        }
        public string Location
        {
            get
            {
                return _Location;
            }
            set
            {
                _Location = value;
            }
        }

        /// <summary>
        /// Location, City, State and Zip are separate strings, each with the null-or-empty rule,
        /// and each reports unset on its own.
        /// </summary>
        public bool LocationIsNull
        {
            get
            {
                if (_Location == null)
                    return true;

                if (_Location == null || _Location.Length <= 0)
                    return true;

                return false;
            }
        }
        public string City
        {
            get
            {
                return _City;
            }
            set
            {
                _City = value;
            }
        }

        public bool CityIsNull
        {
            get
            {
                if (_City == null)
                    return true;

                if (_City == null || _City.Length <= 0)
                    return true;

                return false;
            }
        }
        public string State
        {
            get
            {
                return _State;
            }
            set
            {
                _State = value;
            }
        }

        public bool StateIsNull
        {
            get
            {
                if (_State == null)
                    return true;

                if (_State == null || _State.Length <= 0)
                    return true;

                return false;
            }
        }
        public string Zip
        {
            get
            {
                return _Zip;
            }
            set
            {
                _Zip = value;
            }
        }

        /// <summary>
        /// Zip is text, so leading zeros are kept as given; null and "" report true.
        /// </summary>
        public bool ZipIsNull
        {
            get
            {
                if (_Zip == null)
                    return true;

                if (_Zip == null || _Zip.Length <= 0)
                    return true;

                return false;
            }
        }

        public string StartLatitude
        {
            get
            {
                return _StartLatitude;
            }
            set
            {
                _StartLatitude = value;
            }
        }

        /// <summary>
        /// Example: StartLatitude = "" reports true, and StartLatitude = "0" reports false, because
        /// the check looks only at null and length.
        /// </summary>
        public bool StartLatitudeIsNull
        {
            get
            {
                if (_StartLatitude == null)
                    return true;

                if (_StartLatitude == null || _StartLatitude.Length <= 0)
                    return true;

                return false;
            }
        }

        public string StartLongitude
        {
            get
            {
                return _StartLongitude;
            }
            set
            {
                _StartLongitude = value;
            }
        }

        public bool StartLongitudeIsNull
        {
            get
            {
                if (_StartLongitude == null)
                    return true;

                if (_StartLongitude == null || _StartLongitude.Length <= 0)
                    return true;

                return false;
            }
        }

        public string EndLatitude
        {
            get
            {
                return _EndLatitude;
            }
            set
            {
                _EndLatitude = value;
            }
        }

        public bool EndLatitudeIsNull
        {
            get
            {
                if (_EndLatitude == null)
                    return true;

                if (_EndLatitude == null || _EndLatitude.Length <= 0)
                    return true;

                return false;
            }
        }

        public string EndLongitude
        {
            get
            {
                return _EndLongitude;
            }
            set
            {
                _EndLongitude = value;
            }
        }

        public bool EndLongitudeIsNull
        {
            get
            {
                if (_EndLongitude == null)
                    return true;

                if (_EndLongitude == null || _EndLongitude.Length <= 0)
                    return true;

                return false;
            }
        }
        public string InsTypeDesc
        {
            get
            {
                return _InsTypeDesc;
            }
            set
            {
                _InsTypeDesc = value;
            }
        }

        /// <summary>
        /// InsTypeDesc and InsType are independent strings; filling one leaves the other's IsNull
        /// result unchanged.
        /// </summary>
        public bool InsTypeDescIsNull
        {
            get
            {
                if (_InsTypeDesc == null)
                    return true;

                if (_InsTypeDesc == null || _InsTypeDesc.Length <= 0)
                    return true;

                return false;
            }
        }
        public short IsInsCancelled
        {
            get
            {
                return _IsInsCancelled;
            }
            set
            {
                _IsInsCancelled = value;
            }
        }

        /// <summary>
        /// IsInsCancelled follows the short sentinel rule: a stored 0 reads as set, -32768 as
        /// unset.
        /// </summary>
        public bool IsInsCancelledIsNull
        {
            get
            {
                if (_IsInsCancelled == Int16.MinValue)
                    return true;

                return false;
            }
        }

    }

    /// <summary>
    /// Wraps a List&lt;InsHistory&gt;. The list field is public, so items placed into it directly
    /// skip the null filter in Add, and Count, which reads that list, counts them too.
    /// </summary>
    public class InsHistoryList
    {
        public List<InsHistory> objInsHistoryList;

        /// <summary>
        /// Creates the list here, so Count is 0 and every index returns null right after
        /// construction.
        /// </summary>
        public InsHistoryList()
        {
            objInsHistoryList = new List<InsHistory>();
        }

        public int Count
        {
            get
            {
                return objInsHistoryList.Count;
            }
        }

        /// <summary>
        /// A null argument is ignored and Count stays the same: Add(null) on an empty list leaves
        /// Count at 0, and Add(h) then makes Count 1 with h at index 0.
        /// </summary>
        public void Add(InsHistory objInsHistory)
        {
            try
            {
                if (objInsHistory != null)
                {
                    objInsHistoryList.Add(objInsHistory);
                }
            }
            catch (Exception obe)
            {
            }
        }

        /// <summary>
        /// Read-only indexer that returns null rather than throwing for an index outside the list.
        /// Example with three records: this[2] returns the last, while this[3] and this[-1] return
        /// null, so callers must check the result.
        /// </summary>
        public InsHistory this[int index]
        {
            get
            {
                if (Count == -1 || index < 0 || index >= objInsHistoryList.Count)
                {
                    return null;
                }
                else
                {
                    return objInsHistoryList[index];
                }
            }
        }
    }
}
