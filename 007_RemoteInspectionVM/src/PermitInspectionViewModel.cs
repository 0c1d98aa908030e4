/*
 * Drives one permit inspection screen: it loads the permit, its inspection row and its fail-reason
 * list for AppGlobal.SelectedRegistration through local BL classes, then copies them into bindable
 * properties where the user records the result, reasons, signature and inspectors. Saving goes
 * through UpdateInspection, which writes the inspection row, a history row and the reason list to
 * the device database. The print path then chains a session check, the upload, a local data reset
 * and a report request through web-service callbacks; each callback is subscribed before its call
 * and removes itself as the first step of its handler. Opening the QA form or a history page first
 * copies the unsaved edits into the static _TempInsPermitInspection and AppGlobal.CurrentPermit.
 * The next load restores from those two and clears them instead of reading the database. The view
 * learns of progress, results and errors through parameterless events and reads the message text
 * from ErrorMsg or NavagationErrorMsg.
 */
using System;
using System.Linq;
using MvvmCross.ViewModels;
using System.Timers;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Commands;
using static Belrinia.Global.Device.State;
using ZENDATRO.Global.Helper;
using ZENDATRO.Global;
using RemoteInspection.BL;
using RemoteInspection.WSInterface;
using RemoteInspection.VM;
using MvvmCross.Navigation;



namespace RemoteInspection.VM
{
    public class PermitInspectionViewModel : BaseViewModel
    {

        /// <summary>
        /// Message text for evtPageNavagationAlert. DoNotAllowNavagation writes it before raising
        /// the event, and a handler must read it from here because the event carries no arguments.
        /// </summary>
        public string NavagationErrorMsg = "";
        /// <summary>
        /// Static, so it outlives this instance across page navigation. DoShowQAForm,
        /// DoPermithistory and DoInspectionHistory fill it with the unsaved screen values.
        /// PermitInspec uses it instead of the database when it is non-null and then sets it back
        /// to null, so each snapshot is restored at most once.
        /// </summary>
        public static InsPermitInspection _TempInsPermitInspection = null;
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Web-service client created in the constructor. Every remote call in this class first
        /// subscribes a completion handler on it, and that handler unsubscribes itself before
        /// reading the result.
        /// </summary>
        FireRemoteService objFRS_WSInt;


        #region Declaration
        /// <summary>
        /// Static location keys copied from the loaded permit by StoreInspermitValues.
        /// InsertInspectorListToLocalDB passes Regid to the bulk insert, so it relies on a permit
        /// having been loaded first.
        /// </summary>
        public static long Regid;
        public static long StreetID;
        public static string Premise;
        public static string AptNo;
        /// <summary>
        /// Permit loaded by PermitInspec, either from the database or from AppGlobal.CurrentPermit.
        /// Most actions below read its members directly, so they assume a finished load that found
        /// a permit.
        /// </summary>
        public InsPermit objInsPermit;
        InsDueBL objInsDueBL;
        InsDue objInsDue;
        /// <summary>
        /// Email contacts for the permit's address. GetToEmailID fills it during load, and
        /// InsertGCContactsToDB refreshes it after a contacts download.
        /// </summary>
        public CodedList objPermitContactsEmailList;
        /// <summary>
        /// Fail reasons being edited. DoAddFailReason and DoDeleteFailReason change it only in
        /// memory, and UpdateInspection writes the whole list for the selected registration.
        /// </summary>
        public InsPermitInsReasonList objInsPermitInsReasonList;
        public CodedList CodedList;
        public InsPermitInspection objInsPermitInspection;
        /// <summary>
        /// Becomes true only in the successful upload callback. From then on the print command
        /// requests the report without uploading again, and the done command navigates without
        /// saving.
        /// </summary>
        public bool IsUpload = false;
        public bool _IsPrint = false;
        /// <summary>
        /// Shared by the contacts download and the upload path. The download callback stores its
        /// packet here for InsertGCContactsToDB, and the upload session handler overwrites it with
        /// the packet it sends.
        /// </summary>
        public InspectionPacket objInspectionPacket;
        /// <summary>
        /// Text the view reads when an event fires. Progress text such as "Uploading permit..." and
        /// success text share this field with error messages.
        /// </summary>
        public string ErrorMsg;

        BelriniaQAAnsMasterBL objBelriniaQAAnsMasterBL = new BelriniaQAAnsMasterBL();
        InsPermitBL objInsPermitBL;
        InsPermitInspectionBL objInsPermitInspectionBL;
        InsPermitInsReasonBL objInsPermitInsReasonBL;
        GcContactsBL objGcContactsBL;

        public CRItemInspection objCRItemInspection;
        public CRItemInspectionBL objCRItemInspectionBL;
        public CRItemInspectionList objCRItemInspectionList;
        /// <summary>
        /// Replaced in the constructor by the logged-on jurisdiction; InspectorCodedList passes it
        /// to the coded-value query.
        /// </summary>
        public int _JurisID = Int16.MinValue;
        public InsParameter objInsParameter;
        InsViolationBL objInsViolationBL;
        string _InstanceDBName = null;
        public InsInspectorBL objInsInspectorBL;
        public InsInspectorList objInsInspectorList;
        public InsHistoryBL objInsHistoryBL;
        private CodedBL objCodedBL;
        public CodedList objCodedList;

        /// <summary>
        /// Copied from AppGlobal in the constructor; the setter raises a change notification for
        /// binding.
        /// </summary>
        public string InstanceDBName
        {
            get
            {
                return _InstanceDBName;
            }
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);
            }
        }

        /// <summary>
        /// FnUpdateInspection sets this to true before it calls UpdateInspection, so that save does
        /// not navigate to the list while the upload and report steps are still to run.
        /// </summary>
        public bool IsPrint
        {
            get
            {
                return _IsPrint;
            }
            set
            {
                _IsPrint = value;
                RaisePropertyChanged(() => IsPrint);
            }
        }

        /// <summary>
        /// Data
        /// </summary>

        string _PermitID = null;
        string _KBlockLot = null;
        string _Inspector = null;
        string _Address = null;
        string _PermitType = null;
        string _InspectionType = null;
        string _ApplicantName = null;
        string _ApplicantAddress = null;
        string _ApplicantCSZ = null;
        string _ApplicantPhoneNbr = null;
        string _ApplicantAltPhoneNbr = null;
        string _Score = null;
        string _Notes = null;
        string _FireDeptName = null;
        /// <summary>
        /// DateTime.MinValue means no start time has been entered. UpdateInspection and the print
        /// command both refuse to go on while it holds this value.
        /// </summary>
        DateTime _StartDttm = DateTime.MinValue;
        string _FailReasonCode = null;
        string _FailReasonDesc = null;
        string _NextInsDt = null;
        string _PDFRpt = null;
        string _CustomDesc = null;
        string _ToEmail = null;
        string _ApplicantEmail = null;
        /// <summary>
        /// When true, the print command requires a non-empty ToEmail, and the upload callback
        /// requests the report with that address instead of going straight to the report page.
        /// </summary>
        bool _IsSendEmail = false;
        /// <summary>
        /// Selects which code set GetCodedList loads, so the caller must set it before running
        /// cmdGetCodedList.
        /// </summary>
        public string CodedValue = string.Empty;
        /// <summary>
        /// Index of the selected reason row in objInsPermitInsReasonList. Int32.MinValue means no
        /// row is selected, and DoAddFailReason then appends instead of editing.
        /// </summary>
        public int DeleteReason = Int32.MinValue;
        string _SignatureBytes = null;
        /// <summary>
        /// Filled by GetParamValue from a jurisdiction parameter during a fresh load; the shown
        /// code only writes it.
        /// </summary>
        int _isSignature = 0;
        string _ApplicantNameForSignature = null;
        string _InsPermitCloseAmt = null;

        string _CustomName = null;
        char _lbCustomFieldUsage = default(char);
        string _lblSystemID;
        char _SystemIDText = default(char);
        char _lbSystemIDFieldUsage = default(char);
        bool _IsQAFormAvailable = false;
        /// <summary>
        /// Taken from the logged-on name when the instance is created.
        /// </summary>
        string _InspectorName = AppGlobal.PFName;
        /// <summary>
        /// CheckSignaturerequired compares this with 1. At its default value 0 the signature check
        /// passes.
        /// </summary>
        short _SignatureRequired;

        public string PermitID
        {
            get { return _PermitID; }
            set
            {
                _PermitID = value;
                RaisePropertyChanged(() => PermitID);
            }
        }
        public string KBlockLot
        {
            get { return _KBlockLot; }
            set
            {
                _KBlockLot = value;
                RaisePropertyChanged(() => KBlockLot);
            }
        }
        public string Inspector
        {
            get { return _Inspector; }
            set
            {
                _Inspector = value;
                RaisePropertyChanged(() => Inspector);
            }
        }

        public string Address
        {
            get { return _Address; }
            set
            {
                _Address = value;
                RaisePropertyChanged(() => Address);
            }
        }

        public string PermitType
        {
            get { return _PermitType; }
            set
            {
                _PermitType = value;
                RaisePropertyChanged(() => PermitType);
            }
        }

        public string InspectionType
        {
            get { return _InspectionType; }
            set
            {
                _InspectionType = value;
                RaisePropertyChanged(() => InspectionType);
            }
        }
        public string ApplicantName
        {
            get { return _ApplicantName; }
            set
            {
                _ApplicantName = value;
                RaisePropertyChanged(() => ApplicantName);
            }
        }
        public string ApplicantAddress
        {
            get { return _ApplicantAddress; }
            set
            {
                _ApplicantAddress = value;
                RaisePropertyChanged(() => ApplicantAddress);
            }
        }

        /// <summary>
        /// Returns true when no signature is required, meaning any value other than 1, or when one
        /// is required and SignatureBytes holds text. Example: SignatureRequired 1 with
        /// SignatureBytes null or empty gives false, and both the done and print commands then show
        /// the missing-entry alert. An exception inside also yields false.
        /// </summary>
        public bool CheckSignaturerequired()
        {
            try
            {
                if (SignatureRequired == 1)
                {
                    if (!string.IsNullOrEmpty(SignatureBytes))
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string ApplicantCSZ
        {
            get { return _ApplicantCSZ; }
            set
            {
                _ApplicantCSZ = value;
                RaisePropertyChanged(() => ApplicantCSZ);
            }
        }
        public string ApplicantPhoneNbr
        {
            get { return _ApplicantPhoneNbr; }
            set
            {
                _ApplicantPhoneNbr = value;
                RaisePropertyChanged(() => ApplicantPhoneNbr);
            }
        }
        public string ApplicantAltPhoneNbr
        {
            get { return _ApplicantAltPhoneNbr; }
            set
            {
                _ApplicantAltPhoneNbr = value;
                RaisePropertyChanged(() => ApplicantAltPhoneNbr);
            }
        }
        public string Score
        {
            get { return _Score; }
            set
            {
                _Score = value;
                RaisePropertyChanged(() => Score);
            }
        }
        public string Notes
        {
            get { return _Notes; }
            set
            {
                _Notes = value;
                RaisePropertyChanged(() => Notes);
            }
        }
        public string FireDeptName
        {
            get { return _FireDeptName; }
            set
            {
                _FireDeptName = value;
                RaisePropertyChanged(() => FireDeptName);
            }
        }
        /// <summary>
        /// The setter raises no change notification. The value is set from the loaded inspection
        /// and read by every save and date calculation.
        /// </summary>
        public DateTime StartDttm
        {
            get { return _StartDttm; }
            set { _StartDttm = value; }
        }
        /// <summary>
        /// Int16.MinValue means no result has been chosen. Elsewhere 1 is treated as a pass, so any
        /// other value, including the unset one, takes the next-inspection-date path and keeps
        /// ReInsDttm.
        /// </summary>
        short _IsPass = Int16.MinValue;
        public short IsPass
        {
            get { return _IsPass; }
            set { _IsPass = value; }
        }
        public string FailReasonCode
        {
            get { return _FailReasonCode; }
            set
            {
                _FailReasonCode = value;
                RaisePropertyChanged(() => FailReasonCode);
            }
        }
        public string FailReasonDesc
        {
            get { return _FailReasonDesc; }
            set
            {
                _FailReasonDesc = value;
                RaisePropertyChanged(() => FailReasonDesc);
            }
        }
        public string NextInsDt
        {
            get { return _NextInsDt; }
            set
            {
                _NextInsDt = value;
                RaisePropertyChanged(() => NextInsDt);
            }
        }
        /// <summary>
        /// Report file text from the report callback; it is set only when that callback returns a
        /// non-empty file.
        /// </summary>
        public string PDFRpt
        {
            get { return _PDFRpt; }
            set { _PDFRpt = value; }
        }

        public string CustomDesc
        {
            get { return _CustomDesc; }
            set
            {
                _CustomDesc = value;
                RaisePropertyChanged(() => CustomDesc);
            }
        }

        /// <summary>
        /// Address passed to the report request. It may stay empty when IsSendEmail is false.
        /// </summary>
        public string ToEmail
        {
            get { return _ToEmail; }
            set { _ToEmail = value; }
        }

        public string ApplicantEmail
        {
            get { return _ApplicantEmail; }
            set { _ApplicantEmail = value; }
        }

        public bool IsSendEmail
        {
            get { return _IsSendEmail; }
            set { _IsSendEmail = value; }
        }

        public string InspectorName
        {
            get { return _InspectorName; }
            set
            {
                _InspectorName = value;
                RaisePropertyChanged(() => InspectorName);
            }
        }

        public string SignatureBytes
        {
            get { return _SignatureBytes; }
            set
            {
                _SignatureBytes = value;
                RaisePropertyChanged(() => SignatureBytes);
            }
        }

        public int isSignature
        {
            get { return _isSignature; }
            set { _isSignature = value; }
        }

        public string ApplicantNameForSignature
        {
            get { return _ApplicantNameForSignature; }
            set
            {
                _ApplicantNameForSignature = value;
                RaisePropertyChanged(() => ApplicantNameForSignature);
            }
        }


        public string InsPermitCloseAmt
        {
            get { return _InsPermitCloseAmt; }
            set
            {
                _InsPermitCloseAmt = value;
                RaisePropertyChanged(() => InsPermitCloseAmt);
            }
        }
        public string CustomName
        {
            get
            {
                return _CustomName;
            }
            set
            {
                _CustomName = value;
                RaisePropertyChanged(() => CustomName);
            }
        }

        public string lblSystemID
        {
            get
            {
                return _lblSystemID;
            }
            set
            {
                _lblSystemID = value;
                RaisePropertyChanged(() => lblSystemID);
            }
        }

        /// <summary>
        /// PermitInspec sets this to true only when the permit's QAFormID is positive and not
        /// Int64.MinValue.
        /// </summary>
        public bool IsQAFormAvailable
        {
            get { return _IsQAFormAvailable; }
            set { _IsQAFormAvailable = value; }
        }

        public char lbCustomFieldUsage
        {
            get { return _lbCustomFieldUsage; }
            set
            {
                _lbCustomFieldUsage = value;
                RaisePropertyChanged(() => lbCustomFieldUsage);
            }
        }

        public char SystemIDText
        {
            get { return _SystemIDText; }
            set
            {
                _SystemIDText = value;
                RaisePropertyChanged(() => SystemIDText);
            }
        }

        public char lbSystemIDFieldUsage
        {
            get { return _lbSystemIDFieldUsage; }
            set
            {
                _lbSystemIDFieldUsage = value;
                RaisePropertyChanged(() => lbSystemIDFieldUsage);
            }
        }

        public short SignatureRequired
        {
            get { return _SignatureRequired; }
            set { _SignatureRequired = value; }
        }
        #endregion

        #region Command

        /// <summary>
        /// Each command getter builds a new MvxCommand on every read, with no CanExecute check. A
        /// binding that reads the property once keeps that one instance.
        /// </summary>
        public IMvxCommand cmdPermitInshistory
        {
            get
            {
                return new MvxCommand(DoPermithistory);
            }
        }
        public IMvxCommand cmdLoadPermitClicked
        {
            get
            {
                return new MvxCommand(DoLoadPermit);
            }
        }
        public IMvxCommand cmdQAFormClicked
        {
            get
            {
                return new MvxCommand(DoShowQAForm);
            }
        }
        public IMvxCommand cmdDoneClicked
        {
            get
            {
                return new MvxCommand(DoFinishInspection);
            }
        }
        public IMvxCommand cmdPrintCertificateClicked
        {
            get
            {
                return new MvxCommand(DoUploadandPrintCertificate);
            }
        }
        public IMvxCommand cmdCancelClicked
        {
            get
            {
                return new MvxCommand(DoCancelInspection);
            }
        }

        public IMvxCommand cmdGetCodedList
        {
            get
            {
                return new MvxCommand(GetCodedList);
            }
        }
        public IMvxCommand cmdOpenReport
        {
            get
            {
                return new MvxCommand(DoOpenReport);
            }
        }

        public IMvxCommand cmdAddFailReason
        {
            get
            {
                return new MvxCommand(DoAddFailReason);
            }

        }

        public IMvxCommand cmdDeleteFailReason
        {
            get
            {
                return new MvxCommand(DoDeleteFailReason);
            }
        }

        public IMvxCommand cmdDownloadContacts
        {
            get
            {
                return new MvxCommand(DoDownloadContacts);
            }

        }
        public IMvxCommand cmdCalculateNextDueDate
        {
            get
            {
                return new MvxCommand(DoCalcNextDueDt);
            }

        }

        public IMvxCommand cmdDoInspectionHistory
        {
            get
            {
                return new MvxCommand(DoInspectionHistory);
            }
        }
        public IMvxCommand cmdLoadInspectorList
        {
            get
            {
                return new MvxCommand(GetInspectorList);
            }
        }
        public IMvxCommand InsertInspectorToLocalDB
        {
            get
            {
                return new MvxCommand(InsertInspectorListToLocalDB);
            }
        }
        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(Back);
            }
        }
        #endregion
        public static long QAFormTypeID = Int64.MinValue;
        #region Constructor

        /// <summary>
        /// Resolves the navigation service from the MvvmCross container and copies session values
        /// from AppGlobal. An instance therefore reflects the login, database name and service
        /// address current when it is created, and these copies do not follow later changes to
        /// AppGlobal.
        /// </summary>
        public PermitInspectionViewModel()
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            InstanceDBName = AppGlobal.InstanceDBName;
            FireDeptName = AppGlobal.FireDeptName;
            _JurisID = AppGlobal.objCurLogOn.iJurisID;
            Inspector = AppGlobal.PFName;
            objFRS_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
        }

        #endregion

        #region ViewModelMembers
        /// <summary>
        /// All events are parameterless, so handlers read state such as ErrorMsg,
        /// NavagationErrorMsg, CodedList or objInsInspectorList from this instance. The load,
        /// coded-list, print-finish, error, navigation-alert and inspector events are raised
        /// through InvokeOnMainThread. The start, print-start, reason and next-due events are
        /// raised directly on the calling thread.
        /// </summary>
        public event BelriniaNotification evtPermitInsLoadStart;
        public event BelriniaNotification evtPermitInsLoadFinish;
        public event BelriniaNotification evtPermitInsError;
        public event BelriniaNotification evtPermitInsStart;
        public event BelriniaNotification evtPermitInsFinish;
        public event BelriniaNotification evtPermitInsPrintCerStart;
        public event BelriniaNotification evtPermitInsPrintCerFinish;
        public event BelriniaNotification evtNotifyCodedList;
        public event BelriniaNotification evtRptDataRecived;
        public event BelriniaNotification evtReasonAdded;
        public event BelriniaNotification evtPageNavagationAlert;
        public event BelriniaNotification evtAddInspectorsDtls;
        public event BelriniaNotification evtNextDueDt;
        #endregion
        #region Method
        /// <summary>
        /// Comma-joined list built in setInspectionData and tested with Contains. Because it is a
        /// field, each call appends to the text that earlier calls built.
        /// </summary>
        string InsPermitTypeName = "";
        string TrimedInsType = "";
        /// <summary>
        /// Scratch strings shared by every place that builds an end time. Each place writes both
        /// just before parsing them.
        /// </summary>
        string Date;
        string Time;
        /// <summary>
        /// Day count for the next inspection, looked up in setInspectionData. At 0, its default,
        /// both date calculations fall back to the scheduled date or to seven days.
        /// </summary>
        int ReinsDays;
        /// <summary>
        /// Captured when the instance is created. The next-date fallbacks in setInspectionData
        /// therefore count from creation time, not from the moment they run.
        /// </summary>
        DateTime dt = DateTime.Now;
        /// <summary>
        /// Raises the start event, then hands FnGetCoded to BeginAsync. Only exceptions thrown
        /// while scheduling are caught here; FnGetCoded reports completion through
        /// evtNotifyCodedList.
        /// </summary>
        public async void GetCodedList()
        {
            try
            {
                ProcessPermitInsStart();
                BeginAsync(async () =>
                {
                    FnGetCoded();
                });
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }
        /// <summary>
        /// Replaces CodedList with the list for CodedValue and the logged-on jurisdiction, then
        /// notifies the view on the main thread. It has no catch of its own.
        /// </summary>
        private async void FnGetCoded()
        {
            CodedVM objCodedVM = new CodedVM();
            CodedList = new CodedList();
            CodedList = objCodedVM.GetCodeList(CodedValue, AppGlobal.objCurLogOn.iJurisID);
            NotifyCodeListToUI();
        }
        /// <summary>
        /// Queries a fixed code set for _JurisID. On failure it raises the navigation alert and
        /// returns whatever objCodedList already held, which is null the first time.
        /// </summary>
        public CodedList InspectorCodedList()
        {
            try
            {
                objCodedBL = new CodedBL();
                objCodedList = objCodedBL.SelectCodedValue(_JurisID, "110", "", "", "", "");
            }
            catch (Exception x)
            {
                DoNotAllowNavagation(x.Message);
            }
            return objCodedList;
        }

        /// <summary>
        /// Reads two captions and their field-usage flags from the global repository list by fixed
        /// numeric keys and pushes them into bound properties.
        /// </summary>
        public void DoCustomName()
        {
            try
            {
                CustomName = AppGlobal.AllRepositoryList.GetValue(7410012);
                lbCustomFieldUsage = AppGlobal.AllRepositoryList.GetFieldUsage(7410012);

                lblSystemID = AppGlobal.AllRepositoryList.GetValue(7456001);
                lbSystemIDFieldUsage = AppGlobal.AllRepositoryList.GetFieldUsage(7456001);
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }

        }
        /// <summary>
        /// Writes the representative name and signature text to the history row whose ID is taken
        /// from AppGlobal.SelectedRegistration. The inner catch reports a failed update; the outer
        /// one reports a failure while building the object.
        /// </summary>
        public void SaveSignature()
        {
            try
            {
                InsHistory objInsHistory = new InsHistory();
                objInsHistory.InsHistoryID = AppGlobal.SelectedRegistration;
                objInsHistory.RepresName = ApplicantNameForSignature;
                objInsHistory.RepresSignature = SignatureBytes;
                ZENDATROLog.Debug("Saving signature as binary Started");
                InsHistoryBL objInsHistoryBL = new InsHistoryBL();
                try
                {
                    objInsHistoryBL.UpdateOwnerSign(objInsHistory);
                    ZENDATROLog.Debug("Saving signature as binary Ended");
                }
                catch (Exception x)
                {
                    PermitInsErrorAlert(x.Message);
                }
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// First of three chained steps: subscribe to the session check, request it, and let
        /// HandleSessionActiveForContactDownload start the download when the session answers.
        /// ErrorMsg gets the progress text only; no event is raised here.
        /// </summary>
        public void DoDownloadContacts()
        {
            try
            {
                ErrorMsg = "Downloading Contacts...";
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleSessionActiveForContactDownload);
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }

        }
        /// <summary>
        /// Unsubscribes first, so one request gets one handling. A new delegate built from the same
        /// method and target compares equal, so -= removes the one added in DoDownloadContacts. The
        /// download starts only when the session is active and the network is reachable; otherwise
        /// the alert shows objErr's message or a fixed text.
        /// </summary>
        private void HandleSessionActiveForContactDownload(System.Boolean IsActive, System.Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleSessionActiveForContactDownload);
            if (IsActive)
            {
                try
                {
                    if (AppGlobal.IsNetworkReachable)
                    {
                        objFRS_WSInt.frwsDownloadGcContactsCompleted += new frwsDownloadGcContactsCompletedDelegate(HandlefrwsDownloadGcContactsCompleted);
                        objFRS_WSInt.DownloadGcContacts(AppGlobal.SelectedRegistration, AppGlobal.objCurLogOn.iJurisID, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID);
                    }
                    else
                    {
                        PermitInsErrorAlert("Network not reachable !");
                    }
                }
                catch (Exception x)
                {
                    PermitInsErrorAlert(x.Message);
                }
            }
            else
            {
                PermitInsErrorAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Accepts the result only when the success flag is set and no exception came back. A
        /// packet with a missing or empty contact list is reported as unavailable. Saving runs
        /// through BeginAsync via ContactsForPermit.
        /// </summary>
        private void HandlefrwsDownloadGcContactsCompleted(Tuple<bool, System.Exception, object> args)
        {

            try
            {
                objFRS_WSInt.frwsDownloadGcContactsCompleted -= new frwsDownloadGcContactsCompletedDelegate(HandlefrwsDownloadGcContactsCompleted);
                if (args.Item1 && args.Item2 == null)
                {
                    InspectionPacket objContactsPacket = (InspectionPacket)args.Item3;
                    if (objContactsPacket != null && objContactsPacket.ListGcContacts != null && objContactsPacket.ListGcContacts.Count > 0)
                    {
                        objInspectionPacket = objContactsPacket;
                        BeginAsync(async () =>
                        {
                            ContactsForPermit();
                        });
                    }

                    else
                    {
                        PermitInsErrorAlert("Contacts not available");
                    }
                }
                else
                {
                    PermitInsErrorAlert(args.Item2.Message);
                }
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// Shows the success text through the error-alert channel, so the view presents it the same
        /// way as an error. It is raised after InsertGCContactsToDB returns, whether or not that
        /// reported a failure.
        /// </summary>
        private async void ContactsForPermit()
        {
            InsertGCContactsToDB(objInspectionPacket);
            PermitInsErrorAlert("Contacts syncronised sucessfully.");
        }

        /// <summary>
        /// Inserts the contacts, then re-reads the permit's email contacts so new addresses appear;
        /// this relies on objInsPermitBL and objInsPermit from a finished load. The finally clears
        /// the packet's list, so a packet is inserted at most once: a second call finds a null list
        /// and does nothing. Failures outside the inner try raise no alert.
        /// </summary>
        public void InsertGCContactsToDB(InspectionPacket objInspectionPacket)
        {
            try
            {
                if (objInspectionPacket.ListGcContacts != null && objInspectionPacket.ListGcContacts.Count > 0)
                {
                    objGcContactsBL = new GcContactsBL();
                    try
                    {
                        objGcContactsBL.InsertByList(objInspectionPacket.ListGcContacts, AppGlobal.Is2018);
                        objPermitContactsEmailList = objInsPermitBL.GetPermitEmailContacts(objInsPermit.RegID, objInsPermit.StreetID, objInsPermit.Premise, objInsPermit.AptNo);
                    }
                    catch (Exception x)
                    {
                        PermitInsErrorAlert(x.Message);
                    }
                    finally
                    {
                        objGcContactsBL = null;
                        objInspectionPacket.ListGcContacts = null;
                    }

                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Sets the progress text before raising the event on the main thread, so the handler can
        /// display it.
        /// </summary>
        public void LoadPermitInsStart()
        {
            try
            {
                ErrorMsg = "Loading inspection in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtPermitInsLoadStart != null)
                    {
                        evtPermitInsLoadStart();
                    }
                }, true);
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// Clears ErrorMsg before raising the finish event, so a handler that reads it sees no
        /// leftover progress text.
        /// </summary>
        public void LoadPermitInsFinish()
        {
            try
            {
                ErrorMsg = "";
                InvokeOnMainThread(() =>
                {
                    if (evtPermitInsLoadFinish != null)
                    {
                        evtPermitInsLoadFinish();
                    }
                }, true);
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// Marshals evtNotifyCodedList to the main thread after FnGetCoded has replaced CodedList.
        /// Failures here are neither alerted nor logged.
        /// </summary>
        private void NotifyCodeListToUI()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtNotifyCodedList != null)
                    {
                        evtNotifyCodedList();
                    }
                }, true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Raises evtPermitInsStart directly rather than through InvokeOnMainThread.
        /// UpdateInspection calls it from inside the work passed to BeginAsync, so handlers run on
        /// whatever thread that is.
        /// </summary>
        public void ProcessPermitInsStart()
        {
            try
            {
                ErrorMsg = "";
                if (evtPermitInsStart != null)
                {
                    evtPermitInsStart();
                }
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// Ends a save that is not part of printing by navigating to the inspections list on the
        /// main thread.
        /// </summary>
        public void ProcessPermitInsFinish()
        {
            try
            {
                ErrorMsg = "";
                InvokeOnMainThread(() =>
                {
                   _navigationService.Navigate<ViewInspectionsViewModel>();
                }, true);
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// Raised directly. FnUpdateInspection calls it inside its own InvokeOnMainThread block
        /// after setting the upload text.
        /// </summary>
        public void PermitInsPrintCerStart()
        {
            try
            {
                ErrorMsg = "";
                if (evtPermitInsPrintCerStart != null)
                {
                    evtPermitInsPrintCerStart();
                }
            }
            catch (Exception x)
            {

                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// Ends the print progress state on the main thread. Among the print steps shown, only an
        /// inactive session before the upload calls it.
        /// </summary>
        public void PermitInsPrintCerFinish()
        {
            try
            {
                ErrorMsg = "";
                InvokeOnMainThread(() =>
                {
                    if (evtPermitInsPrintCerFinish != null)
                    {
                        evtPermitInsPrintCerFinish();
                    }
                }, true);
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// Shared channel for errors and status text: stores the message, logs it at debug level,
        /// then raises evtPermitInsError on the main thread. Failures in this path go only to the
        /// error log, so it never calls itself.
        /// </summary>
        public void PermitInsErrorAlert(string Message)
        {
            try
            {
                ErrorMsg = Message;
                ZENDATROLog.Debug("PermitInspection", Message);
                InvokeOnMainThread(() =>
                {
                    if (evtPermitInsError != null)
                    {
                        evtPermitInsError();
                    }
                }, true);
            }
            catch (Exception x)
            {
                ZENDATROLog.Error(x);
            }
        }

        /// <summary>
        /// Hands the report page its inputs through static properties. Each value comes from the
        /// loaded permit, with AppGlobal.CurrentPermit as fallback when the permit's value is
        /// unset: Int64.MinValue for the detail ID, empty for text. PermitIDNo has no fallback and
        /// is empty unless PermitNo is positive. Errors go only to the log, so a failed navigation
        /// shows no alert.
        /// </summary>
        private void NotifyReportCompletionToUI()
        {
            try
            {
                PermitInspectionMultiReportViewModel.PermitDtlID = objInsPermit.PermitDtlID != Int64.MinValue
                    ? objInsPermit.PermitDtlID
                    : AppGlobal.CurrentPermit.PermitDtlID;

                PermitInspectionMultiReportViewModel.PermitIDNo = objInsPermit.PermitNo > 0
                    ? ZENDATRO.Global.Counter.GetFormattedNo(ZENDATRO.Global.CounterType.PermitNo, objInsPermit.PermitNo) : ""
                    ;
                PermitInspectionMultiReportViewModel.AddressNo =
                    !string.IsNullOrEmpty(objInsPermit.Location)
                    ? objInsPermit.Location : AppGlobal.CurrentPermit.Location;

                PermitInspectionMultiReportViewModel.InsPermitType =
                    !string.IsNullOrEmpty(objInsPermit.PermitInsType) ?
                    objInsPermit.PermitInsType : AppGlobal.CurrentPermit.PermitInsType;

                _navigationService.Navigate<PermitInspectionMultiReportViewModel>();
            }
            catch (Exception x)
            {
                ZENDATROLog.Error(x);
            }
        }
        /// <summary>
        /// Navigates without setting the report page's static inputs, so that page shows whatever
        /// NotifyReportCompletionToUI last set.
        /// </summary>
        public void DoOpenReport()
        {
            try
            {
                _navigationService.Navigate<PermitInspectionMultiReportViewModel>();
            }
            catch (Exception x)
            {
                PermitInsErrorAlert (x.Message);
            }

        }

        /// <summary>
        /// Second alert channel, used by the inspector and coded-list paths. It writes
        /// NavagationErrorMsg and logs before raising evtPageNavagationAlert, and if raising fails,
        /// the exception message replaces the text.
        /// </summary>
        public void DoNotAllowNavagation(string Message)
        {
            NavagationErrorMsg = Message;
            ZENDATROLog.Debug(Message);
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtPageNavagationAlert != null)
                    {
                        evtPageNavagationAlert();
                    }
                }, true);
            }
            catch (Exception x)
            {
                NavagationErrorMsg = x.Message;
            }
        }

        private void Back()
        {
            try
            {
                _navigationService.Navigate<ViewInspectionsViewModel>();
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// Snapshots the unsaved screen values into the static _TempInsPermitInspection and
        /// publishes the permit in AppGlobal.CurrentPermit before navigating. The PermitInspec run
        /// after returning then restores them instead of reloading. DoShowQAForm and
        /// DoInspectionHistory build the same snapshot; DoShowQAForm also clears
        /// AppGlobal.IsfromRegistration, and DoInspectionHistory does not set
        /// QAFormViewModel.QAFormTypeID.
        /// </summary>
        private void DoPermithistory()
        {
            try
            {
                _TempInsPermitInspection = new InsPermitInspection();
                _TempInsPermitInspection.StartDttm = StartDttm != DateTime.MinValue ? StartDttm : DateTime.MinValue;
                _TempInsPermitInspection.IsPass = IsPass;
                _TempInsPermitInspection.Reason = FailReasonCode;
                _TempInsPermitInspection.Notes = Notes;
                _TempInsPermitInspection.ListInsPermitInsReason = objInsPermitInsReasonList;
                _TempInsPermitInspection.RepresName = ApplicantNameForSignature;
                _TempInsPermitInspection.RepresSignature = SignatureBytes;

                // The end time joins the start's calendar day with the current clock time to the
                // minute. Date is MM/dd/yy from StartDttm, Time is three spaces plus a 24-hour
                // HH:mm taken from now, and Convert.ToDateTime parses the joined text under the
                // current culture. Example: a start at 09:15 and a tap at 14:37 give an end at
                // 14:37 on the start day, with seconds at zero.
                Date = StartDttm.ToString("MM/dd/yy");
                Time = DateTime.Now.ToString("   HH:mm");
                _TempInsPermitInspection.EndDttm = Convert.ToDateTime(Date + Time);

                AppGlobal.CurrentPermit = objInsPermit;
                QAFormViewModel.QAFormTypeID = objInsPermit.QAFormID;

                objInsPermitInspectionBL = new InsPermitInspectionBL();
                // Re-reads the stored inspection row; its PermitInspectionID becomes the shared
                // key below when none is held yet.
                objInsPermitInspection = objInsPermitInspectionBL.Select(AppGlobal.SelectedRegistration);

                // Sets the shared inspection key only when none is held, meaning Int64.MinValue or
                // not positive. GetInspectorList and InsertInspectorListToLocalDB read this key,
                // and GetInspectorList resets it.
                if (AppGlobal.CurrentPermitInsCount == Int64.MinValue || AppGlobal.CurrentPermitInsCount <= 0)
                {
                    AppGlobal.CurrentPermitInsCount = objInsPermitInspection.PermitInspectionID;
                }

                _navigationService.Navigate<PermitInspectionHistoryViewModel>();
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }
        private void DoShowQAForm()
        {
            try
            {
                _TempInsPermitInspection = new InsPermitInspection();

                _TempInsPermitInspection.StartDttm = StartDttm != DateTime.MinValue ? StartDttm : DateTime.MinValue;
                _TempInsPermitInspection.IsPass = IsPass;
                _TempInsPermitInspection.Reason = FailReasonCode;
                _TempInsPermitInspection.Notes = Notes;
                _TempInsPermitInspection.ListInsPermitInsReason = objInsPermitInsReasonList;
                _TempInsPermitInspection.RepresName = ApplicantNameForSignature;
                _TempInsPermitInspection.RepresSignature = SignatureBytes;

                Date = StartDttm.ToString("MM/dd/yy");
                Time = DateTime.Now.ToString("   HH:mm");
                _TempInsPermitInspection.EndDttm = Convert.ToDateTime(Date + Time);

                AppGlobal.CurrentPermit = objInsPermit;
                // Extra step on the QA path: AppGlobal.IsfromRegistration is set to false before
                // the QA form opens.
                AppGlobal.IsfromRegistration = false;
                QAFormViewModel.QAFormTypeID = objInsPermit.QAFormID;

                objInsPermitInspectionBL = new InsPermitInspectionBL();
                objInsPermitInspection = objInsPermitInspectionBL.Select(AppGlobal.SelectedRegistration);

                if (AppGlobal.CurrentPermitInsCount == Int64.MinValue || AppGlobal.CurrentPermitInsCount <= 0)
                {
                    AppGlobal.CurrentPermitInsCount = objInsPermitInspection.PermitInspectionID;
                }
                _navigationService.Navigate<QAFormViewModel>();
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }
        /// <summary>
        /// Checks the signature rule first. It then either saves through FnUpdateInspec on
        /// BeginAsync or, once an upload has succeeded, navigates to the list without saving again.
        /// Inside UpdateInspection, IsPrint decides whether the save ends with navigation.
        /// </summary>
        private void DoFinishInspection()
        {
            try
            {
                if (CheckSignaturerequired())
                {
                    if (!IsUpload)
                    {
                        BeginAsync(async () =>
                        {
                            FnUpdateInspec();
                        });
                    }
                    else
                    {
                        _navigationService.Navigate<ViewInspectionsViewModel>();
                    }
                }
                else
                {
                    PermitInsErrorAlert("Required entry missing!");
                }
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// Wraps UpdateInspection so it can be passed to BeginAsync. With IsPrint false, that save
        /// ends by navigating to the list.
        /// </summary>
        private async void FnUpdateInspec()
        {
            UpdateInspection();
        }

        private void DoInspectionHistory()
        {
            try
            {
                _TempInsPermitInspection = new InsPermitInspection();
                _TempInsPermitInspection.StartDttm = StartDttm != DateTime.MinValue ? StartDttm : DateTime.MinValue;
                _TempInsPermitInspection.IsPass = IsPass;
                _TempInsPermitInspection.Reason = FailReasonCode;
                _TempInsPermitInspection.Notes = Notes;
                _TempInsPermitInspection.ListInsPermitInsReason = objInsPermitInsReasonList;
                _TempInsPermitInspection.RepresName = ApplicantNameForSignature;
                _TempInsPermitInspection.RepresSignature = SignatureBytes;


                Date = StartDttm.ToString("MM/dd/yy");
                Time = DateTime.Now.ToString("   HH:mm");
                _TempInsPermitInspection.EndDttm = Convert.ToDateTime(Date + Time);

                AppGlobal.CurrentPermit = objInsPermit;

                objInsPermitInspectionBL = new InsPermitInspectionBL();
                objInsPermitInspection = objInsPermitInspectionBL.Select(AppGlobal.SelectedRegistration);

                if (AppGlobal.CurrentPermitInsCount == Int64.MinValue || AppGlobal.CurrentPermitInsCount <= 0)
                {
                    AppGlobal.CurrentPermitInsCount = objInsPermitInspection.PermitInspectionID;
                }
                _navigationService.Navigate<PermitInspectionHistoryViewModel>();
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }

        }


        /// <summary>
        /// Guards run in this order: signature, email, start time, result. Every failing guard
        /// shows the same missing-entry text. Example: IsSendEmail true with ToEmail empty fails
        /// the second guard, while IsSendEmail false passes it whatever ToEmail holds.
        /// </summary>
        private void DoUploadandPrintCertificate()
        {
            try
            {
                if (CheckSignaturerequired())
                {
                    if ((IsSendEmail && !string.IsNullOrEmpty(ToEmail)) || !IsSendEmail)
                    {
                        if (StartDttm != DateTime.MinValue && StartDttm != null)
                        {
                            if (IsPass != Int16.MinValue)
                            {
                                // Once the upload has happened, the command requests the
                                // report instead of uploading again.
                                if (IsUpload)
                                {
                                    DoPrintCertificate();
                                }
                                else
                                {
                                    BeginAsync(async () =>
                                    {
                                        FnUpdateInspection();
                                    });
                                }
                            }
                            else
                            {
                                PermitInsErrorAlert("Required entry missing!");
                            }
                        }
                        else
                        {
                            PermitInsErrorAlert("Required entry missing!");
                        }
                    }
                    else
                    {
                        PermitInsErrorAlert("Required entry missing!");
                    }
                }
                else
                {
                    PermitInsErrorAlert("Required entry missing!");
                }
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// Sets IsPrint first so UpdateInspection saves without navigating away. Then, on the main
        /// thread, it shows the upload text, raises the print-start event and starts the session
        /// check whose handler performs the upload. The session check runs even when
        /// UpdateInspection has reported a missing entry or a failed write.
        /// </summary>
        private async void FnUpdateInspection()
        {
            IsPrint = true;
            UpdateInspection();

            InvokeOnMainThread(() =>
            {
                ErrorMsg = "Uploading permit...";
                PermitInsPrintCerStart();
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForPermitInspectionUpload);
                AppGlobal._appGlobal.IsClientSessionActive();
            }, true);

        }

        /// <summary>
        /// Unsubscribes itself first. On an active session it subscribes the upload callback and
        /// builds the packet from a fresh read of the selected inspection; the upload goes out only
        /// when the packet has at least one permit inspection. On an inactive session it ends the
        /// print state before showing objErr's message.
        /// </summary>
        private void HandleClientSessionResponseForPermitInspectionUpload(System.Boolean IsActive, System.Exception objErr)
        {
            try
            {
                AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForPermitInspectionUpload);
                if (IsActive)

                {
                    objFRS_WSInt.frwsPermitInspectionUploadCompleted += new frwsPermitInspectionUploadCompletedDelegate(HandlefrwsPermitInspectionUploadCompleted);

                    try
                    {
                        InsPermitInspectionBL objInspectionPermitInspectionBL = new InsPermitInspectionBL();
                        objInsPermitInspection = objInspectionPermitInspectionBL.Select(AppGlobal.SelectedRegistration);
                        objInspectionPacket = GetPermitInspctionPacket(AppGlobal.SelectedRegistration, objInsPermitInspection.PermitInspectionID);
                    }
                    catch (Exception x)
                    {
                        PermitInsErrorAlert(x.Message);
                    }
                    if (objInspectionPacket != null && objInspectionPacket.ListInsPermitInspection.Count > 0)
                    {
                        objFRS_WSInt.UploadPermitInspection(objInspectionPacket, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID, false);
                    }
                }
                else
                {
                    PermitInsPrintCerFinish();
                    PermitInsErrorAlert(objErr.Message);
                }
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// On success it resets the device copy via ResetPermitData and sets IsUpload so later
        /// commands skip the upload. It then either requests the report by email or goes straight
        /// to the report page. On failure it shows the message of the returned exception.
        /// </summary>
        private void HandlefrwsPermitInspectionUploadCompleted(Tuple<bool, System.Exception, object> args)
        {
            try
            {
                objFRS_WSInt.frwsPermitInspectionUploadCompleted -= new frwsPermitInspectionUploadCompletedDelegate(HandlefrwsPermitInspectionUploadCompleted);

                if (args.Item1 && args.Item2 == null)
                {
                    ResetPermitData(AppGlobal.SelectedRegistration);
                    IsUpload = true;
                    ErrorMsg = "Generating report...";
                    if (IsSendEmail)
                    {
                        DoPrintCertificate();
                    }
                    else
                    {
                        NotifyReportCompletionToUI();
                    }
                }
                else
                {
                    PermitInsErrorAlert(args.Item2.Message);
                }
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// Starts the report chain with a session check. The handler below asks the service for the
        /// report by permit number, passing ToEmail.
        /// </summary>
        private void DoPrintCertificate()
        {
            try
            {
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForGetPermitReport);
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// The report request uses the number of AppGlobal.CurrentPermit, which PermitInspec sets
        /// during load, together with the logged-on jurisdiction, session and user ID.
        /// </summary>
        private void HandleClientSessionResponseForGetPermitReport(System.Boolean IsActive, System.Exception objErr)
        {
            try
            {
                AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForGetPermitReport);

                if (IsActive)
                {
                    objFRS_WSInt.frwsGetPermitReportCompleted += new frwsGetPermitReportCompletedDelegate(HandlefrwsGetPermitReportCompleted);
                    objFRS_WSInt.GetPermitReport(AppGlobal.CurrentPermit.PermitNo.ToString(), AppGlobal.objCurLogOn.iJurisID, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID, ToEmail, AppGlobal.objCurLogOn.PFID);
                }
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }
        /// <summary>
        /// Accepts the report only when the call succeeded and sInsRptFile is non-empty. The
        /// service's sEmailResult then replaces ErrorMsg before the report page opens.
        /// </summary>
        private void HandlefrwsGetPermitReportCompleted(Tuple<bool, System.Exception, object> args)
        {
            try
            {
                objFRS_WSInt.frwsGetPermitReportCompleted -= new frwsGetPermitReportCompletedDelegate(HandlefrwsGetPermitReportCompleted);

                if (args.Item1 && args.Item2 == null)
                {
                    InsResultPacket rptResult = (InsResultPacket)args.Item3;

                    if (rptResult != null && !string.IsNullOrEmpty(rptResult.sInsRptFile))
                    {
                        PDFRpt = rptResult.sInsRptFile;
                        ErrorMsg = rptResult.sEmailResult;

                        NotifyReportCompletionToUI();
                    }
                    else
                    {
                        PermitInsErrorAlert("Error generating report!");
                    }
                }
                else
                {
                    PermitInsErrorAlert(args.Item2.Message);
                }
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }


        /// <summary>
        /// Chooses the packet query from AppGlobal.Is2018: values 2 and 3 use
        /// GetCompletedPermitInspectionByRefID, while 4 and every other value use the For2018
        /// variant. Example: Is2018 = 1 falls to the final else and takes the For2018 query. On an
        /// exception it alerts and returns null, and the caller's null check then keeps the upload
        /// from being sent.
        /// </summary>
        public InspectionPacket GetPermitInspctionPacket(long RefID, Int64 PermitDtlID)
        {
            try
            {
                InspectionPacketBL objInspectionPacketBL = new InspectionPacketBL();
                if (AppGlobal.Is2018 == 4)
                {
                    return objInspectionPacketBL.GetCompletedPermitInspectionByRefIDFor2018(RefID, PermitDtlID);
                }
                else if (AppGlobal.Is2018 == 3)
                {
                    return objInspectionPacketBL.GetCompletedPermitInspectionByRefID(RefID, PermitDtlID);
                }
                else if (AppGlobal.Is2018 == 2)
                {
                    return objInspectionPacketBL.GetCompletedPermitInspectionByRefID(RefID, PermitDtlID);
                }
                else
                {
                    return objInspectionPacketBL.GetCompletedPermitInspectionByRefIDFor2018(RefID, PermitDtlID);
                }
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
            return null;
        }

        //Reset Inspection record
        private void ResetRegistration(long RegID)
        {
            try
            {
                new InspectionPacketBL().ResetReg(RegID);
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// Leaves for the inspections list without writing anything.
        /// </summary>
        private void DoCancelInspection()
        {
            try
            {
                _navigationService.Navigate<ViewInspectionsViewModel>();
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        //Update inspection detail in InsHistory and InsPermitInspection
        private void UpdateInspection()
        {
            // Needs a start time and a chosen result. With both present it writes three things in
            // order, each in its own try so that a failure is alerted and the next write still
            // runs: the inspection row, the history row, then the reason list. Navigation to the
            // list follows only when IsPrint is false.
            try
            {
                if (StartDttm != DateTime.MinValue && StartDttm != null)
                {
                    if (IsPass != Int16.MinValue)
                    {
                        ProcessPermitInsStart();
                        InsPermitInspectionBL objInsPermitInspectionBL = new InsPermitInspectionBL();
                        InsHistoryBL objInsHistoryBL = new InsHistoryBL();


                        try
                        {
                            objInsPermitInspectionBL.DeviceUpdate(CreateInspectionObj());
                        }
                        catch (Exception x)
                        {
                            PermitInsErrorAlert(x.Message);
                        }

                        try
                        {
                            // HistoryID stays Int64.MinValue if the lookup throws, which leads to
                            // the insert branch. A positive ID updates that latest history row
                            // with fresh values; zero or less inserts a new in-progress row,
                            // passing 0 as the second argument.
                            long HistoryID = Int64.MinValue;
                            try
                            {
                                HistoryID = objInsHistoryBL.GetPermitLatestHistoryID(AppGlobal.SelectedRegistration, AppGlobal.objCurLogOn.iJurisID);
                            }
                            catch (Exception x)
                            {
                                PermitInsErrorAlert(x.Message);
                            }

                            if (HistoryID > 0)
                            {
                                InsHistory objInsHistory = CreateHistory();
                                objInsHistory.InsHistoryID = HistoryID;
                                try
                                {
                                    objInsHistoryBL.UpdateDonePermitHistory(objInsHistory);
                                }
                                catch (Exception x)
                                {
                                    PermitInsErrorAlert(x.Message);
                                }
                            }
                            else
                            {
                                objInsHistoryBL.InsertInProgressIns(CreateHistory(), 0);
                            }

                        }
                        catch (Exception x)
                        {
                            PermitInsErrorAlert(x.Message);
                        }

                        InsPermitInsReasonBL objInsPermitInsReasonBL = new InsPermitInsReasonBL();
                        try
                        {
                            // Passes the whole in-memory reason list for the selected
                            // registration. A failure here raises no alert.
                            objInsPermitInsReasonBL.InsertByList(objInsPermitInsReasonList, AppGlobal.SelectedRegistration);
                        }
                        catch (Exception)
                        {
                        }

                        if (!IsPrint)
                        {
                            ProcessPermitInsFinish();
                        }
                    }
                    else
                        PermitInsErrorAlert("Required entry missing!");
                }
                else
                    PermitInsErrorAlert("Required entry missing!");
            }

            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }
        /// <summary>
        /// Called only from the successful upload callback, to reset the local permit data for the
        /// registration that was sent.
        /// </summary>
        private void ResetPermitData(long RefID)
        {
            try
            {
                new InspectionPacketBL().ResetPermitData( RefID);
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }
        //Create Inspection Object for InsPermitInspection table
        private InsPermitInspection CreateInspectionObj()
        {
            try
            {
                // Builds the row that DeviceUpdate writes, keyed by
                // AppGlobal.SelectedRegistration, with the current user as performer and modifier
                // and IsDeviceDB set to 1. If building fails it alerts and returns null.
                InsPermitInspection objInsPermitInspObj = new InsPermitInspection
                {
                    PermitInspectionID = AppGlobal.SelectedRegistration,
                    PerformedPFID = AppGlobal.objCurLogOn.PFID,
                    StartDttm = StartDttm,
                };
                Date = StartDttm.ToString("MM/dd/yy");
                Time = DateTime.Now.ToString("   HH:mm");
                objInsPermitInspObj.EndDttm = Convert.ToDateTime(Date + Time);
                objInsPermitInspObj.IsPass = IsPass;
                objInsPermitInspObj.Notes = Notes;
                objInsPermitInspObj.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                objInsPermitInspObj.Reason = FailReasonCode;
                objInsPermitInspObj.InsName = InspectionType;
                // ReInsDttm keeps NextInsDt unless IsPass is 1. Example: IsPass 0 with a next date
                // stores that text, while IsPass 1 stores an empty string.
                objInsPermitInspObj.ReInsDttm = IsPass != 1 ? NextInsDt : "";
                objInsPermitInspObj.IsDeviceDB = (short)1;
                return objInsPermitInspObj;
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
                return null;
            }
        }

        //Create History object for Inshistory
        private InsHistory CreateHistory()
        {
            try
            {
                // History row for the selected registration, stamped with the current user and
                // time. InsBeginDttm is StartDttm, and the end time is built the same way as in
                // CreateInspectionObj.
                InsHistory objInsHistory = new InsHistory
                {
                    RefID = AppGlobal.SelectedRegistration,
                    JurisID = AppGlobal.objCurLogOn.iJurisID,
                    InsPFID = AppGlobal.objCurLogOn.PFID,
                    CreatedDttm = DateTime.Now,
                    CreatedPFID = AppGlobal.objCurLogOn.PFID,
                    InsBeginDttm = StartDttm
                };
                Date = StartDttm.ToString("MM/dd/yy");
                Time = DateTime.Now.ToString("   HH:mm");
                objInsHistory.InsEndDttm = Convert.ToDateTime(Date + Time);
                objInsHistory.TotalMin = Int16.MinValue;

                // Fixed flag and code values set on every row this method builds. They do not
                // depend on the result or reasons entered.
                objInsHistory.IsNoViolation = 1;
                objInsHistory.IsNoEntry = 0;
                objInsHistory.InsType = "7";
                objInsHistory.InsStatus = "1";
                objInsHistory.IsManual = 0;
                objInsHistory.IsFPB = 0;
                objInsHistory.IsLatest = 1;
                objInsHistory.RepresName = ApplicantNameForSignature;
                objInsHistory.RepresSignature = SignatureBytes;
                objInsHistory.IsDeviceDB = (short)1;
                return objInsHistory;
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
                return null;
            }
        }

        /// <summary>
        /// Chooses the key: the loaded inspection's PermitInspectionID when it is set, otherwise
        /// AppGlobal.CurrentPermitInsCount; it needs objInsPermitInspection from a finished load.
        /// The finally resets CurrentPermitInsCount to Int64.MinValue whether or not the query
        /// worked, and the add-inspectors event fires afterwards in both cases.
        /// </summary>
        private void GetInspectorList()
        {
            try
            {
                if (objInsPermitInspection.PermitInspectionID != Int64.MinValue)
                {
                    objInsInspectorBL = new InsInspectorBL();
                    objInsInspectorList = objInsInspectorBL.InspectorListwithRefID(objInsPermitInspection.PermitInspectionID);
                }
                else
                {
                    objInsInspectorBL = new InsInspectorBL();
                    objInsInspectorList = objInsInspectorBL.InspectorListwithRefID(AppGlobal.CurrentPermitInsCount);
                }
            }
            catch (Exception x)
            {
                DoNotAllowNavagation(x.Message);
            }
            finally
            {
                objInsHistoryBL = null;
                AppGlobal.CurrentPermitInsCount = Int64.MinValue;
            }
            NotifyAddInspectorsToUI();
        }

        private void NotifyAddInspectorsToUI()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtAddInspectorsDtls != null)
                    {
                        evtAddInspectorsDtls();
                    }
                }, true);
            }
            catch (Exception x)
            {
                DoNotAllowNavagation(x.Message);
            }
        }

        /// <summary>
        /// Replaces the stored inspectors for one key: it deletes all rows for the key,
        /// bulk-inserts the in-memory list with Regid, then re-reads the list so
        /// objInsInspectorList holds the stored form. With no held CurrentPermitInsCount the key is
        /// the selected inspection's PermitInspectionID, and nothing happens unless that ID is
        /// positive. A null or empty list still runs the delete, which leaves no inspectors stored.
        /// </summary>
        public void InsertInspectorListToLocalDB()
        {
            if (AppGlobal.CurrentPermitInsCount == Int64.MinValue || AppGlobal.CurrentPermitInsCount <= 0)
            {
                try
                {
                    objInsPermitInspectionBL = new InsPermitInspectionBL();
                    objInsPermitInspection = objInsPermitInspectionBL.Select(AppGlobal.SelectedRegistration);

                    if (objInsPermitInspection.PermitInspectionID > 0)
                    {
                        try
                        {
                            objInsInspectorBL = new InsInspectorBL();
                            objInsInspectorBL.DeleteByRefID(objInsPermitInspection.PermitInspectionID);

                            if (objInsInspectorList != null && objInsInspectorList.Count > 0)
                            {
                                objInsInspectorBL.BulkInsertWithRefID(objInsInspectorList, objInsPermitInspection.PermitInspectionID, Regid);
                                objInsInspectorList = objInsInspectorBL.InspectorListwithRefID(objInsPermitInspection.PermitInspectionID);
                            }

                        }
                        catch (Exception x)
                        {
                            DoNotAllowNavagation(x.Message);
                        }

                        finally
                        {
                            objInsHistoryBL = null;
                        }
                    }
                }
                catch (Exception x)
                {
                    DoNotAllowNavagation(x.Message);
                }
            }
            else
            {
                try
                {
                    // This branch is reached only with a positive key, so this check passes
                    // whenever it runs.
                    if (AppGlobal.CurrentPermitInsCount > 0)
                    {
                        try
                        {
                            objInsInspectorBL = new InsInspectorBL();
                            objInsInspectorBL.DeleteByRefID(AppGlobal.CurrentPermitInsCount);

                            if (objInsInspectorList != null && objInsInspectorList.Count > 0)
                            {
                                objInsInspectorBL.BulkInsertWithRefID(objInsInspectorList, AppGlobal.CurrentPermitInsCount, Regid);
                                objInsInspectorList = objInsInspectorBL.InspectorListwithRefID(AppGlobal.CurrentPermitInsCount);
                            }
                        }
                        catch (Exception x)
                        {
                            DoNotAllowNavagation(x.Message);
                        }

                        finally
                        {
                            objInsHistoryBL = null;
                        }
                    }
                }
                catch (Exception x)
                {
                    DoNotAllowNavagation(x.Message);
                }
            }
        }

        /// <summary>
        /// Shows the load progress state, then runs PermitInspec through BeginAsync. PermitInspec
        /// ends by raising the load-finish event.
        /// </summary>
        private void DoLoadPermit()
        {
            try
            {
                LoadPermitInsStart();
                BeginAsync(async () =>
                {
                    PermitInspec();
                });
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }
        /// <summary>
        /// Two sources. With no snapshot it reads the permit, inspection and reasons for
        /// AppGlobal.SelectedRegistration and refreshes isSignature. With a snapshot it takes the
        /// permit from AppGlobal.CurrentPermit and the inspection and reasons from the snapshot,
        /// then clears both globals. Either way AppGlobal.CurrentPermit is set back to the permit
        /// before the screen values are filled.
        /// </summary>
        private async void PermitInspec()
        {
            if (_TempInsPermitInspection == null)
            {
                GetParamValue();
                objInsPermitBL = new InsPermitBL();
                objInsPermitInspectionBL = new InsPermitInspectionBL();
                objInsPermitInsReasonBL = new InsPermitInsReasonBL();

                try
                {
                    objInsPermit = objInsPermitBL.SelectPermitByIns(AppGlobal.SelectedRegistration);

                    objInsPermitInspection = objInsPermitInspectionBL.Select(AppGlobal.SelectedRegistration);

                    // Read failures here are ignored. A field not reached keeps its earlier value,
                    // and later steps report their own errors.
                    objInsPermitInsReasonList = objInsPermitInsReasonBL.SelectByList(AppGlobal.SelectedRegistration);
                }
                catch (Exception)
                {

                }
            }
            else
            {
                try
                {
                    objInsPermit = AppGlobal.CurrentPermit;
                    objInsPermitInspection = _TempInsPermitInspection;
                    objInsPermitInsReasonList = _TempInsPermitInspection.ListInsPermitInsReason;
                    _TempInsPermitInspection = null;
                    AppGlobal.CurrentPermit = null;
                }
                catch (Exception)
                {

                }
            }
            try
            {
                // A positive result from the QA completion check sets AppGlobal.IsQASaved; any
                // other result clears it. A failed check alerts and leaves the flag as it was.
                AppGlobal.CurrentAnsMaterID = objBelriniaQAAnsMasterBL.CheckIsQACompleted(AppGlobal.SelectedRegistration);
                if (AppGlobal.CurrentAnsMaterID > 0)
                    AppGlobal.IsQASaved = true;
                else
                    AppGlobal.IsQASaved = false;
            }
            catch (Exception e)
            {
                PermitInsErrorAlert(e.Message);
            }

            AppGlobal.CurrentPermit = objInsPermit;
            // setInspectionData reads objInsPermit and objInsPermitInspection, so it has to run
            // after both sources above.
            setInspectionData();

            if (objInsPermit != null)
                IsQAFormAvailable = (objInsPermit.QAFormID == Int64.MinValue || objInsPermit.QAFormID <= 0) ? false : true;
            DoCustomName();
            GetToEmailID();
            StoreInspermitValues();
            LoadPermitInsFinish();
        }

        /// <summary>
        /// Copies the permit's location keys into the statics. With no permit loaded, the
        /// NullReferenceException is caught and alerted.
        /// </summary>
        public void StoreInspermitValues()
        {
            try
            {
                Regid = objInsPermit.RegID;
                StreetID = objInsPermit.StreetID;
                Premise = objInsPermit.Premise;
                AptNo = objInsPermit.AptNo;
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// Reads one numeric parameter into isSignature: ParamValue when non-empty, otherwise
        /// DefaultValue, otherwise 0. Each value is trimmed first, so " 1 " gives 1. A non-numeric
        /// value makes Convert.ToInt32 throw; the alert fires and isSignature keeps its previous
        /// value.
        /// </summary>
        private void GetParamValue()
        {
            try
            {
                objInsParameter = new InsParameter();
                objInsViolationBL = new InsViolationBL();
                objInsParameter = objInsViolationBL.GetParamValue(3139);
                if (objInsParameter != null)
                {
                    if (!string.IsNullOrEmpty(objInsParameter.ParamValue))
                    {
                        isSignature = Convert.ToInt32(objInsParameter.ParamValue.Trim());
                    }
                    else if (!string.IsNullOrEmpty(objInsParameter.DefaultValue))
                    {
                        isSignature = Convert.ToInt32(objInsParameter.DefaultValue.Trim());
                    }
                    else
                    {
                        isSignature = 0;
                    }
                }
                else
                {
                    isSignature = 0;
                }
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
            finally
            {
                objInsViolationBL = null;
             }
        }

        /// <summary>
        /// Looks up the applicant's email by PermitID and the address's email contacts by the four
        /// location keys. A null permit ends in the catch with an alert.
        /// </summary>
        private void GetToEmailID()
        {
            try
            {
                //make email addr
                objInsPermitBL = new InsPermitBL();
                ApplicantEmail = objInsPermitBL.GetPermitApplicantEmail(objInsPermit.PermitID);
                objPermitContactsEmailList = objInsPermitBL.GetPermitEmailContacts(objInsPermit.RegID, objInsPermit.StreetID, objInsPermit.Premise, objInsPermit.AptNo);
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        #region Private Method
        /// <summary>
        /// Pushes permit and inspection fields into bound properties. For a result other than a
        /// pass it then works out NextInsDt, and it fetches the description of the stored fail
        /// reason.
        /// </summary>
        private void setInspectionData()
        {
            try
            {
                if (objInsPermit != null)
                {
                    // PermitID shows the formatted counter only for a positive PermitNo; 0 or less
                    // gives empty text.
                    PermitID = objInsPermit.PermitNo > 0
                        ? ZENDATRO.Global.Counter.GetFormattedNo(ZENDATRO.Global.CounterType.PermitNo, objInsPermit.PermitNo) : ""
                        ;
                    KBlockLot = objInsPermit.KBlock + "/" + objInsPermit.lot;
                    Address = objInsPermit.Location;
                    PermitType = objInsPermit.PermitType;
                    InspectionType = objInsPermit.PermitInsType;
                    CustomDesc = objInsPermit.Custom1;
                    ApplicantName = objInsPermit.ApplicantName;
                    ApplicantAddress = objInsPermit.ApplicantAddr;
                    ApplicantCSZ = objInsPermit.CSZ;
                    // Formats the phone only when it is non-null, not blank and at least 10
                    // characters long; the length check counts any surrounding spaces. Example: a
                    // 9-character number gives an empty string.
                    ApplicantPhoneNbr = objInsPermit.PhoneNo != null && !string.IsNullOrEmpty(objInsPermit.PhoneNo.Trim()) && !string.IsNullOrWhiteSpace(objInsPermit.PhoneNo.Trim()) && objInsPermit.PhoneNo.Length >= 10 ? AppGlobal.FormatPhoneNbr(objInsPermit.PhoneNo) : "";
                    InsPermitCloseAmt = objInsPermit.InsPermitCloseAmt;
                }

                if (objInsPermitInspection != null)
                {
                    InsPermitInspectionBL objInsPermitInspectionBL = new InsPermitInspectionBL();

                    StartDttm = objInsPermitInspection.StartDttm;
                    IsPass = objInsPermitInspection.IsPass;
                    Notes = objInsPermitInspection.Notes;
                    FailReasonCode = objInsPermitInspection.Reason;
                    // Any result other than 1, including the unset Int16.MinValue, goes through
                    // the next-date logic; only 1 clears NextInsDt.
                    if (IsPass != 1)
                    {
                        try
                        {
                            objCRItemInspectionBL = new CRItemInspectionBL();
                            objCRItemInspectionList = new CRItemInspectionList();
                            objCRItemInspectionList = objCRItemInspectionBL.SelectPermitInsType(AppGlobal.objCurLogOn.iJurisID);

                            if (objCRItemInspectionList != null && objCRItemInspectionList.Count > 0)
                            {
                                for (int i = 0; i < objCRItemInspectionList.Count; i++)
                                {
                                    // Builds "A, B, " from every configured type name. The later
                                    // Contains test is a substring match, so a name that sits
                                    // inside a longer configured name also matches.
                                    InsPermitTypeName = InsPermitTypeName + objCRItemInspectionList[i].PermitInsType + ", ";
                                }

                                // Trimming runs only when the type contains "ReInspection"
                                // somewhere, compared case-sensitively.
                                if (objInsPermit.PermitInsType.Contains("ReInspection"))
                                {
                                    // The arrays spell the prefix and suffix strings, which are
                                    // removed only when present, as whole strings.
                                    char[] Mobiletrim = { 'M', 'o', 'b', 'i', 'l', 'e', '-' };
                                    char[] ReInstrim = { '-', 'R', 'e', 'I', 'n', 's', 'p', 'e', 'c', 't', 'i', 'o', 'n' };

                                    // Example: "Mobile-Annual-ReInspection" loses the prefix and
                                    // then the suffix and becomes "Annual", and
                                    // "Annual-ReInspection" also becomes "Annual". The trimmed
                                    // value is written back into objInsPermit.PermitInsType, while
                                    // InspectionType keeps the untrimmed text.
                                    TrimedInsType = objInsPermit.PermitInsType;
                                    string MobilePrefix = new string(Mobiletrim);
                                    string ReInsSuffix = new string(ReInstrim);
                                    if (TrimedInsType.StartsWith(MobilePrefix, StringComparison.Ordinal))
                                        TrimedInsType = TrimedInsType.Substring(MobilePrefix.Length);
                                    if (TrimedInsType.EndsWith(ReInsSuffix, StringComparison.Ordinal))
                                        TrimedInsType = TrimedInsType.Substring(0, TrimedInsType.Length - ReInsSuffix.Length);
                                    objInsPermit.PermitInsType = TrimedInsType;
                                }
                                // ReinsDays is looked up only when the possibly trimmed type
                                // appears in the joined list; otherwise it keeps its earlier
                                // value, which is 0 on a fresh instance.
                                if (InsPermitTypeName != null && InsPermitTypeName.Contains(objInsPermit.PermitInsType))
                                {
                                    ReinsDays = objCRItemInspectionBL.SelectReInsDays(objInsPermit.PermitInsType, AppGlobal.objCurLogOn.iJurisID);
                                }
                            }
                        }
                        catch (Exception x)
                        {
                            PermitInsErrorAlert(x.Message);
                        }

                        // Three cases, each producing text through Convert.ToString under the
                        // current culture. No day count with a ReInspection type gives the
                        // scheduled date when one is stored, else dt. A non-zero day count gives
                        // dt plus that many days. Otherwise the result is dt plus 7 days. Example:
                        // ReinsDays 10 gives ten days after dt.
                        if (ReinsDays == 0 && InspectionType.Contains("ReInspection"))
                        {
                            if (objInsPermitInspection.ScheduledDttm != DateTime.MinValue)
                            {
                                NextInsDt = Convert.ToString(objInsPermitInspection.ScheduledDttm);
                            }
                            else
                            {
                                NextInsDt = Convert.ToString(dt);
                            }
                        }
                        else if (ReinsDays != 0)
                        {
                            NextInsDt = Convert.ToString(dt.AddDays(ReinsDays));
                        }
                        else
                        {
                            NextInsDt = Convert.ToString(dt.AddDays(7));
                        }
                    }
                    else
                    {
                        NextInsDt = "";
                    }


                    // The description is read only when a reason code exists; otherwise
                    // FailReasonDesc keeps its earlier value.
                    if (!string.IsNullOrEmpty(FailReasonCode))
                    {
                        FailReasonDesc = objInsPermitInspectionBL.SelectCodedValue(AppGlobal.objCurLogOn.iJurisID, "4523", FailReasonCode);
                    }

                    // Restores the stored representative signature and name, so
                    // CheckSignaturerequired sees the saved signature after a reload.
                    SignatureBytes = objInsPermitInspection.RepresSignature;
                    ApplicantNameForSignature = objInsPermitInspection.RepresName;
                }
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        #endregion

        /// <summary>
        /// Needs a reason code. With a selected row, meaning DeleteReason above Int32.MinValue, it
        /// overwrites that row's code, description and notes; otherwise it appends a new reason and
        /// creates the list when none was loaded. Example: DeleteReason 2 edits the third entry,
        /// while Int32.MinValue appends. Only the in-memory list changes until UpdateInspection
        /// writes it.
        /// </summary>
        private void DoAddFailReason()
        {
            try
            {
                if (!string.IsNullOrEmpty(FailReasonCode))
                {
                    if (DeleteReason > Int32.MinValue)
                    {
                        objInsPermitInsReasonList[DeleteReason].Reason = FailReasonCode;
                        objInsPermitInsReasonList[DeleteReason].ReasonDesc = FailReasonDesc;
                        objInsPermitInsReasonList[DeleteReason].Notes = Notes;
                    }
                    else
                    {
                        if (objInsPermitInsReasonList == null)
                        {
                            objInsPermitInsReasonList = new InsPermitInsReasonList();
                        }
                        objInsPermitInsReasonList.Add(CreateReasonObject());
                    }
                    NotifyReasonAddToUI();
                }
                else
                {
                    PermitInsErrorAlert("Select reason to add.");
                }
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// Copies the current reason code, notes, description and jurisdiction into a new reason.
        /// It returns null only if building the object itself fails.
        /// </summary>
        public InsPermitInsReason CreateReasonObject()
        {
            InsPermitInsReason objInsPermitInsReasonObj = null;

            try
            {
                objInsPermitInsReasonObj = new InsPermitInsReason();
                objInsPermitInsReasonObj.Reason = FailReasonCode;
                objInsPermitInsReasonObj.Notes = Notes;
                objInsPermitInsReasonObj.ReasonDesc = FailReasonDesc;
                objInsPermitInsReasonObj.JurisID = AppGlobal.objCurLogOn.iJurisID;
            }
            catch (Exception)
            {
            }
            return objInsPermitInsReasonObj;
        }

        /// <summary>
        /// Removes the entry at DeleteReason from the list's inner collection and tells the view.
        /// An index outside the list throws, and the message is shown through the error alert.
        /// </summary>
        private void DoDeleteFailReason()
        {
            try
            {
                if (FailReasonCode != null)
                {
                    objInsPermitInsReasonList.objInsPermitInsReasonList.RemoveAt(DeleteReason);
                    NotifyReasonAddToUI();
                }
                else
                {
                    PermitInsErrorAlert("Select reason to add.");
                }
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// Counts from StartDttm, not from dt as setInspectionData does: StartDttm plus ReinsDays
        /// when positive, otherwise plus 7 days. Example: ReinsDays 0 gives seven days after the
        /// start. Without a start time nothing changes and no event fires.
        /// </summary>
        private void DoCalcNextDueDt()
        {
            try
            {
                if (StartDttm != null && StartDttm != DateTime.MinValue)
                {
                    if (ReinsDays != Int32.MinValue && ReinsDays > 0)
                    {
                        NextInsDt = Convert.ToString(StartDttm.AddDays(ReinsDays));
                    }
                    else
                    {
                        NextInsDt = Convert.ToString(StartDttm.AddDays(7));
                    }
                    NotifyNextDuetoUI();
                }
            }
            catch (Exception x)
            {
                PermitInsErrorAlert(x.Message);
            }
        }

        /// <summary>
        /// Raised directly on the calling thread; failures are only logged, with no alert.
        /// </summary>
        private void NotifyReasonAddToUI()
        {
            try
            {
                if (evtReasonAdded != null)
                {
                    evtReasonAdded();
                }
            }
            catch (Exception x)
            {
                ZENDATROLog.Error(x);
            }
        }

        /// <summary>
        /// Raised directly after DoCalcNextDueDt has updated NextInsDt; failures are only logged.
        /// </summary>
        private void NotifyNextDuetoUI()
        {
            try
            {
                if (evtNextDueDt != null)
                {
                    evtNextDueDt();
                }
            }
            catch (Exception x)
            {
                ZENDATROLog.Error(x);
            }
        }

        #endregion
    }
}
