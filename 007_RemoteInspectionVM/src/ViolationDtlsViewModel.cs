/*
 * Backs the violation details screen: bindable properties hold one violation's form, which
 * CreateViolationObj turns into a record stored through InsViolationBL along with its photo.
 * ChkIsFromEdit fills the form from a stored record or from the snapshot parked in
 * AppGlobal.TempViolForCodeBook before the code book opened. Save commands validate, then hand
 * storing and navigation to a worker through BeginAsync. Mode lives in AppGlobal (IsEditViolation,
 * IsViolationSaved, SelectedViolation, penalty modes) and in statics shared with the penalty
 * screen, so call order matters. Views hear of progress and errors only through parameterless
 * events raised on the main thread.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using RemoteInspection.BL;
using RemoteInspection.VM;
using RemoteInspection.WSInterface;
using static Belrinia.Global.Device.State;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace RemoteInspection.VM
{
    /// <summary>
    /// Most commands follow one pattern: validate on the calling thread, pass a worker to
    /// BeginAsync, and let the worker report back through InvokeOnMainThread; most caught errors
    /// end in PageNavagationAlert rather than being rethrown.
    /// </summary>
    public class ViolationDtlsViewModel : BaseViewModel
    {
        /// <summary>
        /// Text for the view to show when evtPageNavagationAlert fires; PageNavagationAlert writes
        /// it before raising the event, and NotifyRefreshToUIStarted writes "loading..." before its
        /// own event.
        /// </summary>
        public string NavagationErrorMsg = "";

        #region Variable Declarations

        /// <summary>
        /// Resolved from the MvvmCross container in the constructor and used by every navigation
        /// below; the workers call it inside InvokeOnMainThread.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;

        /// <summary>
        /// Copied from AppGlobal.SelectedRegistration when the screen is created; the record built
        /// by CreateViolationObj reads the global directly, not this field.
        /// </summary>
        public long RegID;
        /// <summary>
        /// The record last produced by CreateViolationObj. In edit mode it is the same object as
        /// EditobjInsVioltn, so changes through either name reach both; the save workers read it
        /// after the command that built it has returned.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsViolation objInsVioltn;
        /// <summary>
        /// The stored violation loaded by CheckAllViolationDtls. Its IsDeviceDB value steers
        /// DoValidate, CreateViolationObj, FnViolationDtls4, DoUpdateViolation and EditDelAtt;
        /// CreateViolationObj rewrites that value to 1 or 2 in edit mode, so checks made after it
        /// see the rewritten value.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsViolation EditobjInsVioltn;

        public ZENDATRO.Phoenix.Object.Inspection.InsActionList objInsActionList;
        public ZENDATRO.Phoenix.Object.Inspection.InsCheckListCatList objInsCheckListCatList;
        /// <summary>
        /// Filled by GetParamValue with parameter 3134.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsParameter objInsParameter;
        /// <summary>
        /// Filled by GetParamValue with parameter 3137 for a new violation; its value decides the
        /// default IncludeToPrint.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsParameter objDefaultIncPrintParameter;
        RemoteInspection.BL.InsViolationBL objInsVioltnBL;
        /// <summary>
        /// The four lists below are loaded together by ViolationDtlsCoded for the selected
        /// registration's jurisdiction; the view reads them after evtViolationCodedList fires.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.CodedList objFloorList;
        public ZENDATRO.Phoenix.Object.Inspection.CodedList objCategoryList;
        public ZENDATRO.Phoenix.Object.Inspection.CodedList objLocationList;
        public ZENDATRO.Phoenix.Object.Inspection.CodedList objSelectedInsTypeList;
        /// <summary>
        /// Result of the last code book filter or search; replaced, not merged, on each call, and
        /// announced through evtViolationCodedList1, or through evtViolationDtlsDataRecived when
        /// ViolationCodeWin8 loads it.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsViolCodeList _objInsViolCodeList;
        /// <summary>
        /// Cached by GetInsViolCodeBook; kept from an earlier call if a later load throws.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsViolBookList objInsViolCodeBookList;
        public List<ZENDATRO.Phoenix.Object.Inspection.Coded> LocationList;
        /// <summary>
        /// Result of GetCodedList for the key held in CodeValue.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.CodedList objCodedList;
        public ZENDATRO.Phoenix.Object.Inspection.CodedList objCodeList;
        /// <summary>
        /// Scratch list for the due-id lookups inside CreateViolationObj; that method's finally
        /// block sets it back to null.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsViolationList objInsViolationSeqList;

        public RemoteInspection.BL.CodedBL objCodeBL;


        /// <summary>
        /// Web service client created on first use by InitializeWSEvents and reused for later image
        /// downloads.
        /// </summary>
        private FireRemoteService objFRS_WSInt;


        private string _Inspector;
        private short _IsUpdateViolation;
        private string _floor;
        private string _floorCode;
        private string _floorID;
        private string _location;
        private string _locationCode;
        private short _includeToPrint;
        private string _categoryCode;
        private string _categoryDesc;
        private string _inspectionType;
        private string _inspectionTypeCode;
        private string _InspectionViolSeqTypeCode;
        private string _InspectionTypeCodeOriginalDue;
        private string _InspectionSystemTypeCode;
        private string _natureOrAction;
        /// <summary>
        /// Starts as the text of long.MinValue, so Convert.ToInt64 in CreateViolationObj yields
        /// long.MinValue, the same no-value marker the loaders test ids against, when no action was
        /// chosen.
        /// </summary>
        private string _natureOrActionID = long.MinValue.ToString();
        private string _violationCode;
        private string _violCodeDesc;
        private string _violationDesc;
        private string _violationCodeID;
        private string _ManinspectionTypeCode;
        private string _ManList;


        private DateTime _ViolabateDate;
        /// <summary>
        /// Defaults to one day after the moment the screen was created.
        /// </summary>
        private DateTime _EndDttm = DateTime.Now.AddDays(1);
        private string _abateDate;
        // AbateDate is written as MM-dd-yy by the screen and the loaders, MM-dd-yy HH:mm from a
        // severity's days and MM-dd-yyyy for an abated violation; it is read in these forms under
        // any culture, and a new violation's reinspection date in the current culture's short form.
        private static readonly string[] AbateDateFormats = { "MM-dd-yy", "MM-dd-yy HH:mm", "MM-dd-yyyy" };
        /// <summary>
        /// Tries the three fixed forms first so a stored text reads the same under any device
        /// culture; for example "11-30-24 09:05" matches the second form and gives 30 Nov 2024
        /// 09:05. Text in none of them, such as a culture short date like "11/30/2024", goes to
        /// Convert.ToDateTime, which reads it with the current culture.
        /// </summary>
        private static DateTime ReadAbateDate(string abateDate)
        {
            return DateTime.TryParseExact(abateDate, AbateDateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime abateDttm) ? abateDttm : Convert.ToDateTime(abateDate);
        }

        /// <summary>
        /// Violation status written to the record's IsAbated. Values this class tests for: 0 set by
        /// un-abate, 1 set by abate (marks the record inspected and forces the abate date), 5 in
        /// the edit paths, and 6, which lets a missing severity pass and fills a default.
        /// </summary>
        private short _status;
        private short _isrecurring;
        /// <summary>
        /// Backing value for the nullable IsTimeExt property; a value of 1 makes TimeExtDttm
        /// required in DoValidateTimeExt.
        /// </summary>
        private short _IsTimeExt;

        private string _TimeExtDttm;
        private string _additionalPnltyAmt;
        private string _initialPenaltyAmt;
        /// <summary>
        /// Taken from AppGlobal when the screen is created.
        /// </summary>
        private string _FireDeptName = AppGlobal.FireDeptName;

        /// <summary>
        /// Each event here is a parameterless notification; the raisers check for subscribers and
        /// invoke them through InvokeOnMainThread.
        /// </summary>
        public event BelriniaNotification evtAlertDataSaved;
        public event BelriniaNotification evtViolationDtlsDataRecived;
        public event BelriniaNotification evtViolationCodedList;


        private short _IsDeviceIniPenalty;
        private short _IsDeviceAddPenalty;
        private string _btnInitlPenaltyText;
        private string _btnAddPenaltyText;
        private int _isSaveAndReturn;


        private string _InstanceDBName;
        private long _ViolBookID;
        /// <summary>
        /// Photo data as text, stored unchanged in the image record's ImageData. A non-empty value
        /// is what makes the save paths store a photo.
        /// </summary>
        private string _ViolationImage;
        /// <summary>
        /// True once a photo is known to exist: DoLoadAttachment sets it from ViolationImage and
        /// DoSaveAttachments sets it after an insert.
        /// </summary>
        private bool _IsViolationImageExist;
        /// <summary>
        /// True when DoLoadAttachment found a stored image for this violation; the save paths then
        /// call DoUpdateAttachments instead of DoSaveAttachments.
        /// </summary>
        private bool _IsViolationImageUpdate;

        public event BelriniaNotification evtDownLoadStarted;
        public event BelriniaNotification evtDownLoadFinished;
        public event BelriniaNotification evtViolationImageReceived;
        public event BelriniaNotification evtViolationImageClear;
        public event BelriniaNotification evtViolationDataUpdateFinished;

        /// <summary>
        /// The imminent-hazard values below reach the record only while IsImminentHazard is 1;
        /// otherwise CreateViolationObj writes zeros.
        /// </summary>
        private short _IsImminentHazard;
        private short _IsPremVacated;

        private short _IsPremClosed;

        private short _IsPremRemoved;
        private string _IHRemoved;
        public event BelriniaNotification evtPageNavagationAlert;

        /// <summary>
        /// DateTime.MinValue means no deadline; DoValidateImminent rejects that when
        /// IsImminentHazard is 1.
        /// </summary>
        private DateTime _IHDeadLineDate;
        private string _IHDeadLineTime;
        private string _SeverityCode;
        private string _SeverityDesc;


        /// <summary>
        /// Custom label text and field-usage flag from repository entry 7410012; usage 'M' makes
        /// SeverityCode required in DoValidateSeverityCustomNames.
        /// </summary>
        private string _lblSeverity;
        private char _lblSeverityFieldUsage;

        /// <summary>
        /// The stored copy FnViolationDtls5 reads so the update keeps the sequence and due values
        /// the record already has.
        /// </summary>
        private ZENDATRO.Phoenix.Object.Inspection.InsViolation objInsVioltnFromPenalty;
        RemoteInspection.BL.InsDueBL objInsDueBL;

        /// <summary>
        /// Text copies of the stored record's type, due id, sequence number and registration, taken
        /// by CheckAllViolationDtls when AppGlobal.DBVersion is true.
        /// </summary>
        private string Instype;
        private string InsDueID;

        private string ViolSeqno;
        private string RegistID;
        /// <summary>
        /// Id of the violation to load; LoadViolationDtls(long) sets it because the worker passed
        /// to BeginAsync takes no arguments.
        /// </summary>
        private long ViolationID;
        #endregion

        /// <summary>
        /// Code list key that GetCodedList loads; the view sets it before executing
        /// cmdGetCodedList.
        /// </summary>
        public string CodeValue = string.Empty;

        /// <summary>
        /// Arguments of FilterInsCodeBook held for InsertingViolationcode, which runs through
        /// BeginAsync without parameters.
        /// </summary>
        private int CurrentIndex;
        private long CurrentViolBookID;

        /// <summary>
        /// Business objects and invoice ids for the delete path; DoDelete creates them and
        /// EditDelAtt uses them.
        /// </summary>
        List<long> InvoiceIDs;
        RemoteInspection.BL.CRInvoiceBL objCRInvoiceBL;


        RemoteInspection.BL.CRInvoiceDtlBL objCRInvoiceDtlBL;


        /// <summary>
        /// evtViolationCodedList1 announces code book results; evtViolationDataStart marks the
        /// start of a save whose end is evtViolationDataReceived.
        /// </summary>
        public event BelriniaNotification evtViolationCodedList1;
        public event BelriniaNotification evtViolationDataStart;

        /// <summary>
        /// Image store business object and record shared by the attachment helpers;
        /// DoUpdateAttachments, DoSaveAttachments and DoLoadAttachment each assign a new business
        /// object before use.
        /// </summary>
        RemoteInspection.BL.ZENDATROImageStoreBL objZENDATROImageStoreBL;
        ZENDATRO.Phoenix.Object.Inspection.ZENDATROImageStore objZENDATROImageStore;
        /// <summary>
        /// Reads the session values first; a failure there is reported but construction continues.
        /// No view can have subscribed to the events yet, so an alert raised here only sets
        /// NavagationErrorMsg and writes the log.
        /// </summary>
        public ViolationDtlsViewModel()
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            try
            {

                Inspector = AppGlobal.PFName;
                RegID = AppGlobal.SelectedRegistration;
                InstanceDBName = AppGlobal.InstanceDBName;
                // Reads the custom severity label; an error inside it still leaves the values set
                // above.
                DoGetCustomNames();

            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            if (AppGlobal.IsEditViolation == 0)
            {
                // Only a new violation gets this default. The text is the current culture's short
                // date, for example "11/30/2024" under en-US, which ReadAbateDate reads through
                // its culture fallback; no reinspection date leaves an empty AbateDate.
                AbateDate = AppGlobal.InsReInsDttm != DateTime.MinValue ? AppGlobal.InsReInsDttm.ToShortDateString() : "";
            }
        }

        /// <summary>
        /// Both values come from AppGlobal.AllRepositoryList under the same key; an error is
        /// reported and leaves the previous label in place.
        /// </summary>
        public void DoGetCustomNames()
        {
            try
            {
                lblSeverity = AppGlobal.AllRepositoryList.GetValue(7410012);
                lblSeverityFieldUsage = AppGlobal.AllRepositoryList.GetFieldUsage(7410012);

            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// A finalizer that only nulls references. It runs on the GC thread at an unpredictable
        /// time and does not unsubscribe from AppGlobal events. Only the screen created last
        /// resets the shared penalty fields, so an older screen collected later leaves them to it.
        /// </summary>
        ~ViolationDtlsViewModel()
        {
            DestoryObjects();
        }

        /// <summary>
        /// Drops the subscribers of the listed events and the loaded lists and records. AppGlobal
        /// values are left as they are; only the static penalty fields below may be reset.
        /// </summary>
        private void DestoryObjects()
        {
            this.evtAlertDataSaved = null;
            this.evtViolationDtlsDataRecived = null;
            this.evtViolationCodedList = null;
            this.evtDownLoadStarted = null;
            this.evtDownLoadFinished = null;

            this.evtViolationImageReceived = null;
            this.evtViolationImageClear = null;
            this.evtViolationDataUpdateFinished = null;

            this.objInsVioltn = null;
            this.EditobjInsVioltn= null;
            this.objInsActionList = null;
            this.objInsCheckListCatList = null;

            this.evtPageNavagationAlert = null;
            NavagationErrorMsg = null;

            this.objFloorList = null;
            this.objCategoryList = null;
            this.objLocationList = null;
            this.objSelectedInsTypeList = null;
            this._objInsViolCodeList = null;
            this.objInsViolCodeBookList = null;
            this.LocationList = null;
            this.objCodedList = null;
            this.CodeValue = null;

            this.evtViolationCodedList1 = null;

            // With screens A (ScreenNo 1) and B (ScreenNo 2), LastScreenNo is 2: collecting A
            // leaves the penalty type in place for B, while collecting B clears it.
            if (ScreenNo == LastScreenNo)
            {
                InspectionTypeSelectedFromPenalty = "";
                IsInspectionTypeDisabledFromPenalty = false;
            }


            }


        public string Inspector
        {
            get { return _Inspector; }
            // Setters that call RaisePropertyChanged refresh bound controls; for those without it,
            // such as the codes and ids below, a bound control does not hear of changes.
            set { _Inspector = value; RaisePropertyChanged(() => Inspector); }
        }

        public short IsUpdateViolation
        {
            get { return _IsUpdateViolation; }
            set { _IsUpdateViolation = value; RaisePropertyChanged(() => IsUpdateViolation); }
        }

        public string Floor
        {
            get { return _floor; }
            set { _floor = value; RaisePropertyChanged(() => Floor); }
        }

        public string FloorCode
        {
            get { return _floorCode; }
            set { _floorCode = value; }
        }

        /// <summary>
        /// Floor id as text. CreateViolationObj records FloorCode as the floor when this is
        /// non-empty and not "0", and the Floor text otherwise; the loaders store the long.MinValue
        /// text when the record has no floor id above 1.
        /// </summary>
        public string FloorID
        {
            get { return _floorID; }
            set { _floorID = value; }
        }

        public string Location
        {
            get { return _location; }
            set
            {
                // A null value or one longer than 100 characters is dropped and the old value
                // kept, yet the change is still raised, so a bound field re-reads and shows the
                // kept text; for example a 101-character entry leaves Location as it was.
                if (value != null && value.Length <= 100)
                {
                    _location = value;
                }
                RaisePropertyChanged(() => Location);

            }
        }

        public string LocationCode
        {
            get { return _locationCode; }
            set { _locationCode = value; }
        }

        /// <summary>
        /// 1 or 0. For a new violation GetParamValue sets it from parameter 3137; editing keeps the
        /// stored value.
        /// </summary>
        public short IncludeToPrint
        {
            get { return _includeToPrint; }
            set { _includeToPrint = value; }
        }

        public string CategoryCode
        {
            get { return _categoryCode; }
            set { _categoryCode = value; }
        }

        /// <summary>
        /// Category description; CreateViolationObj also copies it to
        /// AppGlobal.PenaltyForViolation.
        /// </summary>
        public string CategoryDesc
        {
            get { return _categoryDesc; }
            set { _categoryDesc = value; RaisePropertyChanged(() => CategoryDesc); }
        }

        /// <summary>
        /// Description of the inspection type; the record stores it in Custom2 next to the code.
        /// </summary>
        public string InspectionType
        {
            get { return _inspectionType; }
            set { _inspectionType = value; RaisePropertyChanged(() => InspectionType); }
        }

        /// <summary>
        /// Type code written to the record's InsType; DoValidate accepts a violation code only
        /// together with a non-blank value here.
        /// </summary>
        public string InspectionTypeCode
        {
            get { return _inspectionTypeCode; }
            set { _inspectionTypeCode = value; }
        }

        /// <summary>
        /// Working value used while CreateViolationObj resolves the due id; that method's finally
        /// clears it.
        /// </summary>
        public string InspectionViolSeqTypeCode
        {
            get { return _InspectionViolSeqTypeCode; }
            set { _InspectionViolSeqTypeCode = value; }
        }


        /// <summary>
        /// Type of the due the loop in CreateViolationObj remembered for mode -5; cleared in the
        /// same finally.
        /// </summary>
        public string InspectionTypeCodeOriginalDue
        {
            get { return _InspectionTypeCodeOriginalDue; }
            set { _InspectionTypeCodeOriginalDue = value; }
        }

        public string InspectionSystemTypeCode
        {
            get { return _InspectionSystemTypeCode; }
            set { _InspectionSystemTypeCode = value; }
        }

        public string NatureOrAction
        {
            get { return _natureOrAction; }
            set { _natureOrAction = value; RaisePropertyChanged(() => NatureOrAction); }
        }

        /// <summary>
        /// Action id as text; see the initial value of its backing field.
        /// </summary>
        public string NatureOrActionID
        {
            get { return _natureOrActionID; }
            set { _natureOrActionID = value; }
        }

        public string ViolationCode
        {
            get
            {
                return _violationCode;
            }
            set
            {
                _violationCode = value;
                RaisePropertyChanged(() => ViolationCode);
            }
        }

        public string ViolCodeDesc
        {
            get
            {
                return _violCodeDesc;
            }
            set
            {
                _violCodeDesc = value;
                RaisePropertyChanged(() => ViolCodeDesc);
            }
        }

        public string ViolationDesc
        {
            get { return _violationDesc; }
            set
            {
                // Same rule as Location, with a 255-character limit.
                if (value != null && value.Length <= 255)
                {
                    _violationDesc = value;
                }
                RaisePropertyChanged(() => ViolationDesc);
            }
        }

        /// <summary>
        /// Code id as text; CreateViolationObj converts it with Convert.ToInt64, which gives 0 for
        /// null, and GetViolCodeDesc treats any value up to 0 as no code.
        /// </summary>
        public string ViolationCodeID
        {
            get { return _violationCodeID; }
            set { _violationCodeID = value; }
        }

        public string ManInspectionTypeCode
        {
            get { return _ManinspectionTypeCode; }
            set { _ManinspectionTypeCode = value; }
        }

        public string ManList
        {
            get { return _ManList; }
            set { _ManList = value; }
        }

        /// <summary>
        /// Set together with AbateDate when Status 1 forces the inspection start date.
        /// </summary>
        public DateTime ViolAbateDate
        {
            get { return _ViolabateDate; }
            set { _ViolabateDate = value; RaisePropertyChanged(() => ViolAbateDate); }
        }

        public DateTime EndDttm
        {
            get { return _EndDttm; }
            set { _EndDttm = value; RaisePropertyChanged(() => EndDttm); }
        }
        /// <summary>
        /// Bound date text; for example a stored 30 Nov 2024 loads as "11-30-24". Status 1
        /// overwrites it during CreateViolationObj.
        /// </summary>
        public string AbateDate
        {
            get { return _abateDate; }
            set { _abateDate = value; RaisePropertyChanged(() => AbateDate); }
        }

        public short Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public short Isrecurring
        {
            get { return _isrecurring; }
            set { _isrecurring = value; }
        }

        /// <summary>
        /// The getter returns the backing short, so it is never null. A value of 1 means a time
        /// extension is claimed and TimeExtDttm must be filled.
        /// </summary>
        public short? IsTimeExt
        {
            get { return _IsTimeExt; }
            set { _IsTimeExt = value.Value; }
        }

        /// <summary>
        /// Extension date text in "MM-dd-yy"; empty means none. DoValidateTimeExt only tests that
        /// it is non-empty; the exact parse happens in CreateViolationObj.
        /// </summary>
        public string TimeExtDttm
        {
            get { return _TimeExtDttm; }
            set { _TimeExtDttm = value; RaisePropertyChanged(() => TimeExtDttm); }
        }

        /// <summary>
        /// Penalty amounts as text. Whether each is empty decides the button labels and penalty
        /// modes in DoLoadPenltyBtnTxt; CreateViolationObj turns them into decimals with
        /// Convert.ToDecimal under the current culture.
        /// </summary>
        public string AdditionalPnltyAmt
        {
            get { return _additionalPnltyAmt; }
            set { _additionalPnltyAmt = value; RaisePropertyChanged(() => AdditionalPnltyAmt); }
        }

        public string InitialPenaltyAmt
        {
            get { return _initialPenaltyAmt; }
            set { _initialPenaltyAmt = value; RaisePropertyChanged(() => InitialPenaltyAmt); }
        }


        public string FireDeptName
        {
            get { return _FireDeptName; }
            set { _FireDeptName = value; RaisePropertyChanged(() => FireDeptName); }
        }

        public short IsDeviceIniPenalty
        {
            get { return _IsDeviceIniPenalty; }
            set { _IsDeviceIniPenalty = value; }
        }

        public short IsDeviceAddPenalty
        {
            get { return _IsDeviceAddPenalty; }
            set { _IsDeviceAddPenalty = value; }
        }

        public string BtnInitlPenaltyText
        {
            get { return _btnInitlPenaltyText; }
            set { _btnInitlPenaltyText = value; RaisePropertyChanged(() => BtnInitlPenaltyText); }
        }

        public string BtnAddPenaltyText
        {
            get { return _btnAddPenaltyText; }
            set { _btnAddPenaltyText = value; RaisePropertyChanged(() => BtnAddPenaltyText); }
        }

        public int IsSaveAndReturn
        {
            get { return _isSaveAndReturn; }
            set { _isSaveAndReturn = value; }
        }
        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set { _InstanceDBName = value; RaisePropertyChanged(() => InstanceDBName); }
        }

        public long ViolBookID
        {
            get { return _ViolBookID; }
            set { _ViolBookID = value; RaisePropertyChanged(() => ViolBookID); }
        }

        public string ViolationImage
        {
            get { return _ViolationImage; }
            set { _ViolationImage = value; RaisePropertyChanged(() => ViolationImage); }
        }

        public bool IsViolationImageExist
        {
            get { return _IsViolationImageExist; }
            set { _IsViolationImageExist = value; RaisePropertyChanged(() => IsViolationImageExist); }
        }

        public bool IsViolationImageUpdate
        {
            get { return _IsViolationImageUpdate; }
            set { _IsViolationImageUpdate = value; RaisePropertyChanged(() => IsViolationImageUpdate); }
        }

        public short IsImminentHazard
        {
            get { return _IsImminentHazard; }
            set { _IsImminentHazard = value; RaisePropertyChanged(() => IsImminentHazard); }
        }

        public short IsPremVacated
        {
            get { return _IsPremVacated; }
            set { _IsPremVacated = value; RaisePropertyChanged(() => IsPremVacated); }
        }
        public short IsPremClosed
        {
            get { return _IsPremClosed; }
            set { _IsPremClosed = value; RaisePropertyChanged(() => IsPremClosed); }
        }
        public short IsPremRemoved
        {
            get { return _IsPremRemoved; }
            set { _IsPremRemoved = value; RaisePropertyChanged(() => IsPremRemoved); }
        }


        /// <summary>
        /// Same rule as Location, with a 100-character limit.
        /// </summary>
        public string IHRemoved
        {
            get { return _IHRemoved; }
            set {
                if (value != null && value.Length <= 100)
                {
                    _IHRemoved = value;

                }
                RaisePropertyChanged(() => IHRemoved); }
        }

        public DateTime IHDeadLineDate
        {
            get { return _IHDeadLineDate; }
            set { _IHDeadLineDate = value; RaisePropertyChanged(() => IHDeadLineDate); }
        }

        /// <summary>
        /// Same rule as Location, with a 20-character limit.
        /// </summary>
        public string IHDeadLineTime
        {
            get { return _IHDeadLineTime; }
            set {
                if (value != null && value.Length <= 20)
                {
                    _IHDeadLineTime = value;
                }
                RaisePropertyChanged(() => IHDeadLineTime); }
        }

        /// <summary>
        /// GetViolCodeDesc fills severity from the chosen violation code; the loaders may then
        /// replace it with stored or snapshot values.
        /// </summary>
        public string SeverityCode
        {
            get { return _SeverityCode; }
            set { _SeverityCode = value; RaisePropertyChanged(() => SeverityCode); }
        }

        public string SeverityDesc
        {
            get { return _SeverityDesc; }
            set { _SeverityDesc = value; RaisePropertyChanged(() => SeverityDesc); }
        }

        public string lblSeverity
        {
            get { return _lblSeverity; }
            set { _lblSeverity = value; RaisePropertyChanged(() => lblSeverity); }
        }

        /// <summary>
        /// 'M' makes a severity code mandatory before Save and Return.
        /// </summary>
        public char lblSeverityFieldUsage
        {
            get { return _lblSeverityFieldUsage; }
            set { _lblSeverityFieldUsage = value; RaisePropertyChanged(() => lblSeverityFieldUsage); }
        }

        #region function to notify navagation error to UI

        /// <summary>
        /// The common error channel: most catch blocks in this class end here. The message is
        /// stored and logged on the calling thread; only the event is raised through
        /// InvokeOnMainThread, so the view reads NavagationErrorMsg while handling it.
        /// </summary>
        public void PageNavagationAlert(string ShowMsg)
        {
            NavagationErrorMsg = ShowMsg;
            ZENDATROLog.Debug(ShowMsg);

            InvokeOnMainThread(() =>
            {
                if (evtPageNavagationAlert != null)
                {
                    evtPageNavagationAlert();
                }
            });
        }
        #endregion

        #region Commands
        public IMvxCommand cmdCancelClicked
        {
            // Each read of a command property wraps the method in a new MvxCommand with no
            // can-execute check, so the bound control stays enabled.
            get { return new MvxCommand(DoCancel); }
        }
        public IMvxCommand cmdDeleteClicked
        {
            get { return new MvxCommand(DoDelete); }
        }
        public IMvxCommand cmdInspectionHistoryClicked
        {
            get { return new MvxCommand(InspectionHistory); }
        }

        public IMvxCommand cmdUnAbateClicked
        {
            get { return new MvxCommand(DoUnAbateClicked); }
        }

        public IMvxCommand cmdAbateClicked
        {
            get { return new MvxCommand(DoAbateClicked); }
        }
        #endregion

        #region Defining Command methods
        private void InspectionHistory()
        {
        
        }

        public IMvxCommand cmdAddIniPenaltyClicked
        {

            get { return new MvxCommand(DoAddIniPenalty); }
        }

        public IMvxCommand cmdSetInspectionType
        {
            get { return new MvxCommand(DoSetInspectionType); }
        }

        public IMvxCommand cmdGetViolationImageFrmServer
        {
            get { return new MvxCommand(GetViolationImageFrmServer); }
        }

        /// <summary>
        /// Clears the edit and penalty flags before leaving, so the next violation screen starts as
        /// a new entry; its constructor checks IsEditViolation for the abate-date default.
        /// </summary>
        private void DoCancel()
        {
            try
            {
                AppGlobal.IsEditViolation = 0;
                AppGlobal.IsFromPenalty = 0;
                _navigationService.Navigate<PerformInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        #endregion


        public IMvxCommand cmdLoadCodeBook
        {
            get { return new MvxCommand(DoLoadCodeBook); }
        }

        /// <summary>
        /// Editing saves the current form before opening the code book. A new violation is not
        /// saved: the form, photo included, is parked in AppGlobal.TempViolForCodeBook, and
        /// LoadViolationDtls() restores it when this screen comes back through ChkIsFromEdit.
        /// </summary>
        private async void DoLoadCodeBook()
        {
            if (AppGlobal.IsEditViolation == 1)
            {

                BeginAsync(() =>
                {
                    CodeBookViolation();

                });
            }
            else
            {

                // With IsEditViolation 0 this builds a new record, so with AppGlobal.DBVersion it
                // also runs the due-id lookups and updates AppGlobal.InspectionType.
                AppGlobal.TempViolForCodeBook = CreateViolationObj();
                AppGlobal.TempViolForCodeBook.TempStroageForImage = ViolationImage;
                await _navigationService.Navigate<CodeBookViewModel>();
            }
        }

        /// <summary>
        /// Worker for DoLoadCodeBook in edit mode: validates, updates, stores the photo and opens
        /// the code book; a failed check keeps the screen open with an alert.
        /// </summary>
        private async void CodeBookViolation()
        {
            try
            {
                Debug("DoLoadCodeBook method is calling...");
                if (DoValidate() && DoValidateTimeExt() && DoSeverity())
                {
                    

                    DoUpdateViolation();
                    // Photo rule used by the save paths: with an image and IsViolationImageExist,
                    // DoUpdateAttachments when IsViolationImageUpdate is true, else
                    // DoSaveAttachments; with an image but IsViolationImageExist false,
                    // DoSaveAttachments; with no image, nothing. So a new photo on an unsaved
                    // violation is inserted, and one replacing a stored photo is updated.
                    if (IsViolationImageExist && !string.IsNullOrEmpty(ViolationImage))
                    {

                        if (IsViolationImageUpdate)
                        {
                            DoUpdateAttachments(AppGlobal.SelectedViolation);

                        }

                        else
                        {
                            DoSaveAttachments(AppGlobal.SelectedViolation);
                        }
                    }
                    else if (!string.IsNullOrEmpty(ViolationImage))
                    {
                        DoSaveAttachments(AppGlobal.SelectedViolation);
                    }

                    // Cleared so an old snapshot is not read on return: CheckAllViolationDtls
                    // treats a non-null snapshot with a code id as the code book's new choice.
                    AppGlobal.TempViolForCodeBook = null;

                    InvokeOnMainThread(() =>
                    {
                        _navigationService.Navigate<CodeBookViewModel>();
                    });

                }
                else
                {
                    PageNavagationAlert("Required entry missing!");
                }
                Debug("DoLoadCodeBook method calling is completed...");
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// The three penalty flags are set before validation, so they stay set even when the check
        /// fails. IsFromPenalty 1 also makes DoValidate accept a stored record whose IsDeviceDB is
        /// not 1.
        /// </summary>
        private async void DoAddIniPenalty()
        {
            AppGlobal.IsInspectionPenalty = false;
            AppGlobal.IsInitialPenalty = true;
            AppGlobal.IsFromPenalty = 1;
            try
            {
                if (AppGlobal.IsEditViolation == 1)
                {
                    BeginAsync(() =>
                    {
                        AddIniPenaltyViolation();
                    });
                }
                else if (DoValidate() && DoValidateTimeExt() && DoSeverity())
                {
                    // A new violation is validated here, before the worker; the edit path
                    // validates inside AddIniPenaltyViolation.
                    BeginAsync(() =>
                    {
                        FnViolationDtls();
                    });
                }
                else
                {
                    PageNavagationAlert("Required field missing ! \n Before proceeding to adding a penalty, Check the required field for Violation");
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Saves the form before the penalty screen opens. InitlPenaltyMode 1 (no initial penalty
        /// yet, see DoLoadPenltyBtnTxt) inserts the violation the first time and updates it once
        /// AppGlobal.IsViolationSaved is true; mode 2 updates. For example the first penalty tap on
        /// a new form inserts, and a second tap after returning updates the same row through
        /// SelectedViolation.
        /// </summary>
        private async void FnViolationDtls()
        {
            try
            {
                if (AppGlobal.InitlPenaltyMode == 1)
                {
                    if (AppGlobal.IsViolationSaved)
                    {
                        DoUpdateViolation();
                        if (IsViolationImageExist && !string.IsNullOrEmpty(ViolationImage))
                        {
                            if (IsViolationImageUpdate)
                            {
                                DoUpdateAttachments(AppGlobal.SelectedViolation);
                            }
                            else
                            {
                                DoSaveAttachments(AppGlobal.SelectedViolation);
                            }
                        }
                        else if (!string.IsNullOrEmpty(ViolationImage))
                        {
                            DoSaveAttachments(AppGlobal.SelectedViolation);
                        }
                    }
                    else
                    {
                        // DoSaveViolation runs first because it puts the new row id into
                        // AppGlobal.SelectedViolation, which the photo step below attaches to.
                        DoSaveViolation();
                        if (IsViolationImageExist && !string.IsNullOrEmpty(ViolationImage))
                        {
                            if (IsViolationImageUpdate)
                            {
                                DoUpdateAttachments(AppGlobal.SelectedViolation);
                            }
                            else
                            {
                                DoSaveAttachments(AppGlobal.SelectedViolation);
                            }
                        }
                        else if (!string.IsNullOrEmpty(ViolationImage))
                        {
                            DoSaveAttachments(AppGlobal.SelectedViolation);
                        }
                    }
                }
                else
                {
                    DoUpdateViolation();
                    if (IsViolationImageExist && !string.IsNullOrEmpty(ViolationImage))
                    {
                        if (IsViolationImageUpdate)
                        {
                            DoUpdateAttachments(AppGlobal.SelectedViolation);
                        }
                        else
                        {
                            DoSaveAttachments(AppGlobal.SelectedViolation);
                        }
                    }
                    else if (!string.IsNullOrEmpty(ViolationImage))
                    {
                        DoSaveAttachments(AppGlobal.SelectedViolation);
                    }
                }

                // The penalty screen's static fields are set inside the dispatched action, just
                // before navigating, so it opens with this violation's inspection type locked.
                InvokeOnMainThread(() =>
                {
                    AddPenaltyViewModel.IsInspectionTypeDisabled = true;
                    AddPenaltyViewModel.IsInspectionTypeSelected = InspectionType;
                    AddPenaltyViewModel.IsInspectionTypeSelectedCode = InspectionTypeCode;
                    _navigationService.Navigate<AddPenaltyViewModel>();
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }

            // Reached after success and after a caught error alike, so the view's busy state ends
            // in both cases.
            NotifyUIToRefreshFinished();
        }

        /// <summary>
        /// Worker for the initial penalty in edit mode; it validates here because DoAddIniPenalty
        /// skips the check for edits.
        /// </summary>
        private async void AddIniPenaltyViolation()
        {
            try
            {
                Debug("DoAddIniPenalty method calling ");
                if (DoValidate() && DoValidateTimeExt() && DoSeverity())
                {

                    DoUpdateViolation();
                    if (IsViolationImageExist && !string.IsNullOrEmpty(ViolationImage))
                    {

                        if (IsViolationImageUpdate)
                        {
                            DoUpdateAttachments(AppGlobal.SelectedViolation);
                        }

                        else
                        {
                            DoSaveAttachments(AppGlobal.SelectedViolation);
                        }
                    }
                    else if (!string.IsNullOrEmpty(ViolationImage))
                    {
                        DoSaveAttachments(AppGlobal.SelectedViolation);
                    }

                    InvokeOnMainThread(() =>
                    {
                        AddPenaltyViewModel.IsInspectionTypeDisabled = true;
                        AddPenaltyViewModel.IsInspectionTypeSelected = InspectionType;
                        AddPenaltyViewModel.IsInspectionTypeSelectedCode = InspectionTypeCode;
                        _navigationService.Navigate<AddPenaltyViewModel>();
                    });
                }
                else
                {
                    PageNavagationAlert("Required entry missing!");
                }
                Debug("DoAddIniPenalty method calling is completed...");
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }

            NotifyUIToRefreshFinished();
        }

        public IMvxCommand cmdAddAdiPenaltyClicked
        {
            get { return new MvxCommand(DoAddAddtnlPenalty); }
        }

        /// <summary>
        /// Same flow as DoAddIniPenalty with IsInitialPenalty false, which marks an additional
        /// penalty. In edit mode evtViolationDataStart is raised before validation.
        /// </summary>
        private async void DoAddAddtnlPenalty()
        {
            AppGlobal.IsInspectionPenalty = false;
            AppGlobal.IsInitialPenalty = false;
            AppGlobal.IsFromPenalty = 1;
            try
            {
                if (AppGlobal.IsEditViolation == 1)
                {
                    NotifyUIToRefreshStart();

                    if (DoValidate() && DoValidateTimeExt() && DoSeverity())
                    {

                        BeginAsync(() =>
                        {
                            FnViolationDtls2();
                        });


                    }
                    else
                    {
                        PageNavagationAlert("Required entry missing!");

                    }



                }
                else
                {

                    if (DoValidate() && DoValidateTimeExt() && DoSeverity())
                    {

                        BeginAsync(() =>
                        {
                            FnViolationDtls3();
                        });
                    }
                    else
                    {
                        PageNavagationAlert("Required field missing ! \n Before proceeding to adding a penalty, Check the required field for Violation");

                    }
                }
            }

            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// New-violation worker for the additional penalty. AddtnlPenaltyMode 3 (none yet) inserts
        /// or updates as FnViolationDtls does for mode 1; mode 4 only calls DoUpdateViolation,
        /// which runs its own photo step.
        /// </summary>
        private async void FnViolationDtls3()
        {
            try
            {
                if (AppGlobal.AddtnlPenaltyMode == 3)
                {
                    if (AppGlobal.IsViolationSaved)
                    {
                        DoUpdateViolation();
                        if (IsViolationImageExist && !string.IsNullOrEmpty(ViolationImage))
                        {

                            if (IsViolationImageUpdate)
                            {
                                DoUpdateAttachments(AppGlobal.SelectedViolation);
                            }

                            else
                            {
                                DoSaveAttachments(AppGlobal.SelectedViolation);
                            }
                        }
                        else if (!string.IsNullOrEmpty(ViolationImage))
                        {
                            DoSaveAttachments(AppGlobal.SelectedViolation);
                        }
                    }
                    else
                    {
                        DoSaveViolation();
                        if (IsViolationImageExist && !string.IsNullOrEmpty(ViolationImage))
                        {

                            if (IsViolationImageUpdate)
                            {
                                DoUpdateAttachments(AppGlobal.SelectedViolation);
                            }

                            else
                            {
                                DoSaveAttachments(AppGlobal.SelectedViolation);
                            }
                        }
                        else if (!string.IsNullOrEmpty(ViolationImage))
                        {
                            DoSaveAttachments(AppGlobal.SelectedViolation);
                        }
                    }
                }
                else
                {
                    DoUpdateViolation();
                }

                InvokeOnMainThread(() =>
                {
                    AddPenaltyViewModel.IsInspectionTypeDisabled = true;
                    AddPenaltyViewModel.IsInspectionTypeSelected = InspectionType;
                    AddPenaltyViewModel.IsInspectionTypeSelectedCode = InspectionTypeCode;
                    _navigationService.Navigate<AddPenaltyViewModel>();
                });

            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }

            NotifyUIToRefreshFinished();
        }

        /// <summary>
        /// Edit-mode worker for the additional penalty; validation already ran in
        /// DoAddAddtnlPenalty.
        /// </summary>
        private async void FnViolationDtls2()
        {
            try
            {
                DoUpdateViolation();
                if (IsViolationImageExist && !string.IsNullOrEmpty(ViolationImage))
                {
                    if (IsViolationImageUpdate)
                    {
                        DoUpdateAttachments(AppGlobal.SelectedViolation);
                    }
                    else
                    {
                        DoSaveAttachments(AppGlobal.SelectedViolation);
                    }
                }
                else if (!string.IsNullOrEmpty(ViolationImage))
                {
                    DoSaveAttachments(AppGlobal.SelectedViolation);
                }

                InvokeOnMainThread(() =>
                {
                    AddPenaltyViewModel.IsInspectionTypeDisabled = true;
                    AddPenaltyViewModel.IsInspectionTypeSelected = InspectionType;
                    AddPenaltyViewModel.IsInspectionTypeSelectedCode = InspectionTypeCode;
                    _navigationService.Navigate<AddPenaltyViewModel>();
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }

            NotifyUIToRefreshFinished();
        }


        public IMvxCommand cmdSaveNRtnClicked
        {
            get { return new MvxCommand(DoSaveNReturn); }
        }
        /// <summary>
        /// Checks the severity custom-name rule first, then builds the record on the calling thread
        /// and picks a worker: editing goes to FnViolationDtls4, a violation already saved from the
        /// penalty path to FnViolationDtls5, and a new one to FnViolationDtls6.
        /// </summary>
        private async void DoSaveNReturn()
        {
            if (DoValidateSeverityCustomNames())
            {
                try
                {
                    // For a new form the record's ViolationID comes from
                    // AppGlobal.SelectedViolation, which holds the inserted id once the penalty
                    // path saved it; FnViolationDtls5 relies on that id.
                    objInsVioltn = CreateViolationObj();
                    if (objInsVioltn != null)
                    {
                        // FnViolationDtls4 and FnViolationDtls5 use this instance and set the
                        // field to null when they finish; FnViolationDtls6 creates its own.
                        objInsVioltnBL = new RemoteInspection.BL.InsViolationBL();
                        try
                        {
                            if (AppGlobal.IsEditViolation == 1)
                            {
                                try
                                {

                                    BeginAsync(() =>
                                    {
                                        FnViolationDtls4();
                                    });
                                }
                                catch (Exception ex)
                                {
                                    PageNavagationAlert(ex.Message);

                                }
                            }
                            else if (AppGlobal.IsViolationSaved)
                            {
                                // A violation saved by the penalty path is validated here without
                                // the imminent-hazard check.
                                if (DoValidate() && DoValidateTimeExt() && DoSeverity())
                                {
                                    BeginAsync(() =>
                                    {
                                        FnViolationDtls5();
                                    });

                                }
                                else
                                {
                                    PageNavagationAlert("Required entry missing!");
                                }
                            }
                            else
                            {
                                try
                                {

                                    // A new violation also needs a deadline when it is an imminent
                                    // hazard.
                                    if (DoValidate() && DoValidateTimeExt() && DoSeverity() && DoValidateImminent())
                                    {
                                        BeginAsync(() =>
                                        {
                                            FnViolationDtls6();
                                        });

                                    }
                                    else
                                    {
                                        PageNavagationAlert("Required entry missing!");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    PageNavagationAlert(ex.Message);
                                }
                            }
                            // Cleared right after scheduling; the workers take ids from
                            // objInsVioltn, EditobjInsVioltn or the insert result rather than from
                            // this global.
                            AppGlobal.SelectedViolation = 0;
                        }
                        catch (Exception ex)
                        {
                            PageNavagationAlert(ex.Message);
                        }
                    }
                }
                catch (Exception ex)
                {

                    PageNavagationAlert(ex.Message);
                }
            }
            else
            {
                PageNavagationAlert("Required entry missing!");

            }
        }

        /// <summary>
        /// Inserts a new violation and its photo, raises evtAlertDataSaved and returns to the
        /// inspection screen. With AppGlobal.DBVersion the insert is followed by
        /// UpdateViolationTempSeqNo; otherwise InsertDeviceViolations16 is used alone.
        /// </summary>
        private async void FnViolationDtls6()
        {

            NotifyUIToRefreshStart();

            // Local instance; it hides the field of the same name inside this method.
            RemoteInspection.BL.InsViolationBL objInsVioltnBL = new RemoteInspection.BL.InsViolationBL();
            try
            {
                long insertid;
                if (AppGlobal.DBVersion == true)
                {
                    insertid = objInsVioltnBL.InsertDeviceViolations(objInsVioltn);
                    objInsVioltnBL.UpdateViolationTempSeqNo(objInsVioltn);
                }

                else
                {
                    insertid = objInsVioltnBL.InsertDeviceViolations16(objInsVioltn);
                }

                // insertid, the new row's id, is the reference the photo is stored against.
                if (IsViolationImageExist && !string.IsNullOrEmpty(ViolationImage))
                {

                    objZENDATROImageStore = new ZENDATRO.Phoenix.Object.Inspection.ZENDATROImageStore();
                    // objZENDATROImageStoreBL is only assigned by the attachment helpers, so on a
                    // first save in this instance it can still be null here; the result of this
                    // call is not used below.
                    objZENDATROImageStore = objZENDATROImageStoreBL.DoGetViolationImage(insertid);
                    if (IsViolationImageUpdate)
                    {
                        DoUpdateAttachments(insertid);
                    }

                    else
                    {
                        DoSaveAttachments(insertid);
                    }
                }
                else if (!string.IsNullOrEmpty(ViolationImage))
                {
                    DoSaveAttachments(insertid);
                }

                AlertUI();

                InvokeOnMainThread(() =>
                {
                    _navigationService.Navigate<PerformInspectionsViewModel>();
                });

            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsVioltnBL = null;
            }
            NotifyUIToRefreshFinished();
        }

        /// <summary>
        /// Updates a violation that the penalty path already inserted. IsEditViolation is set to 0
        /// first; the stored row is re-read so its ViolSeqNo, SeqNo, InsDueID and IsManual replace
        /// the values CreateViolationObj derived, and only then is the update written.
        /// </summary>
        private async void FnViolationDtls5()
        {
            NotifyUIToRefreshStart();


            try
            {
                AppGlobal.IsEditViolation = 0;

                objInsVioltnFromPenalty = objInsVioltnBL.Select(objInsVioltn.ViolationID);
                objInsVioltn.ViolSeqNo = objInsVioltnFromPenalty.ViolSeqNo;
                objInsVioltn.SeqNo = objInsVioltnFromPenalty.SeqNo;
                objInsVioltn.InsDueID = objInsVioltnFromPenalty.InsDueID;
                objInsVioltn.IsManual = objInsVioltnFromPenalty.IsManual;
                objInsVioltnBL.Update(objInsVioltn);

                if (IsViolationImageExist && !string.IsNullOrEmpty(ViolationImage))
                {


                    if (IsViolationImageUpdate)
                    {
                        DoUpdateAttachments(objInsVioltn.ViolationID);
                    }

                    else
                    {
                        DoSaveAttachments(objInsVioltn.ViolationID);
                    }
                }
                else if (!string.IsNullOrEmpty(ViolationImage))
                {
                    DoSaveAttachments(objInsVioltn.ViolationID);
                }

                AlertUI();

                InvokeOnMainThread(() =>
                {

                    _navigationService.Navigate<PerformInspectionsViewModel>();
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsVioltnBL = null;

            }
            NotifyUIToRefreshFinished();
        }


        /// <summary>
        /// Saves an edited record. After CreateViolationObj in DoSaveNReturn, IsDeviceDB is 2 for
        /// records not marked 1 when loaded; those skip DoValidate and DoValidateImminent. Records
        /// marked 1 need every check and are written with Update.
        /// </summary>
        private async void FnViolationDtls4()
        {

            NotifyUIToRefreshStart();

            try
            {

                if (EditobjInsVioltn.IsDeviceDB == 2)
                {
                    if (DoValidateTimeExt() && DoSeverity())
                    {
                        // IsAbated 0 or 5 use the plain Update; any other status goes through
                        // UpdateSystemViolation.
                        if (EditobjInsVioltn.IsAbated == 0 || EditobjInsVioltn.IsAbated == 5)
                        {
                            objInsVioltnBL.Update(EditobjInsVioltn);
                        }

                        else
                        {
                            objInsVioltnBL.UpdateSystemViolation(EditobjInsVioltn);
                        }
                        if (IsViolationImageExist && !string.IsNullOrEmpty(ViolationImage))
                        {

                            if (IsViolationImageUpdate)
                            {
                                DoUpdateAttachments(objInsVioltn.ViolationID);
                            }

                            else
                            {
                                DoSaveAttachments(objInsVioltn.ViolationID);
                            }
                        }
                        else if (!string.IsNullOrEmpty(ViolationImage))
                        {
                            DoSaveAttachments(objInsVioltn.ViolationID);
                        }
                        AlertUI();

                        InvokeOnMainThread(() =>
                        {
                            // Reset inside the dispatched action, so only a completed save leaves
                            // edit mode.
                            AppGlobal.IsEditViolation = 0;
                            _navigationService.Navigate<PerformInspectionsViewModel>();
                        });
                    }
                    else
                    {
                        PageNavagationAlert("Required entry missing!");
                    }
                }
                else
                {
                    // Records marked 1 must pass every check, including the imminent-hazard
                    // deadline.
                    if (DoValidate() && DoValidateTimeExt() && DoSeverity() && DoValidateImminent())
                    {
                        objInsVioltnBL.Update(EditobjInsVioltn);
                        if (IsViolationImageExist && !string.IsNullOrEmpty(ViolationImage))
                        {

                            if (IsViolationImageUpdate)
                            {
                                DoUpdateAttachments(EditobjInsVioltn.ViolationID);
                            }

                            else
                            {
                                DoSaveAttachments(EditobjInsVioltn.ViolationID);
                            }
                        }
                        else if (!string.IsNullOrEmpty(ViolationImage))
                        {
                            DoSaveAttachments(EditobjInsVioltn.ViolationID);
                        }
                        AlertUI();
                        InvokeOnMainThread(() =>
                        {
                            AppGlobal.IsEditViolation = 0;
                            _navigationService.Navigate<PerformInspectionsViewModel>();
                        });
                    }
                    else
                    {
                        PageNavagationAlert("Required entry missing!");
                    }
                }

            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsVioltnBL = null;

            }
            NotifyUIToRefreshFinished();
        }


        /// <summary>
        /// For example with usage 'M' and an empty SeverityCode it returns false and Save and
        /// Return shows "Required entry missing!"; any other usage passes.
        /// </summary>
        private bool DoValidateSeverityCustomNames()
        {
            try
            {
                if (lblSeverityFieldUsage == 'M')
                {
                    if (string.IsNullOrEmpty(SeverityCode))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Applies when AppGlobal.SeverityType, trimmed and upper-cased, is "M", so " m " also
        /// counts. Then a non-blank SeverityCode is needed unless Status is 6, for which
        /// CreateViolationObj fills severity "09". Any other type passes.
        /// </summary>
        private bool DoSeverity()
        {
            if (AppGlobal.SeverityType.ToUpper().Trim() == "M")
            {
                // && binds tighter than ||, so the test reads as (code non-blank) or (Status is
                // 6).
                if (!string.IsNullOrEmpty(SeverityCode) && !string.IsNullOrWhiteSpace(SeverityCode) ||
                    Status == 6)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        #region function DoValidateTimeExt()
        /// <summary>
        /// With IsTimeExt 1 only the presence of TimeExtDttm is checked; any other value, including
        /// short.MinValue from a record without the flag, passes.
        /// </summary>
        public bool DoValidateTimeExt()
        {
            if (IsTimeExt == 1)
            {
                if (!string.IsNullOrEmpty(TimeExtDttm))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        #endregion


        /// <summary>
        /// In edit mode a record whose IsDeviceDB is not 1 passes only when IsAbated is 1 or the
        /// save comes from a penalty command. Otherwise the form needs a non-blank NatureOrAction,
        /// or both a non-blank ViolationCode and InspectionTypeCode; for example action "", code
        /// "F-101" and type "" fails.
        /// </summary>
        public bool DoValidate()
        {
            if (AppGlobal.IsEditViolation == 1 && EditobjInsVioltn.IsDeviceDB != 1)
            {
                if (EditobjInsVioltn.IsAbated == 1)
                {
                    return true;
                }
                else if (AppGlobal.IsFromPenalty == 1)
                    return true;
                else
                {
                    return false;
                }

            }
            else
            {
                if (!string.IsNullOrEmpty(NatureOrAction) && !string.IsNullOrWhiteSpace(NatureOrAction) ||
                    (!string.IsNullOrEmpty(ViolationCode) && !string.IsNullOrWhiteSpace(ViolationCode) && !string.IsNullOrEmpty(InspectionTypeCode) && !string.IsNullOrWhiteSpace(InspectionTypeCode)))
                {

                    return true;
                }
                else
                {

                    return false;
                }
            }
        }

        /// <summary>
        /// Only an imminent hazard needs a deadline; DateTime.MinValue marks it as unset.
        /// </summary>
        private bool DoValidateImminent()
        {
            if (IsImminentHazard == 1)
            {
                if (IHDeadLineDate != DateTime.MinValue)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Sets both penalty modes and labels from whether the amounts are filled: initial 2 with
        /// an amount, 1 without; additional 4 with one, 3 without. For example InitialPenaltyAmt
        /// "150.00" and an empty additional amount give modes 2 and 3 and labels "Edit Penalty" and
        /// "Add Penalty". The penalty workers read these modes to choose insert or update.
        /// </summary>
        public void DoLoadPenltyBtnTxt()
        {
            try
            {
                if (!string.IsNullOrEmpty(InitialPenaltyAmt) && !string.IsNullOrWhiteSpace(InitialPenaltyAmt))
                {
                    AppGlobal.InitlPenaltyMode = 2;
                    BtnInitlPenaltyText = "Edit Penalty";
                }
                else
                {
                    AppGlobal.InitlPenaltyMode = 1;
                    BtnInitlPenaltyText = "Add Penalty";
                }
                if (!string.IsNullOrEmpty((AdditionalPnltyAmt)) && !string.IsNullOrWhiteSpace((AdditionalPnltyAmt)))
                {
                    AppGlobal.AddtnlPenaltyMode = 4;
                    BtnAddPenaltyText = "Edit Penalty";
                }
                else
                {
                    AppGlobal.AddtnlPenaltyMode = 3;
                    BtnAddPenaltyText = "Add Penalty";
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        
        public IMvxCommand cmdSaveNDuplicateClicked
        {
            get { return new MvxCommand(DoSaveNDuplicate); }
        }
        /// <summary>
        /// Saves the violation and keeps the screen open for the next one. A form that is neither
        /// edited nor already saved is inserted by FnViolationDtls7; otherwise FnViolationDtls8
        /// updates it. Only DoValidate and DoValidateTimeExt are checked here.
        /// </summary>
        private async void DoSaveNDuplicate()
        {
            try
            {
                // Built before the branch, so the update path carries ViolationID from
                // SelectedViolation or from the edited record.
                objInsVioltn = CreateViolationObj();
                objInsVioltnBL = new RemoteInspection.BL.InsViolationBL();
                if (AppGlobal.IsEditViolation != 1 && !AppGlobal.IsViolationSaved)
                {
                    try
                    {
                        if (DoValidate() && DoValidateTimeExt())
                        {
                            BeginAsync(() =>
                            {
                                FnViolationDtls7();
                            });
                        }
                        else
                        {
                            PageNavagationAlert("Required entries missing !");
                        }
                    }
                    catch (Exception ex)
                    {
                        PageNavagationAlert(ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        if (DoValidate() && DoValidateTimeExt())
                        {
                            BeginAsync(() =>
                            {
                                FnViolationDtls8();
                            });
                        }
                        else
                        {
                            PageNavagationAlert("Required entries missing !");
                        }
                    }
                    catch (Exception ex)
                    {
                        PageNavagationAlert(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Writes the update and then resets per-violation state: the photo, the saved flag, the
        /// penalty amounts and edit mode. The other form fields stay as they are, so the next
        /// violation starts as a copy.
        /// </summary>
        private async void FnViolationDtls8()
        {
            try
            {
                objInsVioltnBL = new RemoteInspection.BL.InsViolationBL();
                try
                {
                    objInsVioltnBL.Update(objInsVioltn);
                    if (IsViolationImageExist && !string.IsNullOrEmpty(ViolationImage))
                    {

                        if (IsViolationImageUpdate)
                        {
                            DoUpdateAttachments(objInsVioltn.ViolationID);
                            ViolationImage = string.Empty;
                        }

                        else
                        {
                            DoSaveAttachments(objInsVioltn.ViolationID);
                            ViolationImage = string.Empty;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(ViolationImage))
                        {
                            DoSaveAttachments(objInsVioltn.ViolationID);
                        }
                        ViolationImage = string.Empty;
                    }

                    // The amounts are cleared before DoLoadPenltyBtnTxt, which then sets modes 1
                    // and 3 and "Add Penalty" labels for the next violation.
                    AppGlobal.IsViolationSaved = false;
                    InitialPenaltyAmt = null;
                    AdditionalPnltyAmt = null;
                    Location = null;
                    DoLoadPenltyBtnTxt();
                    AppGlobal.IsEditViolation = 0;
                    AlertUI();
                    NotifyViolationImageClear();
                }
                catch (Exception ex)
                {
                    PageNavagationAlert(ex.Message);
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }



        /// <summary>
        /// Insert counterpart of FnViolationDtls8, with the same reset afterwards.
        /// </summary>
        private async void FnViolationDtls7()
        {
            try
            {
                objInsVioltnBL = new RemoteInspection.BL.InsViolationBL();
                try
                {
                    NotifyUIToRefreshStart();

                    long insertid;
                    // The two DBVersion tests make the same choice: the versioned insert followed
                    // by UpdateViolationTempSeqNo, or InsertDeviceViolations16 alone.
                    if (AppGlobal.DBVersion == true)
                    {
                        insertid = objInsVioltnBL.InsertDeviceViolations(objInsVioltn);
                    }
                    else
                    {
                        insertid = objInsVioltnBL.InsertDeviceViolations16(objInsVioltn);
                    }
                    if (AppGlobal.DBVersion == true)
                    {
                        objInsVioltnBL.UpdateViolationTempSeqNo(objInsVioltn);
                    }

                    if (IsViolationImageExist && !string.IsNullOrEmpty(ViolationImage))
                    {
                        if (IsViolationImageUpdate)
                        {
                            DoUpdateAttachments(insertid);
                        }
                        else
                        {
                            DoSaveAttachments(insertid);
                        }
                        ViolationImage = string.Empty;
                    }
                    else if (!string.IsNullOrEmpty(ViolationImage))
                    {
                        DoSaveAttachments(insertid);
                        ViolationImage = string.Empty;
                    }

                    AppGlobal.IsViolationSaved = false;
                    InitialPenaltyAmt = null;
                    AdditionalPnltyAmt = null;
                    Location = null;
                    DoLoadPenltyBtnTxt();
                    AlertUI();
                    NotifyViolationImageClear();
                }
                catch (Exception ex)
                {
                    PageNavagationAlert(ex.Message);
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }

            NotifyUIToRefreshFinished();
        }
        #region Alert Data Saved Method
        /// <summary>
        /// Announces a completed save through evtAlertDataSaved on the main thread.
        /// </summary>
        private void AlertUI()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtAlertDataSaved != null)
                    {
                        evtAlertDataSaved();
                    }
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        #endregion

        public IMvxCommand cmdBack
        {
            get { return new MvxCommand(Back); }
        }

        /// <summary>
        /// Leaves edit mode before navigating; unlike DoCancel it leaves AppGlobal.IsFromPenalty as
        /// it is.
        /// </summary>
        private void Back()
        {
            try
            {
                AppGlobal.IsEditViolation = 0;
                _navigationService.Navigate<PerformInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }


        /// <summary>
        /// Builds the record to store from the form. Editing a record whose IsDeviceDB is 1 copies
        /// every form field into EditobjInsVioltn; editing any other record copies status, dates,
        /// penalties, description, print and recurring flags, severity and imminent flags, and
        /// marks it 2. A new form gets a fresh record and, with AppGlobal.DBVersion, a due id. In
        /// edit mode the returned object is EditobjInsVioltn itself, changed in place.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsViolation CreateViolationObj()
        {
            try
            {
                if (AppGlobal.IsEditViolation == 1)
                {
                    if (EditobjInsVioltn.IsDeviceDB == 1)
                    {
                        EditobjInsVioltn.FloorID = Convert.ToInt64(FloorID);
                        EditobjInsVioltn.FloorDescr = Convert.ToString(Floor);
                        if (!string.IsNullOrEmpty(FloorID) && FloorID != "0")
                        {

                            EditobjInsVioltn.Floor = Convert.ToString(FloorCode);
                        }
                        else
                        {

                            EditobjInsVioltn.Floor = Floor;
                        }
                        EditobjInsVioltn.ViolLocation = LocationCode;
                        EditobjInsVioltn.ViolLocationDescr = Location;
                        EditobjInsVioltn.CategoryDescr = CategoryDesc;
                        EditobjInsVioltn.Category = CategoryCode;
                        EditobjInsVioltn.ActionID = Convert.ToInt64(NatureOrActionID);
                        EditobjInsVioltn.ViolCodeID = Convert.ToInt64(ViolationCodeID);
                        EditobjInsVioltn.ViolCode = ViolationCode;
                        EditobjInsVioltn.ViolCodeDescr = ViolCodeDesc;
                        EditobjInsVioltn.ViolDescr = ViolationDesc;
                        EditobjInsVioltn.ActionPrint = NatureOrAction;
                        EditobjInsVioltn.IsPrintViolDescr = IncludeToPrint;
                        EditobjInsVioltn.IsRecurring = Isrecurring;
                        EditobjInsVioltn.IsAbated = (Status == 5) ? (short)(5) : (Status); 
                        // A record counts as inspected only when Status is 1.
                        EditobjInsVioltn.IsInspected = (short)(Status == 1 ? 1 : 0);
                        EditobjInsVioltn.IsTimeExt = IsTimeExt;

                        // An explicit code wins; with none, Status 6 fills "09" and "Recommended";
                        // otherwise the record's severity is left as it was.
                        if (!string.IsNullOrEmpty(SeverityCode))
                        {
                            EditobjInsVioltn.SeverityCode = SeverityCode;
                            EditobjInsVioltn.SeverityDesc = SeverityDesc;
                        }
                        else if (Status == 6)
                        {
                            EditobjInsVioltn.SeverityCode = "09";
                            EditobjInsVioltn.SeverityDesc = "Recommended";
                        }

                        if (Status == 1)
                        {
                            // Status 1 forces the abate date to the inspection start date.
                            // AbateDate must be set before it is read further down so that the
                            // override reaches the record.
                            AbateDate = AppGlobal.InsStartDttm.ToString("MM-dd-yyyy");
                            ViolAbateDate = AppGlobal.InsStartDttm;
                        }
                        // Parsed exactly, for example "07-15-25" gives 15 Jul 2025; any other form
                        // throws and ends in the outer catch.
                        if (!string.IsNullOrEmpty(TimeExtDttm))
                        {
                            EditobjInsVioltn.TimeExtDttm = DateTime.ParseExact(TimeExtDttm, "MM-dd-yy", CultureInfo.InvariantCulture);
                        }

                        // An empty or unparsable AbateDate throws FormatException; the outer catch
                        // then returns a partly filled object. A null AbateDate yields
                        // DateTime.MinValue instead.
                        EditobjInsVioltn.AbateDttm = ReadAbateDate(AbateDate);
                        EditobjInsVioltn.InsType = InspectionTypeCode;
                        EditobjInsVioltn.Custom2 = InspectionType;
                        EditobjInsVioltn.IsDeviceDB = (short)1;

                        // Shares the category description through AppGlobal.PenaltyForViolation.
                        AppGlobal.PenaltyForViolation = CategoryDesc;

                        objInsVioltn = EditobjInsVioltn;

                        // Without an imminent hazard every imminent field is cleared, so an
                        // unticked hazard does not keep an old deadline.
                        if (IsImminentHazard == 1)
                        {
                            EditobjInsVioltn.IsImminentHazard = IsImminentHazard;
                            EditobjInsVioltn.IsPremRemoved = IsPremRemoved;
                            EditobjInsVioltn.IsPremVacated = IsPremVacated;
                            EditobjInsVioltn.IsPremClosed = IsPremClosed;
                            EditobjInsVioltn.IHRemoved = IHRemoved;
                            EditobjInsVioltn.IHDeadLineDate = IHDeadLineDate;
                            EditobjInsVioltn.IHDeadLineTime = IHDeadLineTime;
                        }
                        else
                        {
                            EditobjInsVioltn.IsImminentHazard = 0;
                            EditobjInsVioltn.IsPremRemoved = 0;
                            EditobjInsVioltn.IsPremVacated = 0;
                            EditobjInsVioltn.IsPremClosed = 0;
                            EditobjInsVioltn.IHRemoved = null;
                            EditobjInsVioltn.IHDeadLineDate = DateTime.MinValue;
                            EditobjInsVioltn.IHDeadLineTime = null;
                        }
                    }

                    else
                    {
                        // Records not marked 1: only the fields below change; floor, location,
                        // category, codes and type stay as stored.
                        EditobjInsVioltn.IsAbated = Status;
                        EditobjInsVioltn.IsInspected = (short)(Status == 1 ? 1 : 0);
                        if (Status == 1)
                        {
                            AbateDate = AppGlobal.InsStartDttm.ToString("MM-dd-yyyy");
                            ViolAbateDate = AppGlobal.InsStartDttm;
                        }
                        EditobjInsVioltn.IsTimeExt = IsTimeExt;

                        EditobjInsVioltn.AbateDttm = ReadAbateDate(AbateDate);

                        if (!string.IsNullOrEmpty(TimeExtDttm))
                        {
                            EditobjInsVioltn.TimeExtDttm = DateTime.ParseExact(TimeExtDttm, "MM-dd-yy", CultureInfo.InvariantCulture);
                        }

                        // Convert.ToDecimal gives 0 for a null amount.
                        EditobjInsVioltn.PenaltyAmt = Convert.ToDecimal(InitialPenaltyAmt);

                        EditobjInsVioltn.AddPenaltyAmt = Convert.ToDecimal(AdditionalPnltyAmt);
                        EditobjInsVioltn.InsPFID = AppGlobal.objCurLogOn.PFID;
                        EditobjInsVioltn.IsInspected = (short)(Status == 1 ? 1 : 0);
                        // Marks the record 2; FnViolationDtls4, DoValidate and DoUpdateViolation
                        // read this marker afterwards.
                        EditobjInsVioltn.IsDeviceDB = (short)2;
                        EditobjInsVioltn.CheckListID = AppGlobal.CurrentChecklistID;
                        EditobjInsVioltn.ViolDescr = ViolationDesc;
                        EditobjInsVioltn.IsPrintViolDescr = IncludeToPrint;
                        EditobjInsVioltn.IsRecurring = Isrecurring;

                        AppGlobal.PenaltyForViolation = CategoryDesc;

                        objInsVioltn = EditobjInsVioltn;


                        if (!string.IsNullOrEmpty(SeverityCode))
                        {
                            objInsVioltn.SeverityCode = SeverityCode;
                            objInsVioltn.SeverityDesc = SeverityDesc;
                        }
                        else if (Status == 6)
                        {
                            objInsVioltn.SeverityCode = "09";
                            objInsVioltn.SeverityDesc = "Recommended";
                        }


                        if (IsImminentHazard == 1)
                        {
                            EditobjInsVioltn.IsImminentHazard = IsImminentHazard;
                            EditobjInsVioltn.IsPremRemoved = IsPremRemoved;
                            EditobjInsVioltn.IsPremVacated = IsPremVacated;
                            EditobjInsVioltn.IsPremClosed = IsPremClosed;
                            EditobjInsVioltn.IHRemoved = IHRemoved;
                            EditobjInsVioltn.IHDeadLineDate = IHDeadLineDate;
                            EditobjInsVioltn.IHDeadLineTime = IHDeadLineTime;
                        }
                        else
                        {
                            EditobjInsVioltn.IsImminentHazard = 0;
                            EditobjInsVioltn.IsPremRemoved = 0;
                            EditobjInsVioltn.IsPremVacated = 0;
                            EditobjInsVioltn.IsPremClosed = 0;
                        }

                    }
                }
                else
                {
                    // New violation: a fresh record on each call, filled from the form and
                    // AppGlobal.
                    objInsVioltn = new ZENDATRO.Phoenix.Object.Inspection.InsViolation();

                    // 0 after Save and Return cleared it, or the id DoSaveViolation stored when
                    // the penalty path inserted this form.
                    objInsVioltn.ViolationID = AppGlobal.SelectedViolation;
                    objInsVioltn.RegID = AppGlobal.SelectedRegistration;
                    objInsVioltn.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    // Convert.ToInt64 gives 0 for null and long.MinValue for the marker text the
                    // loaders write.
                    objInsVioltn.FloorID = Convert.ToInt64(FloorID);
                    if (!string.IsNullOrEmpty(FloorID) && FloorID != "0")
                    {

                        objInsVioltn.Floor = Convert.ToString(FloorCode);
                    }
                    else
                    {

                        objInsVioltn.Floor = Floor;
                    }
                    objInsVioltn.Floor = Floor;
                    objInsVioltn.FloorDescr = Floor;
                    objInsVioltn.ViolLocation = LocationCode;
                    objInsVioltn.ViolLocationDescr = Location;
                    // The location description goes to both ViolLocationDescr and Custom1; the
                    // loaders read Custom1 back when a location code is present.
                    objInsVioltn.Custom1 = Location;
                    objInsVioltn.CategoryDescr = CategoryDesc;
                    AppGlobal.PenaltyForViolation = CategoryDesc;
                    objInsVioltn.Category = CategoryCode;
                    objInsVioltn.ActionID = Convert.ToInt64(NatureOrActionID);
                    objInsVioltn.ViolCodeID = Convert.ToInt64(ViolationCodeID);
                    objInsVioltn.ViolCode = ViolationCode;
                    objInsVioltn.ViolCodeDescr = ViolCodeDesc;
                    objInsVioltn.ViolDescr = ViolationDesc;
                    objInsVioltn.ActionPrint = NatureOrAction;
                    objInsVioltn.IsPrintViolDescr = IncludeToPrint;
                    objInsVioltn.IsRecurring = Isrecurring;
                    // A record without a sequence number takes AppGlobal.TempViolSecno, which
                    // DoSaveViolation updates after each versioned insert.
                    if (objInsVioltn.ViolSeqNo == 0)
                    {
                        objInsVioltn.ViolSeqNo = AppGlobal.TempViolSecno;
                    }
                    // A non-null type code is used as is, even when empty; with null, a manual
                    // inspection falls back to the manual type, and otherwise the type stays null.
                    if (InspectionTypeCode != null)
                    {
                        objInsVioltn.InsType = InspectionTypeCode;
                        objInsVioltn.Custom2 = InspectionType;
                    }
                    else if (AppGlobal.IsMannualInspection == 1)
                    {
                        objInsVioltn.InsType = AppGlobal.ManualInspectionType;
                        objInsVioltn.Custom2 = AppGlobal.ManualInspectionDesc;
                    }
                    else
                    {
                        objInsVioltn.InsType = InspectionTypeCode;
                        objInsVioltn.Custom2 = InspectionType;
                    }
                    // With AppGlobal.DBVersion the record also gets InsDueID and IsManual. The
                    // chosen mode is left in the global AppGlobal.InspectionType: -1 for manual,
                    // or 11, -2 or -5 from the due list.
                    if (AppGlobal.DBVersion == true)
                    {
                        try
                        {
                            objInsVioltnBL = new RemoteInspection.BL.InsViolationBL();
                            // Two manual cases get InsDueID -1 and IsManual 1: no selected type
                            // while a manual type exists, or a selected type equal to the manual
                            // one.
                            if (string.IsNullOrEmpty(InspectionTypeCode) && !string.IsNullOrEmpty(AppGlobal.ManualInspectionType))
                            {
                                AppGlobal.InspectionType = -1;
                                objInsVioltn.InsDueID = AppGlobal.InspectionType;
                                objInsVioltn.IsManual = 1;
                            }
                            else if (!string.IsNullOrEmpty(InspectionTypeCode) && (InspectionTypeCode == AppGlobal.ManualInspectionType))
                            {
                                AppGlobal.InspectionType = -1;
                                objInsVioltn.InsDueID = AppGlobal.InspectionType;
                                objInsVioltn.IsManual = 1;
                            }
                            else
                            {
                                // The last matching due decides the mode, because each pass
                                // overwrites AppGlobal.InspectionType.
                                for (int i = 0; i < AppGlobal.CurrentDueList.Count; i++)
                                {
                                    // Dues of type "11" set mode 11 when their system type is also
                                    // "11" and -2 otherwise, taking the sequence type from the
                                    // selected code or, if still empty, the due's system type.
                                    // Other dues of type "10" or of a type in
                                    // AppGlobal.UserInsTypes set -5 and remember their type. For
                                    // example dues {"10"} then {"11", system "25"} with no
                                    // selected code end in mode -2 with sequence type "25" and
                                    // "10" remembered.
                                    if (AppGlobal.CurrentDueList[i].InsType == "11")
                                    {
                                        if (AppGlobal.CurrentDueList[i].InsType == "11" && AppGlobal.CurrentDueList[i].InsSysType == "11")
                                        {
                                            AppGlobal.InspectionType = 11;
                                        }
                                        else if (AppGlobal.CurrentDueList[i].InsType == "11")
                                        {
                                            AppGlobal.InspectionType = -2;
                                            if (!string.IsNullOrEmpty(InspectionTypeCode))
                                            {
                                                InspectionViolSeqTypeCode = InspectionTypeCode;
                                            }
                                            else if (string.IsNullOrEmpty(InspectionViolSeqTypeCode))
                                            {
                                                InspectionViolSeqTypeCode = AppGlobal.CurrentDueList[i].InsSysType;
                                            }
                                        }
                                        else
                                        {
                                            AppGlobal.InspectionType = -2;
                                            if (!string.IsNullOrEmpty(InspectionTypeCode))
                                            {
                                                InspectionViolSeqTypeCode = InspectionTypeCode;
                                            }
                                            else if (string.IsNullOrEmpty(InspectionViolSeqTypeCode))
                                            {
                                                InspectionViolSeqTypeCode = AppGlobal.CurrentDueList[i].InsSysType;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (AppGlobal.CurrentDueList[i].InsType == "10" || AppGlobal.UserInsTypes.Contains(AppGlobal.CurrentDueList[i].InsType))
                                        {
                                            InspectionTypeCodeOriginalDue = AppGlobal.CurrentDueList[i].InsType;
                                            AppGlobal.InspectionType = -5;
                                        }
                                    }
                                }

                                // Mode 11: every returned item overwrites InsDueID, so the last
                                // one's id is kept.
                                if (AppGlobal.InspectionType == 11)
                                {
                                    objInsViolationSeqList = new ZENDATRO.Phoenix.Object.Inspection.InsViolationList();
                                    objInsViolationSeqList = objInsVioltnBL.GetReinspectionDueID(AppGlobal.SelectedRegistrationData.JurisID, AppGlobal.SelectedRegistration);
                                    if (objInsViolationSeqList != null)
                                    {
                                        for (int i = 0; i < objInsViolationSeqList.Count; i++)
                                        {
                                            objInsVioltn.InsDueID = objInsViolationSeqList[i].InsDueID;
                                            objInsVioltn.IsManual = 0;
                                        }
                                    }
                                }

                                else if (AppGlobal.InspectionType == -2)
                                {
                                    // The remembered due type outranks the sequence type found in
                                    // the loop; in the example above "10" replaces "25".
                                    if (!string.IsNullOrEmpty(InspectionTypeCode))
                                    {
                                        InspectionViolSeqTypeCode = InspectionTypeCode;
                                    }
                                    else if (!string.IsNullOrEmpty(InspectionTypeCodeOriginalDue))
                                    {
                                        InspectionViolSeqTypeCode = InspectionTypeCodeOriginalDue;
                                    }
                                    else
                                    {
                                        InspectionViolSeqTypeCode = InspectionViolSeqTypeCode;
                                    }

                                    try
                                    {
                                        // A code in the manual-type list gets no due (InsDueID -1);
                                        // any other code takes the latest due of its type.
                                        if (AppGlobal.ManualInsTypesList != null && AppGlobal.ManualInsTypesList.Contains(InspectionViolSeqTypeCode))
                                        {
                                            objInsVioltn.IsManual = 1;
                                            objInsVioltn.InsDueID = -1;
                                        }
                                        else
                                        {
                                            objInsViolationSeqList = new ZENDATRO.Phoenix.Object.Inspection.InsViolationList();
                                            objInsViolationSeqList = objInsVioltnBL.GetLatestDueID(AppGlobal.SelectedRegistrationData.JurisID, AppGlobal.SelectedRegistration, InspectionViolSeqTypeCode);
                                            // Each entry with a real id (neither long.MinValue nor
                                            // -1) sets it with IsManual 0; an entry of -1 sets a
                                            // manual due; long.MinValue entries are skipped. The
                                            // last qualifying entry wins.
                                            if (objInsViolationSeqList != null)
                                            {
                                                for (int i = 0; i < objInsViolationSeqList.Count; i++)
                                                {
                                                    if (objInsViolationSeqList[i].InsDueID != Int64.MinValue && objInsViolationSeqList[i].InsDueID != -1)
                                                    {
                                                        objInsVioltn.InsDueID = objInsViolationSeqList[i].InsDueID;
                                                        objInsVioltn.IsManual = 0;
                                                    }
                                                    else if (objInsViolationSeqList[i].InsDueID == -1)
                                                    {
                                                        objInsVioltn.InsDueID = objInsViolationSeqList[i].InsDueID;
                                                        objInsVioltn.IsManual = 1;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }

                                else if (AppGlobal.InspectionType == -5)
                                {
                                    // Mode -5 picks the sequence type the same way as mode -2.
                                    if (!string.IsNullOrEmpty(InspectionTypeCode))
                                    {
                                        InspectionViolSeqTypeCode = InspectionTypeCode;
                                    }
                                    else if (!string.IsNullOrEmpty(InspectionTypeCodeOriginalDue))
                                    {
                                        InspectionViolSeqTypeCode = InspectionTypeCodeOriginalDue;
                                    }
                                    else
                                    {
                                        InspectionViolSeqTypeCode = InspectionViolSeqTypeCode;
                                    }

                                    try
                                    {
                                        // Takes the first due whose type matches the sequence
                                        // type. If none matches and InsDueID is still 0 or below,
                                        // the first due in the list is used; for example dues
                                        // ("12", id 40) and ("10", id 41) give 41 for "10", and 40
                                        // for "99" when InsDueID was still unset.
                                        for (int i = 0; i < AppGlobal.CurrentDueList.Count; i++)
                                        {
                                            if (InspectionViolSeqTypeCode == AppGlobal.CurrentDueList[i].InsType)
                                            {
                                                objInsVioltn.InsDueID = AppGlobal.CurrentDueList[i].InsDueID;
                                                objInsVioltn.IsManual = 0;
                                                break;
                                            }
                                        }
                                        if ((objInsVioltn.InsDueID <= 0 || objInsVioltn.InsDueID == Int64.MinValue) && AppGlobal.CurrentDueList != null && AppGlobal.CurrentDueList.Count > 0)
                                        {
                                            objInsVioltn.InsDueID = AppGlobal.CurrentDueList[0].InsDueID;
                                            objInsVioltn.IsManual = 0;
                                        }


                                    }
                                    catch (Exception ex)
                                    {
                                        PageNavagationAlert(ex.Message);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            PageNavagationAlert(ex.Message);
                        }
                        finally
                        {
                            // Cleared so the next call starts without the previous sequence type,
                            // since the loop above keeps InspectionViolSeqTypeCode when it is
                            // already set.
                            objInsVioltnBL = null;
                            objInsViolationSeqList = null;
                            InspectionViolSeqTypeCode = null;
                            InspectionTypeCodeOriginalDue = null;
                        }
                    }

                    if (!string.IsNullOrEmpty(SeverityCode))
                    {
                        objInsVioltn.SeverityCode = SeverityCode;
                        objInsVioltn.SeverityDesc = SeverityDesc;
                    }
                    else if (Status == 6)
                    {
                        objInsVioltn.SeverityCode = "09";
                        objInsVioltn.SeverityDesc = "Recommended";
                    }
                    if (Status == 1)
                    {
                        AbateDate = AppGlobal.InsStartDttm.ToString("MM-dd-yyyy");
                        ViolAbateDate = AppGlobal.InsStartDttm;
                    }

                    objInsVioltn.AbateDttm = ReadAbateDate(AbateDate);

                    // Empty amounts leave the new record's penalty fields at their defaults.
                    if (!string.IsNullOrEmpty(InitialPenaltyAmt))
                    {
                        objInsVioltn.PenaltyAmt = Convert.ToDecimal(InitialPenaltyAmt);
                    }

                    if (!string.IsNullOrEmpty(AdditionalPnltyAmt))
                    {
                        objInsVioltn.AddPenaltyAmt = Convert.ToDecimal(AdditionalPnltyAmt);
                    }

                    objInsVioltn.InsPFID = AppGlobal.objCurLogOn.PFID;
                    objInsVioltn.City = AppGlobal.SelectedRegistrationData.City;
                    // Time of building, which for a code book snapshot is the moment the code book
                    // was opened.
                    objInsVioltn.InsDttm = DateTime.Now;

                    if (IsImminentHazard == 1)
                    {
                        objInsVioltn.IsImminentHazard = IsImminentHazard;
                        objInsVioltn.IsPremRemoved = IsPremRemoved;
                        objInsVioltn.IsPremVacated = IsPremVacated;
                        objInsVioltn.IsPremClosed = IsPremClosed;
                        objInsVioltn.IHRemoved = IHRemoved;
                        objInsVioltn.IHDeadLineDate = IHDeadLineDate;
                        objInsVioltn.IHDeadLineTime = IHDeadLineTime;
                    }
                    else
                    {
                        objInsVioltn.IsImminentHazard = 0;
                        objInsVioltn.IsPremRemoved = 0;
                        objInsVioltn.IsPremVacated = 0;
                        objInsVioltn.IsPremClosed = 0;
                        objInsVioltn.IHRemoved = null;
                        objInsVioltn.IHDeadLineDate = DateTime.MinValue;
                        objInsVioltn.IHDeadLineTime = null;
                    }

                    // Status goes to IsAbated as is.
                    objInsVioltn.IsAbated = Status;
                    objInsVioltn.IsInspected = (short)(Status == 1 ? 1 : 0);
                    objInsVioltn.IsDeviceDB = (short)1;
                    objInsVioltn.IsTimeExt = IsTimeExt;
                    objInsVioltn.CheckListID = AppGlobal.CurrentChecklistID;
                    if (!string.IsNullOrEmpty(TimeExtDttm))
                    {
                        objInsVioltn.TimeExtDttm = DateTime.ParseExact(TimeExtDttm, "MM-dd-yy", CultureInfo.InvariantCulture);
                    }
                }
                return objInsVioltn;
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);

            }
            return objInsVioltn;
        }

        #region Update Abate status
        /// <summary>
        /// Only Status changes, without a change event; the record picks it up at the next
        /// CreateViolationObj, where 1 also forces the abate date to the inspection start.
        /// </summary>
        private void DoUnAbateClicked()
        {
            Status = 0;
        }

        private void DoAbateClicked()
        {
            Status = 1;
        }
        #endregion


        /// <summary>
        /// Returns [code, description] and, as a side effect, sets SeverityCode and SeverityDesc
        /// from the code's Priority and Custom3. An id up to 0, such as "0" or the long.MinValue
        /// text, or a code not found, gives two nulls and clears severity; a non-numeric id throws
        /// inside the try, leaving nulls and the old severity.
        /// </summary>
        public string[] GetViolCodeDesc(string ViolCodeID)
        {

            string[] objViolCode = new string[2];
            ZENDATRO.Phoenix.Object.Inspection.InsViolCode objViolCaode = new ZENDATRO.Phoenix.Object.Inspection.InsViolCode();
            try
            {
                if (Convert.ToInt64(ViolCodeID) > 0)
                {
                    objViolCaode = new RemoteInspection.BL.InsViolCodeBL().Select(Convert.ToInt64(ViolCodeID));
                    if (objViolCaode != null)
                    {
                        objViolCode[0] = objViolCaode.ViolCode;
                        objViolCode[1] = objViolCaode.CodeDescription;
                        SeverityCode = objViolCaode.Priority;
                        SeverityDesc = objViolCaode.Custom3;
                    }
                    else
                    {
                        objViolCode[0] = null;
                        objViolCode[1] = null;
                        SeverityCode = null;
                        SeverityDesc = null;
                    }
                }
                else
                {
                    objViolCode[0] = null;
                    objViolCode[1] = null;
                    SeverityCode = null;
                    SeverityDesc = null;
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            return objViolCode;
        }

        public IMvxCommand cmdChkIsFromEdit
        {

            get { return new MvxCommand(ChkIsFromEdit); }
        }


        /// <summary>
        /// Loads the form: editing, or coming back from the penalty screen, reads the stored record
        /// for AppGlobal.SelectedViolation; a new form goes to FnViolationDtls9.
        /// </summary>
        public async void ChkIsFromEdit()
        {


            try
            {
                NotifyRefreshToUIStarted();


                if (AppGlobal.IsEditViolation == 1)
                {
                    LoadViolationDtls(AppGlobal.SelectedViolation);
                }
                else if (AppGlobal.IsFromPenalty == 1)
                {
                    LoadViolationDtls(AppGlobal.SelectedViolation);
                }
                else
                {
                    // A new form is restored through a worker here; the other paths start their
                    // own worker inside LoadViolationDtls(long).
                    BeginAsync(() =>
                    {
                        FnViolationDtls9();

                    });
                }

            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }

        }


        /// <summary>
        /// Sets NavagationErrorMsg to "loading..." and raises evtViolationDataUpdateFinished;
        /// errors are only logged.
        /// </summary>
        private void NotifyRefreshToUIStarted()
        {
            try
            {
                NavagationErrorMsg = "loading...";
                InvokeOnMainThread(() =>
                {
                    if (evtViolationDataUpdateFinished != null)
                    {
                        evtViolationDataUpdateFinished();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }

        }

        /// <summary>
        /// Restores a parked code book snapshot if there is one and clears it, then sets the
        /// penalty buttons from the current amounts. GetParamValue runs after the restore, so for a
        /// new violation IncludeToPrint ends at the parameter default. evtViolationDtlsDataRecived
        /// is raised last.
        /// </summary>
        private async void FnViolationDtls9()
        {
            if (AppGlobal.TempViolForCodeBook != null)
            {
                LoadViolationDtls();
            }
            AppGlobal.TempViolForCodeBook = null;



            DoLoadPenltyBtnTxt();

            try
            {
                GetParamValue();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }

            NotifyUIToRefresh();

        }


        /// <summary>
        /// Copies the snapshot into the form. Every step runs inside one try whose errors are
        /// dropped, and the finally clears the snapshot, so it is consumed once even when copying
        /// stops part way.
        /// </summary>
        public void LoadViolationDtls()
        {
            try
            {
                FloorCode = AppGlobal.TempViolForCodeBook.Floor;
                // A floor id above 1 shows the floor description; otherwise the floor text is
                // shown and FloorID gets the long.MinValue text.
                if (AppGlobal.TempViolForCodeBook.FloorID != long.MinValue && AppGlobal.TempViolForCodeBook.FloorID > 1)
                {
                    FloorID = AppGlobal.TempViolForCodeBook.FloorID.ToString();
                    Floor = AppGlobal.TempViolForCodeBook.FloorDescr;
                }
                else
                {
                    Floor = AppGlobal.TempViolForCodeBook.Floor;
                    FloorID = long.MinValue.ToString();
                }
                // With a location code the description comes from Custom1, where
                // CreateViolationObj also stores it; without one it comes from ViolLocationDescr.
                if (!string.IsNullOrEmpty(AppGlobal.TempViolForCodeBook.ViolLocation))
                {
                    LocationCode = AppGlobal.TempViolForCodeBook.ViolLocation;
                    Location = AppGlobal.TempViolForCodeBook.Custom1;
                }
                else
                {
                    LocationCode = AppGlobal.TempViolForCodeBook.ViolLocation;
                    Location = AppGlobal.TempViolForCodeBook.ViolLocationDescr;
                }
                NatureOrActionID = AppGlobal.TempViolForCodeBook.ActionID.ToString();
                NatureOrAction = AppGlobal.TempViolForCodeBook.ActionPrint;
                CategoryDesc = AppGlobal.TempViolForCodeBook.CategoryDescr;
                CategoryCode = AppGlobal.TempViolForCodeBook.Category;
                ViolationDesc = AppGlobal.TempViolForCodeBook.ViolDescr;
                Status = AppGlobal.TempViolForCodeBook.IsAbated;
                // A stored 30 Nov 2024 becomes "11-30-24", which ReadAbateDate parses back with
                // its first form.
                AbateDate = (AppGlobal.TempViolForCodeBook.AbateDttm).ToString("MM-dd-yy");
                InspectionTypeCode = AppGlobal.TempViolForCodeBook.InsType;
                InspectionType = AppGlobal.TempViolForCodeBook.Custom2;
                IncludeToPrint = AppGlobal.TempViolForCodeBook.IsPrintViolDescr;
                Isrecurring = AppGlobal.TempViolForCodeBook.IsRecurring;
                AppGlobal.PenaltyForViolation = AppGlobal.TempViolForCodeBook.CategoryDescr;
                if (AppGlobal.TempViolForCodeBook.ViolCodeID != long.MinValue)
                {
                    ViolationCode = AppGlobal.TempViolForCodeBook.ViolCode;
                    ViolCodeDesc = AppGlobal.TempViolForCodeBook.ViolCodeDescr;
                    ViolationCodeID = AppGlobal.TempViolForCodeBook.ViolCodeID.ToString();

                    // Refreshes severity from the code table; the snapshot's severity, copied
                    // further down, replaces it.
                    GetViolCodeDesc(ViolationCodeID);
                }

                ViolationDesc = AppGlobal.TempViolForCodeBook.ViolDescr;

                IsImminentHazard = AppGlobal.TempViolForCodeBook.IsImminentHazard;
                IsPremRemoved = AppGlobal.TempViolForCodeBook.IsPremRemoved;
                IsPremVacated = AppGlobal.TempViolForCodeBook.IsPremVacated;
                IsPremClosed = AppGlobal.TempViolForCodeBook.IsPremClosed;
                IHRemoved = AppGlobal.TempViolForCodeBook.IHRemoved;
                IHDeadLineDate = AppGlobal.TempViolForCodeBook.IHDeadLineDate;
                IHDeadLineTime = AppGlobal.TempViolForCodeBook.IHDeadLineTime;

                IsTimeExt = AppGlobal.TempViolForCodeBook.IsTimeExt;
                // Shown only for a date after DateTime.MinValue; a null date compares false and
                // yields "".
                TimeExtDttm = (AppGlobal.TempViolForCodeBook.TimeExtDttm > DateTime.MinValue) ? (AppGlobal.TempViolForCodeBook.TimeExtDttm).Value.ToString("MM-dd-yy") : "";

                ViolationImage = AppGlobal.TempViolForCodeBook.TempStroageForImage;
                SeverityCode = AppGlobal.TempViolForCodeBook.SeverityCode;
                SeverityDesc = AppGlobal.TempViolForCodeBook.SeverityDesc;
                // A type locked by the penalty screen marks the form as an update.
                if (IsInspectionTypeDisabledFromPenalty)
                {
                    IsUpdateViolation = 1;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                AppGlobal.TempViolForCodeBook = null;
            }
        }

        /// <summary>
        /// Stores the id in a field and loads the record through BeginAsync, since the worker takes
        /// no arguments.
        /// </summary>
        public async void LoadViolationDtls(Int64 ViolationID1)
        {
            ViolationID = ViolationID1;
            try
            {
                Console.WriteLine("loading severity from db object");
                BeginAsync(() =>
                {
                    CheckAllViolationDtls();
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Worker that fills the form from the stored record, then loads penalties and the photo
        /// state, reads parameters and raises evtViolationDtlsDataRecived. Parameters are read in
        /// their own try so a load error still reaches the refresh.
        /// </summary>
        private async void CheckAllViolationDtls()
        {
            objInsVioltnBL = new RemoteInspection.BL.InsViolationBL();
            var objCodedVM = new CodedVM();
            RemoteInspection.BL.CodedBL objCodedBL = new CodedBL();

            EditobjInsVioltn = new ZENDATRO.Phoenix.Object.Inspection.InsViolation();
            string[] objViolCode = new string[2];

            try
            {
                EditobjInsVioltn = objInsVioltnBL.Select(ViolationID);
                if (EditobjInsVioltn != null)
                {
                    FloorCode = EditobjInsVioltn.Floor;
                    // Floor: an id above 1 shows its description; an empty floor or "1" shows
                    // "General"; anything else shows the raw floor text. The last two cases store
                    // the long.MinValue text as FloorID.
                    if (EditobjInsVioltn.FloorID != long.MinValue && EditobjInsVioltn.FloorID > 1)
                    {
                        FloorID = EditobjInsVioltn.FloorID.ToString();
                        Floor = EditobjInsVioltn.FloorDescr;
                    }
                    else if (string.IsNullOrEmpty(EditobjInsVioltn.Floor) || EditobjInsVioltn.Floor == "1")
                    {
                        Floor = "General";
                        FloorID = long.MinValue.ToString();
                    }
                    else
                    {
                        Floor = EditobjInsVioltn.Floor;
                        FloorID = long.MinValue.ToString();
                    }
                    if (!string.IsNullOrEmpty(EditobjInsVioltn.ViolLocation))
                    {
                        LocationCode = EditobjInsVioltn.ViolLocation;
                        Location = EditobjInsVioltn.Custom1;
                    }
                    else
                    {
                        LocationCode = EditobjInsVioltn.ViolLocation;
                        Location = EditobjInsVioltn.ViolLocationDescr;
                    }
                    AppGlobal.PenaltyForViolation = EditobjInsVioltn.CategoryDescr;

                    // A pending code book choice replaces the stored code, the code table then
                    // supplies code, description and severity, and the snapshot is cleared.
                    // Without one, the stored code id is looked up the same way.
                    if (AppGlobal.TempViolForCodeBook != null && AppGlobal.TempViolForCodeBook.ViolCodeID != long.MinValue)
                    {
                        ViolationCode = AppGlobal.TempViolForCodeBook.ViolCode;
                        ViolCodeDesc = AppGlobal.TempViolForCodeBook.ViolCodeDescr;
                        ViolationCodeID = AppGlobal.TempViolForCodeBook.ViolCodeID.ToString();
                        EditobjInsVioltn.ViolCodeID = Convert.ToInt64(ViolationCodeID);
                        objViolCode = GetViolCodeDesc(EditobjInsVioltn.ViolCodeID.ToString());
                        ViolationCode = objViolCode[0];
                        ViolCodeDesc = objViolCode[1];
                        ViolationCodeID = EditobjInsVioltn.ViolCodeID.ToString();
                        AppGlobal.TempViolForCodeBook = null;
                    }
                    else if (EditobjInsVioltn.ViolCodeID != long.MinValue)
                    {
                        objViolCode = GetViolCodeDesc(EditobjInsVioltn.ViolCodeID.ToString());
                        ViolationCode = objViolCode[0];
                        ViolCodeDesc = objViolCode[1];
                        ViolationCodeID = EditobjInsVioltn.ViolCodeID.ToString();
                    }

                    ViolationDesc = EditobjInsVioltn.ViolDescr;
                    Status = EditobjInsVioltn.IsAbated;
                    AbateDate = (EditobjInsVioltn.AbateDttm).ToString("MM-dd-yy");
                    InspectionTypeCode = EditobjInsVioltn.InsType;
                    InspectionType = EditobjInsVioltn.Custom2;

                    NatureOrActionID = EditobjInsVioltn.ActionID.ToString();
                    NatureOrAction = EditobjInsVioltn.ActionPrint;
                    CategoryDesc = EditobjInsVioltn.CategoryDescr;
                    CategoryCode = EditobjInsVioltn.Category;
                    IncludeToPrint = EditobjInsVioltn.IsPrintViolDescr;
                    Isrecurring = EditobjInsVioltn.IsRecurring;

                    IsImminentHazard = EditobjInsVioltn.IsImminentHazard;
                    IsPremRemoved = EditobjInsVioltn.IsPremRemoved;
                    IsPremVacated = EditobjInsVioltn.IsPremVacated;
                    IsPremClosed = EditobjInsVioltn.IsPremClosed;
                    IHRemoved = EditobjInsVioltn.IHRemoved;
                    IHDeadLineDate = EditobjInsVioltn.IHDeadLineDate;
                    IHDeadLineTime = EditobjInsVioltn.IHDeadLineTime;

                    // A missing flag becomes short.MinValue, which is not 1, so DoValidateTimeExt
                    // passes.
                    IsTimeExt = EditobjInsVioltn.IsTimeExt ?? short.MinValue;
                    TimeExtDttm = (EditobjInsVioltn.TimeExtDttm > DateTime.MinValue) ? (EditobjInsVioltn.TimeExtDttm).Value.ToString("MM-dd-yy") : "";
                    if (AppGlobal.DBVersion == true)
                    {
                        ViolSeqno = Convert.ToString(EditobjInsVioltn.ViolSeqNo);
                        InsDueID = Convert.ToString(EditobjInsVioltn.InsDueID);
                        Instype = Convert.ToString(EditobjInsVioltn.InsType);
                        RegistID = Convert.ToString(EditobjInsVioltn.RegID);
                    }


                    // When the branch above consumed the snapshot it is null here, so severity
                    // comes from the stored record and replaces what GetViolCodeDesc set; the
                    // snapshot's severity is used only when it carried no code id.
                    if (AppGlobal.TempViolForCodeBook != null)
                    {
                        SeverityCode = AppGlobal.TempViolForCodeBook.SeverityCode;
                        SeverityDesc = AppGlobal.TempViolForCodeBook.SeverityDesc;
                        Console.WriteLine("loading severity from temp variable");
                        AppGlobal.TempViolForCodeBook = null;
                    }
                    else
                    {
                        SeverityCode = EditobjInsVioltn.SeverityCode;
                        SeverityDesc = EditobjInsVioltn.SeverityDesc;
                        Console.WriteLine("loading severity from db variable");
                    }
                }

                if (IsInspectionTypeDisabledFromPenalty)
                {
                    IsUpdateViolation = 1;
                }

                // Loads penalty amounts and modes, then the photo state that decides insert or
                // update at the next save.
                CheckViolPenalty(AppGlobal.SelectedRegistrationData.RegID, ViolationID, 7);
                DoLoadAttachment(ViolationID);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            try
            {
                GetParamValue();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }

            NotifyUIToRefresh();
        }

        #region Functions for Code Book
        /// <summary>
        /// Returns the book list; after an error it returns the list from an earlier call, or null.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsViolBookList GetInsViolCodeBook()
        {
            try
            {
                RemoteInspection.BL.InsViolBookBL objViolBookBL = new RemoteInspection.BL.InsViolBookBL();
                objInsViolCodeBookList = objViolBookBL.GetInsViolBookName();

            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }

            return objInsViolCodeBookList;
        }

        /// <summary>
        /// Saves the book and index in fields for the worker, which loads the filtered codes and
        /// raises evtViolationCodedList1.
        /// </summary>
        public async void FilterInsCodeBook(long ViolBookID, int CurrentIndex1)
        {
            CurrentViolBookID = ViolBookID;
            CurrentIndex = CurrentIndex1;
            try
            {
                BeginAsync(() =>
                {
                    InsertingViolationcode();
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        private async void InsertingViolationcode()
        {
            try
            {
                RemoteInspection.BL.InsViolCodeBL objViolcodeBL = new RemoteInspection.BL.InsViolCodeBL();
                _objInsViolCodeList = new ZENDATRO.Phoenix.Object.Inspection.InsViolCodeList();
                _objInsViolCodeList = objViolcodeBL.GetFilterInsCodeBook(CurrentViolBookID, CurrentIndex);
                NotifyCodeListToUIAndroid();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Searches on the calling thread; the parameters hide the properties of the same names.
        /// Results go out through evtViolationCodedList1.
        /// </summary>
        public async void ViolationCodedSearch(string ViolationCode, string ViolCodeDesc)
        {

            try
            {
                RemoteInspection.BL.InsViolCodeBL objViolationcodeBL = new RemoteInspection.BL.InsViolCodeBL();

                _objInsViolCodeList = new ZENDATRO.Phoenix.Object.Inspection.InsViolCodeList();
                _objInsViolCodeList = objViolationcodeBL.GetViolCodeListSearch(ViolationCode, ViolCodeDesc);

                NotifyCodeListToUIAndroid();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }

        }


        /// <summary>
        /// Same search using the current ViolationCode and ViolCodeDesc properties, announced
        /// through evtViolationDtlsDataRecived.
        /// </summary>
        private async void ViolationCodeWin8()
        {
            try
            {
                RemoteInspection.BL.InsViolCodeBL objViolationcodeBL = new RemoteInspection.BL.InsViolCodeBL();

                _objInsViolCodeList = new ZENDATRO.Phoenix.Object.Inspection.InsViolCodeList();
                _objInsViolCodeList = objViolationcodeBL.GetViolCodeListSearch(ViolationCode, ViolCodeDesc);

                NotifyUIToRefresh();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        #endregion


        /// <summary>
        /// Marks the start of a save; its pair is NotifyUIToRefreshFinished.
        /// </summary>
        private void NotifyUIToRefreshStart()
        {
            InvokeOnMainThread(() =>
            {
                if (evtViolationDataStart != null)
                {
                    evtViolationDataStart();
                }
            });
        }

        /// <summary>
        /// Announces that the form fields are loaded.
        /// </summary>
        private void NotifyUIToRefresh()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtViolationDtlsDataRecived != null)
                    {
                        evtViolationDtlsDataRecived();
                    }
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }



        /// <summary>
        /// Loads penalty state for one violation. With an initial invoice, its InvoiceID goes to
        /// AppGlobal, and a total above 0 fills InitialPenaltyAmt and only then is the additional
        /// invoice checked the same way; labels and modes then follow the amounts. Without an
        /// initial invoice the modes are set to 1 and 3 and both labels to "Add Penalty" directly,
        /// leaving the amount fields unchanged.
        /// </summary>
        public void CheckViolPenalty(long RegID, long RefID, short RefType)
        {

            RemoteInspection.BL.CRInvoiceBL objInsVioltnServices = new RemoteInspection.BL.CRInvoiceBL();
            ZENDATRO.Phoenix.Object.Inspection.CRInvoice objCRInvoices = null;
            try
            {
                objCRInvoices = new ZENDATRO.Phoenix.Object.Inspection.CRInvoice();
                objCRInvoices = objInsVioltnServices.CheckIntPenalty(RegID, RefID, RefType);
                if (objCRInvoices != null)
                {
                    AppGlobal.CurrentInspctnIniInvoiceID = objCRInvoices.InvoiceID;
                    // An invoice with total 0 sets no amount and skips the additional lookup, so
                    // DoLoadPenltyBtnTxt decides from whatever the amount fields already hold.
                    if (objCRInvoices.TotalAmt > 0)
                    {
                        InitialPenaltyAmt = Convert.ToString(objCRInvoices.TotalAmt);

                        objCRInvoices = new ZENDATRO.Phoenix.Object.Inspection.CRInvoice();
                        objCRInvoices = objInsVioltnServices.CheckAddtnlPenalty(RegID, RefID, RefType);
                        if (objCRInvoices != null)
                        {
                            AppGlobal.CurrentInspctnAddiInvoiceID = objCRInvoices.InvoiceID;
                            if (objCRInvoices.TotalAmt > 0)
                            {

                                AdditionalPnltyAmt = Convert.ToString(objCRInvoices.TotalAmt);
                            }
                        }
                    }
                    DoLoadPenltyBtnTxt();
                    
                }
                else
                {
                    AppGlobal.InitlPenaltyMode = 1;
                    AppGlobal.AddtnlPenaltyMode = 3;
                    BtnInitlPenaltyText = "Add Penalty";
                    BtnAddPenaltyText = "Add Penalty";
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }

        }


        // Updating an Existing Violation from Code Book Screen
        private void DoUpdateViolation()
        {
            // Rebuilds the record and writes it. In edit mode, a record not marked 1 (now 2) goes
            // to UpdateSystemViolation without validation, while one marked 1 is validated and
            // written with Update. A new form is validated, given AppGlobal.SelectedViolation as
            // its id and updated. Each path then runs the photo rule. Errors are reported, not
            // rethrown, so callers carry on to navigation.
            try
            {
                objInsVioltn = CreateViolationObj();

                objInsVioltnBL = new RemoteInspection.BL.InsViolationBL();
                if (AppGlobal.IsEditViolation == 1)
                {
                    if (EditobjInsVioltn.IsDeviceDB != 1)
                    {
                        objInsVioltnBL.UpdateSystemViolation(EditobjInsVioltn);


                        if (IsViolationImageExist && !string.IsNullOrEmpty(ViolationImage))
                        {

                            if (IsViolationImageUpdate)
                            {
                                DoUpdateAttachments(objInsVioltn.ViolationID);
                            }

                            else
                            {
                                DoSaveAttachments(objInsVioltn.ViolationID);
                            }
                        }
                        else if (!string.IsNullOrEmpty(ViolationImage))
                        {
                            DoSaveAttachments(objInsVioltn.ViolationID);
                        }



                    }
                    else
                    {
                        if (DoValidate() && DoValidateTimeExt() && DoSeverity())
                        {

                            objInsVioltnBL.Update(EditobjInsVioltn);
                            if (IsViolationImageExist && !string.IsNullOrEmpty(ViolationImage))
                            {

                                if (IsViolationImageUpdate)
                                {
                                    DoUpdateAttachments(EditobjInsVioltn.ViolationID);
                                }

                                else
                                {
                                    DoSaveAttachments(EditobjInsVioltn.ViolationID);
                                }
                            }
                            else if (!string.IsNullOrEmpty(ViolationImage))
                            {
                                DoSaveAttachments(EditobjInsVioltn.ViolationID);
                            }
                        }
                        else
                        {
                            PageNavagationAlert("Required entries missing !");
                        }
                    }

                }
                else
                {
                    if (DoValidate() && DoValidateTimeExt() && DoSeverity())
                    {
                        objInsVioltn.ViolationID = AppGlobal.SelectedViolation;
                        objInsVioltnBL.Update(objInsVioltn);
                        if (IsViolationImageExist && !string.IsNullOrEmpty(ViolationImage))
                        {

                            if (IsViolationImageUpdate)
                            {
                                DoUpdateAttachments(objInsVioltn.ViolationID);
                            }

                            else
                            {
                                DoSaveAttachments(objInsVioltn.ViolationID);
                            }
                        }
                        else if (!string.IsNullOrEmpty(ViolationImage))
                        {
                            DoSaveAttachments(objInsVioltn.ViolationID);
                        }
                    }



                    else
                    {
                        PageNavagationAlert("Required entries missing !");
                    }
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }



        // Saving a New Violation from Code Book Screen
        private void DoSaveViolation()
        {
            // Inserts the form as a new violation and puts the new id into
            // AppGlobal.SelectedViolation; with DBVersion the temp sequence number is updated and
            // remembered in AppGlobal.TempViolSecno. IsViolationSaved turns true only after these
            // steps; an exception is dropped without an alert and the flag is not set.
            try
            {
                objInsVioltn = CreateViolationObj();
                objInsVioltnBL = new RemoteInspection.BL.InsViolationBL();

                if (DoValidate() && DoValidateTimeExt())
                {

                    if (AppGlobal.DBVersion == true)
                    {
                        AppGlobal.SelectedViolation = objInsVioltnBL.InsertDeviceViolations(objInsVioltn);
                        objInsVioltnBL.UpdateViolationTempSeqNo(objInsVioltn);
                        AppGlobal.TempViolSecno = objInsVioltn.ViolSeqNo;
                    }

                    else
                    {
                        AppGlobal.SelectedViolation = objInsVioltnBL.InsertDeviceViolations16(objInsVioltn);
                    }

                    AppGlobal.IsViolationSaved = true;
                }
                else
                {
                    PageNavagationAlert("Required entries missing !");
                }
            }
            catch (Exception)
            {
            }

        }



        /// <summary>
        /// Deletion applies only in edit mode; for a new form nothing is deleted. The business
        /// objects are created here for EditDelAtt, and edit mode is cleared right after the worker
        /// is scheduled.
        /// </summary>
        public async void DoDelete()
        {
            objInsVioltnBL = new RemoteInspection.BL.InsViolationBL();

            objCRInvoiceBL = new RemoteInspection.BL.CRInvoiceBL();

            objCRInvoiceDtlBL = new RemoteInspection.BL.CRInvoiceDtlBL();


            InvoiceIDs = null;


            try
            {
                if (AppGlobal.IsEditViolation == 1)
                {
                    try
                    {

                        BeginAsync(() =>
                        {
                            EditDelAtt();

                        });


                        AppGlobal.IsEditViolation = 0;
                    }
                    catch (Exception ex)
                    {
                        PageNavagationAlert(ex.Message);

                    }
                }

            }
            catch (Exception)
            {
            }


        }


        /// <summary>
        /// Only a record whose IsDeviceDB is 1 is deleted; for any other the screen just returns to
        /// the inspection list. The invoice ids are read before the invoices are deleted, their
        /// detail rows are then deleted by that list, and the photo goes last.
        /// </summary>
        private async void EditDelAtt()
        {
            if (EditobjInsVioltn.IsDeviceDB == 1)
            {
                objInsVioltnBL.DeleteDeviceViolationByViolID(EditobjInsVioltn.ViolationID);
                InvoiceIDs = objCRInvoiceBL.GetInvoiceID(EditobjInsVioltn.ViolationID);
                objCRInvoiceBL.Delete(EditobjInsVioltn.ViolationID);

                if (InvoiceIDs != null && InvoiceIDs.Count > 0)
                {
                    objCRInvoiceDtlBL.DeleteByList(InvoiceIDs);
                }
                DoDeleteAttachment(EditobjInsVioltn.ViolationID);
            }



            InvokeOnMainThread(() =>
            {
                _navigationService.Navigate<PerformInspectionsViewModel>();
            });
        }

        #region Navigation Commands

        /// <summary>
        /// Picks the inspection type in order: a type chosen on the penalty screen; for a manual
        /// inspection with dues, none; for a manual one without dues, the manual type; else the
        /// first due, whose type "11" takes the code from its system type and the description from
        /// code list "2911"; else none. Errors are dropped.
        /// </summary>
        public void DoSetInspectionType()
        {
            RemoteInspection.BL.CodedBL objCodedTypeBL = null;

            try
            {
                if (!string.IsNullOrEmpty(InspectionTypeSelectedFromPenalty))
                {
                    InspectionType = InspectionTypeSelectedFromPenalty;
                    InspectionTypeCode = IsInspectionTypeSelectedCodeFromPenalty;
                }
                else if (AppGlobal.IsMannualInspection == 1 && AppGlobal.CurrentDueList != null
                    && AppGlobal.CurrentDueList.Count > 0)
                {
                    InspectionType = null;
                    InspectionTypeCode = null;
                }
                else if (AppGlobal.IsMannualInspection == 1)
                {
                    InspectionType = AppGlobal.ManualInspectionDesc;
                    InspectionTypeCode = AppGlobal.ManualInspectionType;
                }
                else if (AppGlobal.CurrentDueList != null && AppGlobal.CurrentDueList.Count > 0)
                {
                    if (AppGlobal.CurrentDueList[0].InsType == "11")
                    {
                        InspectionTypeCode = AppGlobal.CurrentDueList[0].InsSysType;
                        objCodedTypeBL = new RemoteInspection.BL.CodedBL();
                        InspectionType = objCodedTypeBL.GetDescription(AppGlobal.SelectedRegistrationData.JurisID, "2911", InspectionTypeCode);
                    }
                    else
                    {
                        InspectionType = AppGlobal.CurrentDueList[0].Description;
                        InspectionTypeCode = AppGlobal.CurrentDueList[0].InsType;
                    }

                }
                else
                {
                    InspectionType = null;
                    InspectionTypeCode = null;
                }
            }

            catch (Exception)
            {
            }
            finally
            {
                objCodedTypeBL = null;
            }
        }

        /// <summary>
        /// Static, so these values persist across screen instances until DestoryObjects of the
        /// screen created last resets the first two. The selected code is never reset there.
        /// </summary>
        public static bool IsInspectionTypeDisabledFromPenalty = false;
        public static string InspectionTypeSelectedFromPenalty = "";
        /// <summary>
        /// Each new screen increments LastScreenNo in its field initializer and keeps the result as
        /// ScreenNo, so the most recent screen is the one whose ScreenNo equals LastScreenNo.
        /// </summary>
        private static int LastScreenNo;
        private readonly int ScreenNo = ++LastScreenNo;


        public static string IsInspectionTypeSelectedCodeFromPenalty = "";


        public IMvxCommand cmdNavagateToRegDtls
        {
            get { return new MvxCommand(DoNavagateToRegDtls); }
        }

        /// <summary>
        /// Opens the registration details; the form is not saved first.
        /// </summary>
        private void DoNavagateToRegDtls()
        {
            try
            {
                _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }


        #endregion

        #region Coded Lists

        public IMvxCommand cmdGetAllCodedList
        {
            get
            {
                return new MvxCommand(GetAllCodedList);
            }
        }

        public IMvxCommand cmdGetCodedList
        {
            get
            {
                return new MvxCommand(GetCodedList);
            }
        }

        /// <summary>
        /// Schedules ViolationDtlsCoded; exceptions from scheduling are dropped.
        /// </summary>
        private async void GetAllCodedList()
        {
            try
            {
                BeginAsync(() =>
                {
                    ViolationDtlsCoded();
                });
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Loads the floor list and the lists under keys "5123", "4522" and
        /// "SELECTEDINSPECTIONTYPE" for the jurisdiction, then raises evtViolationCodedList.
        /// </summary>
        private async void ViolationDtlsCoded()
        {
            var objCodedVM = new CodedVM();
            objFloorList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
            objFloorList = objCodedVM.GetCodeList("FLOOR", AppGlobal.SelectedRegistrationData.JurisID);
            objCategoryList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
            objCategoryList = objCodedVM.GetCodeList("5123", AppGlobal.SelectedRegistrationData.JurisID);
            objLocationList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
            objLocationList = objCodedVM.GetCodeList("4522", AppGlobal.SelectedRegistrationData.JurisID);
            objSelectedInsTypeList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
            objSelectedInsTypeList = objCodedVM.GetCodeList("SELECTEDINSPECTIONTYPE", AppGlobal.SelectedRegistrationData.JurisID);

            NotifyCodeListToUI();

        }


        public async void GetCodedList()
        {

            try
            {
                BeginAsync(() =>
                {
                    ViolationDtlsCoded2();

                });
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Loads the list for CodeValue into objCodedList and raises the same evtViolationCodedList
        /// that ViolationDtlsCoded uses.
        /// </summary>
        private async void ViolationDtlsCoded2()
        {
            var objCodedVM = new CodedVM();
            objCodedList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
            objCodedList = objCodedVM.GetCodeList(CodeValue, AppGlobal.SelectedRegistrationData.JurisID);

            NotifyCodeListToUI();


        }

        private void NotifyCodeListToUI()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtViolationCodedList != null)
                    {
                        evtViolationCodedList();
                    }
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Code book results use their own event, evtViolationCodedList1.
        /// </summary>
        private void NotifyCodeListToUIAndroid()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtViolationCodedList1 != null)
                    {
                        evtViolationCodedList1();
                    }
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        #endregion





        #region Method to Update Attachment Records
        /// <summary>
        /// Updates the stored photo for the violation with ViolationImage; only ImageData, RefID
        /// and AssocID are set, and matching the stored row is left to DeviceUpdate. Errors are
        /// reported.
        /// </summary>
        public void DoUpdateAttachments(Int64 ViolationID)
        {

            objZENDATROImageStoreBL = new RemoteInspection.BL.ZENDATROImageStoreBL();
            objZENDATROImageStore = null;
            try
            {
                objZENDATROImageStore = new ZENDATRO.Phoenix.Object.Inspection.ZENDATROImageStore();
                objZENDATROImageStore.ImageData = ViolationImage;

                objZENDATROImageStore.RefID = ViolationID;
                objZENDATROImageStore.AssocID = AppGlobal.SelectedRegistration;
                objZENDATROImageStoreBL.DeviceUpdate(objZENDATROImageStore);
                objZENDATROImageStore = null;
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        #endregion



        #region Method to Save Attachment Records
        /// <summary>
        /// Inserts a photo record for the violation from ViolationImage. The file name uses the
        /// current time, for example 30 Nov 2024 09:05 gives "Capture_202411300905.jpg". After the
        /// insert IsViolationImageExist becomes true; errors are only logged, with no alert.
        /// </summary>
        public void DoSaveAttachments(Int64 ViolationID)
        {
            try
            {
                objZENDATROImageStoreBL = new RemoteInspection.BL.ZENDATROImageStoreBL();
                objZENDATROImageStore = null;
                try
                {
                    objZENDATROImageStore = new ZENDATRO.Phoenix.Object.Inspection.ZENDATROImageStore();
                    objZENDATROImageStore.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                    objZENDATROImageStore.IsActive = 1;
                    objZENDATROImageStore.RefID = ViolationID;
                    objZENDATROImageStore.ImgType = "1";

                    objZENDATROImageStore.RefType = 42;
                    objZENDATROImageStore.AssocID = AppGlobal.SelectedRegistration;
                    objZENDATROImageStore.ImageDttm = System.DateTime.Now;
                    objZENDATROImageStore.ImageFileName = "Capture_" + System.DateTime.Now.ToString("yyyyMMddhhmm") + ".jpg";
                    objZENDATROImageStore.ImageData = ViolationImage;
                    objZENDATROImageStore.IsDeviceDB = 1;

                    if (objZENDATROImageStore != null)
                    {
                        try
                        {

                            objZENDATROImageStoreBL.DeviceInsert(objZENDATROImageStore);
                            IsViolationImageExist = true;
                            objZENDATROImageStore = null;
                        }
                        catch (Exception ex)
                        {
                            ZENDATROLog.Error(ex);
                        }
                    }

                }

                catch (Exception ex)
                {
                    ZENDATROLog.Error(ex);
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        #endregion

        #region function to Load Selected Attachments


        /// <summary>
        /// Reads the stored photo. Finding one sets IsViolationImageUpdate so later saves update
        /// instead of insert, and fills ViolationImage only when it is still null, so a photo
        /// already on the form is kept. IsViolationImageExist then follows whether ViolationImage
        /// is non-empty.
        /// </summary>
        public void DoLoadAttachment(Int64 ViolationID)
        {
            objZENDATROImageStoreBL = new RemoteInspection.BL.ZENDATROImageStoreBL();

            try
            {
                objZENDATROImageStore = new ZENDATRO.Phoenix.Object.Inspection.ZENDATROImageStore();
                objZENDATROImageStore = objZENDATROImageStoreBL.DoGetViolationImage(ViolationID);
                if (objZENDATROImageStore != null)
                {
                    if (ViolationImage == null && objZENDATROImageStore.ImageData != null)
                    {
                        ViolationImage = objZENDATROImageStore.ImageData;
                    }
                    IsViolationImageUpdate = true;
                }
                else
                {
                    IsViolationImageUpdate = false;
                }
                if (!string.IsNullOrEmpty(ViolationImage))
                {
                    IsViolationImageExist = true;
                }
                else
                {
                    IsViolationImageExist = false;
                }

                objZENDATROImageStore = null;

            }

            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);

            }
        }
        #endregion

        #region Get Attacment From the Server

        /// <summary>
        /// Downloads the photo from the server in two steps: a session check whose handler sends
        /// the request, then a completion handler that sets ViolationImage. DownloadStarted is
        /// raised here and again when the request is sent.
        /// </summary>
        private void GetViolationImageFrmServer()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    // Subscribed before the check starts so a reply has a handler waiting; the
                    // handler removes itself on its first call.
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForGetViolationImage);
                    AppGlobal._appGlobal.IsClientSessionActive();

                    DownloadStarted();
                }
                else
                {
                    PageNavagationAlert("Network not reachable !");

                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }


        /// <summary>
        /// Removes itself first so one check leads to one request. An inactive session is reported
        /// with the returned error's message.
        /// </summary>
        private void HandleClientSessionResponseForGetViolationImage(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForGetViolationImage);
            if (IsActive == true)
            {
                try
                {
                    if (AppGlobal.IsNetworkReachable)
                    {
                        InitializeWSEvents();
                        // The completion handler is attached to this screen's client before the
                        // request is sent.
                        objFRS_WSInt.frwsViolationImageDownloadCompleted += new frwsViolationImageDownLoadCompletedDelegate(HandlefrwsViolationImageDownloadCompleted);

                        // The request names the violation through AppGlobal.SelectedViolation.
                        objFRS_WSInt.GetZENDATROImageStoreData(AppGlobal.objCurLogOn.sSessionID, AppGlobal.SelectedViolation, AppGlobal.SelectedRegistrationData.JurisID, AppGlobal.InstanceDBName, AppGlobal.TerminalName, AppGlobal.ClientIP, AppGlobal.objCurLogOn.PFID);
                        DownloadStarted();
                    }
                    else
                    {
                        PageNavagationAlert("Network not reachable !");

                    }
                }

                catch (Exception ex)
                {
                    PageNavagationAlert(ex.Message);
                }
            }
            else
            {
                PageNavagationAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Removes the completion handler, then on success raises DownloadFinished and stores the
        /// returned text as ViolationImage; an empty result is reported as a missing attachment.
        /// </summary>
        private void HandlefrwsViolationImageDownloadCompleted(Tuple<bool, Exception, object> args)
        {
            AppGlobal._appGlobal.objFireRemoteService_WSInt.frwsViolationImageDownloadCompleted -= new frwsViolationImageDownLoadCompletedDelegate(HandlefrwsViolationImageDownloadCompleted);

            try
            {

                if (args.Item1 == false || args.Item2 != null)
                {
                    PageNavagationAlert(args.Item2.Message);
                }
                else
                {

                    DownloadFinished();
                    ViolationImage = (string)args.Item3;
                    if (!string.IsNullOrEmpty(ViolationImage))
                    {
                        NotifyImageReceivedToUI();
                    }
                    else
                    {
                        Exception objError = new Exception("Attachment file not Received");
                        PageNavagationAlert(objError.Message);
                    }
                }

            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                args = null;

            }
        }
        #endregion

        /// <summary>
        /// Removes the stored photo for the violation; errors are only logged.
        /// </summary>
        public void DoDeleteAttachment(Int64 ViolationID)
        {
            RemoteInspection.BL.ZENDATROImageStoreBL objZENDATROImageStoreBL = new RemoteInspection.BL.ZENDATROImageStoreBL();

            try
            {
                objZENDATROImageStoreBL.DeviceDelete(ViolationID);
            }

            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);

            }
        }




        #region Function to Initiate the Files
        /// <summary>
        /// Creates the web service client once from the service address held in AppGlobal; later
        /// calls reuse it.
        /// </summary>
        private void InitializeWSEvents()
        {
            try
            {
                if (objFRS_WSInt == null)
                {
                    objFRS_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                }
            }
            catch (Exception ex)
            {

                ZENDATROLog.Error(ex);
            }
        }
        #endregion

        #region Methods to Notifiy UI
        //To Request UI to Download Started
        public void DownloadStarted()
        {
            // Raises evtDownLoadStarted on the main thread; errors are logged and reported.
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtDownLoadStarted != null)
                    {
                        evtDownLoadStarted();
                    }
                });

            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                PageNavagationAlert(ex.Message);
            }
        }

        //To to UI to Download Finished
        public void DownloadFinished()
        {
            try
            {
                // Raises evtDownLoadFinished on the main thread.
                InvokeOnMainThread(() =>
                {
                    if (evtDownLoadFinished != null)
                    {
                        evtDownLoadFinished();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                PageNavagationAlert(ex.Message);
            }
        }

        //Notify UI to Check if Data Recived
        public void NotifyImageReceivedToUI()
        {

            try
            {
                // Tells the view that ViolationImage now holds a downloaded photo.
                InvokeOnMainThread(() =>
                {
                    if (evtViolationImageReceived != null)
                    {
                        evtViolationImageReceived();
                    }
                });

            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Tells the view to clear the shown photo after Save and Duplicate.
        /// </summary>
        public void NotifyViolationImageClear()
        {


            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtViolationImageClear != null)
                    {
                        evtViolationImageClear();
                    }
                });

            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                PageNavagationAlert(ex.Message);
            }
        }
        #endregion


        #region Reset Imminent Hazard Variable
        /// <summary>
        /// Sets the imminent-hazard fields back to their unset values: flags 0 and deadline
        /// DateTime.MinValue, which DoValidateImminent does not check while IsImminentHazard is 0.
        /// </summary>
        public void ResetImminentHazard()
        {
            try
            {
                IsImminentHazard = 0;
                IsPremRemoved = 0;
                IsPremVacated = 0;
                IsPremClosed = 0;
                IHRemoved = null;
                IHDeadLineDate = DateTime.MinValue;
                IHDeadLineTime = null;
            }

            catch (Exception ex)
            {
                ZENDATROLog.Debug(ex.Message);
            }
        }
        #endregion


        #region method to Debug
        /// <summary>
        /// Writes Info to the log with the "Violation Details" label; a logging error is logged
        /// again rather than thrown.
        /// </summary>
        public void Debug(string Info)
        {
            try
            {

                ZENDATROLog.Debug("Violation Details", Info);

            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
        #endregion


        /// <summary>
        /// Ends the busy state started by NotifyUIToRefreshStart through evtViolationDataReceived;
        /// errors are dropped.
        /// </summary>
        private void NotifyUIToRefreshFinished()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtViolationDataReceived != null)
                    {
                        evtViolationDataReceived();
                    }
                });
            }
            catch (Exception)
            {
            }
        }
        public event BelriniaNotification evtViolationDataReceived;

        /// <summary>
        /// Reads parameter 3134 into objInsParameter and, for a new violation, sets IncludeToPrint
        /// from parameter 3137: a value above 0 gives 1, while 0, a missing parameter or a null
        /// value give 0. For example "2" gives 1. A non-numeric value throws, is reported, and
        /// leaves IncludeToPrint as it was.
        /// </summary>
        private void GetParamValue()
        {


            try
            {
                objInsVioltnBL = new RemoteInspection.BL.InsViolationBL();
                objInsParameter = objInsVioltnBL.GetParamValue(3134);

                
                if (AppGlobal.IsEditViolation != 1)
                {
                     objDefaultIncPrintParameter = objInsVioltnBL.GetParamValue(3137);


                     IncludeToPrint = (objDefaultIncPrintParameter != null && objDefaultIncPrintParameter.ParamValue != null &&
                      Convert.ToInt16(objDefaultIncPrintParameter.ParamValue) > 0) ?


                     (short)(1) : (short)(0);
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        private void OnPicture(Stream pictureStream)
        {
        }


    }
}
