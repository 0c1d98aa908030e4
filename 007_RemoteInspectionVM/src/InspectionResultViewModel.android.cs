/*
 * Runs the inspection result screen. It loads the violation list and any saved signature for the
 * selected registration, checks the owner signature, saves it locally, and then runs a chained
 * upload to the server before the report screen opens. The upload is a series of callbacks, each
 * behind a client session check: contact changes, the completed inspection packet, violation
 * images one at a time, attachments one at a time, registration changes, and finally a fresh
 * download of the registration that replaces the local rows. The steps share state through
 * instance fields, counters and AppGlobal values, and every failure is reported through
 * PageNavagationAlert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENDATRO.Phoenix.Object.Inspection;
using static Belrinia.Global.Device.State;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Navigation;
using System.IO;
using RemoteInspection.WSInterface;
using RemoteInspection.BL;
using Belrinia.Global.Device;
using ZENDATRO.Global.Helper;

namespace RemoteInspection.VM
{
    /// <summary>
    /// An MvvmCross view model. Its events pass no arguments, so handlers read properties such as
    /// NavagationErrorMsg and RPTStatusMsg to learn what happened.
    /// </summary>
    public class InspectionResultViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once in the constructor from the MvvmCross container; every screen change in
        /// this class goes through it.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;
        #region"Public Variable Declaration"
        /// <summary>
        /// Filled by VoilationInspectionComplete with the violations for regID and the selected
        /// inspection types, before evtCurrentViolationListReceived is raised.
        /// </summary>
        public InsViolationList objInsViolationList;
      
        /// <summary>
        /// Holds the parameter row read in GetParamValue; its ParamValue, or DefaultValue when
        /// ParamValue is empty, becomes isSignature.
        /// </summary>
        public InsParameter objInsParameter;
        #endregion
        #region"Private Variable Declaration"
        /// <summary>
        /// Copied from AppGlobal when the instance is created; a later change to
        /// AppGlobal.FireDeptName is not seen here unless the FireDeptName property is set.
        /// </summary>
        string _FireDeptName = AppGlobal.FireDeptName;
        InsViolationBL objInsViolationBL;
        InsHistoryBL objInsHistoryBL;
        /// <summary>
        /// Used two ways: GetInprogressInspectionData stores the loaded history here for
        /// VoilationInspectionComplete to read, while SaveSignature and UpdateHistory build a fresh
        /// one and set it back to null when they finish.
        /// </summary>
        InsHistory objInsHistory;
        /// <summary>
        /// Packet built by GetInspectedData or GetInspectedData16 and sent to the server;
        /// NotifyUploadComplete later passes it to ResetData, which reads its ListInsHist.
        /// </summary>
        InspectionPacket objInspectionPacket;
        /// <summary>
        /// Registration changes read in HandleClientSessionResponseForRegistrationDtlsUpload and
        /// shared with the attachment loop, which indexes its ListTxtAttach; ResetRegistration sets
        /// it to null after the changes are accepted.
        /// </summary>
        InsRegistrationPacket objInsRegistrationPacket;
        /// <summary>
        /// Created and set back to null by several methods in turn, so it only holds a value while
        /// the method that set it is running.
        /// </summary>
        public InspectionPacketBL objInspectionPacketBL;
        GcContactsBL objGcContactsBL;
        InsDueBL objInsDueBL;
        /// <summary>
        /// Rows for the image currently being uploaded; only element 0 is used, and ImageUploading
        /// reads its ImgID and RefID after the server confirms the upload.
        /// </summary>
        ZENDATROImageStoreList objZENDATROImageStoreList;
        /// <summary>
        /// Number of IDs in ImgID when the image loop starts; the loop moves on to registration
        /// changes once UploadedViolationImgCount reaches it.
        /// </summary>
        int TotalViolationImageCount;
        /// <summary>
        /// Device violation image IDs read in NotifyUploadComplete; UploadedViolationImgCount is
        /// the index of the next one to send.
        /// </summary>
        List<long> ImgID;
        /// <summary>
        /// Web service client, created on demand by InitializeWSEvents.
        /// HandleGetRegistrationDetailsCompleted sets it to null, so the first step of a later
        /// upload run creates a new one.
        /// </summary>
        public FireRemoteService objFRS_WSInt;
        /// <summary>
        /// Registration packet downloaded after the registration changes are accepted;
        /// InspectionPacketToDB writes it to the local database, and InsertDataToDB clears its
        /// lists and then the field itself.
        /// </summary>
        InspectionPacket objDownloadedInsPacket;
        /// <summary>
        /// Index of the next attachment in objInsRegistrationPacket.ListTxtAttach; set back to 0
        /// once the index equals the attachment total.
        /// </summary>
        short _AttachmentUploadedCount;
        /// <summary>
        /// Device TxtAttachID of the attachment being uploaded, kept so the completion handler can
        /// delete that local row before it inserts the server's copy.
        /// </summary>
        long _CurrentAttachID;

        GcContRelationBL objGcContRelationBL;
        #endregion
        #region"Properties"

        public short AttachmentUploadedCount
        {
            get { return _AttachmentUploadedCount; }
            set { _AttachmentUploadedCount = value; }
        }
        public long CurrentAttachID
        {
            get { return _CurrentAttachID; }
            set { _CurrentAttachID = value; }
        }
        /// <summary>
        /// Backing field for RPTStatusMsg; the upload chain overwrites it at each stage, for
        /// example with "Uploading inspection to server..." just before the packet is sent.
        /// </summary>
        string _RPTStatusMsg;
        /// <summary>
        /// Counts images handled, whether the upload succeeded or failed, so it also serves as the
        /// loop index into ImgID.
        /// </summary>
        short _UploadedViolationImgCount;
        DateTime _inspctnDate;
        DateTime _inspctnstartTime;
        DateTime _inspctncompletedTime;
        DateTime _reInsptnDate;
        string _inspectionDate;
        string _startTime;
        string _completedTime;
        string _reInsptnSchduledDate;
        string _fireInspectorName;
        string _buildingOwnerName;
        /// <summary>
        /// Signature as text; CheckSignaturerequired treats null or empty as no signature, and
        /// SaveSignature writes it to the history row.
        /// </summary>
        string _SignatureBytes;
        /// <summary>
        /// Set by GetParamValue from the parameter table; 0 when neither the value nor the default
        /// is present.
        /// </summary>
        int _isSignature;
        string _PDFRpt;
        /// <summary>
        /// History ID returned by the server after the packet upload; ResetData passes it to
        /// InsertRptData as the key of the new report row.
        /// </summary>
        long _RptHistoryID;
        /// <summary>
        /// True once the server confirms the inspection upload; from then on Home, Back and Print
        /// skip saving and uploading again.
        /// </summary>
        bool _IsUploadCompleted;
        bool _IsRptDownloaded;
        string _RptBtnLbl;
        string _HomeBtnLbl;
        bool _IsNetwork;
        short _IsFPB;
        string _InstanceDBName;
        /// <summary>
        /// Last message passed to PageNavagationAlert. The alert event carries no data, so handlers
        /// read the text from here.
        /// </summary>
        public string NavagationErrorMsg = "";
        string FileName = string.Empty;
        string _Comments;
        string _ReportMode;
        string _ToEmailID;
        /// <summary>
        /// When it is 1, SignatureBytes must hold text before Home or Print go on; any other value
        /// skips the signature check.
        /// </summary>
        short _SignatureRequired;
        /// <summary>
        /// These events pass no arguments. The ones raised in this class are raised through
        /// InvokeOnMainThread, and only when at least one handler is attached.
        /// </summary>
        public event BelriniaNotification evtCurrentViolationListReceived;
        public event BelriniaNotification evtReportReceived;
        public event BelriniaNotification evtReportDataReceived;
        public event BelriniaNotification evtUpLoadCompleted;
        public event BelriniaNotification evtMailSended;
        public event BelriniaNotification evtDefaultEmailIDRetrieved;
        public event BelriniaNotification evtPageNavagationAlert;
        public event BelriniaNotification evtDownloadStart;

        /// <summary>
        /// Unlike most bound properties in this class, this setter raises no PropertyChanged, so a
        /// view has to read the value itself, for example when an event fires.
        /// </summary>
        public string RPTStatusMsg
        {
            get { return _RPTStatusMsg; }
            set { _RPTStatusMsg = value; }
        }
        public short UploadedViolationImgCount
        {
            get { return _UploadedViolationImgCount; }
            set { _UploadedViolationImgCount = value; }
        }
        public DateTime InspctnDate
        {
            get { return _inspctnDate; }
            set
            {
                _inspctnDate = value;
                RaisePropertyChanged(() => InspctnDate);
            }
        }
        public DateTime InspctnStartTime
        {
            get { return _inspctnstartTime; }
            set
            {
                _inspctnstartTime = value;
                RaisePropertyChanged(() => InspctnStartTime);
            }
        }
        public DateTime InspctnCompletedTime
        {
            get { return _inspctncompletedTime; }
            set
            {
                _inspctncompletedTime = value;
                RaisePropertyChanged(() => InspctnCompletedTime);
            }
        }
        public DateTime ReInsptnDate
        {
            get { return _reInsptnDate; }
            set
            {
                _reInsptnDate = value;
                RaisePropertyChanged(() => ReInsptnDate);
            }
        }
        public string InspectionDate
        {
            get { return _inspectionDate; }
            set
            {
                _inspectionDate = value;
                RaisePropertyChanged(() => InspectionDate);
            }
        }
        public string StartTime
        {
            get { return _startTime; }
            set
            {
                _startTime = value;
                RaisePropertyChanged(() => StartTime);
            }
        }
        public string CompletedTime
        {
            get { return _completedTime; }
            set
            {
                _completedTime = value;
                RaisePropertyChanged(() => CompletedTime);
            }
        }
        public string ReInsptnSchduledDate
        {
            get { return _reInsptnSchduledDate; }
            set
            {
                _reInsptnSchduledDate = value;
                RaisePropertyChanged(() => ReInsptnSchduledDate);
            }
        }
        public string FireInspectorName
        {
            get { return _fireInspectorName; }
            set
            {
                _fireInspectorName = value;
                RaisePropertyChanged(() => FireInspectorName);
            }
        }
        /// <summary>
        /// Null input is ignored and the stored name is kept.
        /// </summary>
        public string BuildingOwnerName
        {
            get { return _buildingOwnerName; }
            set
            {
                if (value != null)
                {
                    // Names over 40 characters are also dropped: a 41-character value leaves the
                    // old name in place, yet the change notice below still fires, so a bound view
                    // re-reads and shows the old name.
                    if (value.Length <= 40)
                    {
                        _buildingOwnerName = value;
                    }
                }
                RaisePropertyChanged(() => BuildingOwnerName);
            }
        }
        public string SignatureBytes
        {
            get { return _SignatureBytes; }
            set { _SignatureBytes = value; }
        }
        public int isSignature
        {
            get { return _isSignature; }
            set { _isSignature = value; }
        }

        public string FireDeptName
        {
            get { return _FireDeptName; }
            set { _FireDeptName = value;
                RaisePropertyChanged(() => FireDeptName);
            }
        }
        public string PDFRpt
        {
            get { return _PDFRpt; }
            set { _PDFRpt = value; }
        }

        public long RptHistoryID
        {
            get { return _RptHistoryID; }
            set { _RptHistoryID = value; }
        }
        public bool IsUploadCompleted
        {
            get { return _IsUploadCompleted; }
            set { _IsUploadCompleted = value; }
        }
        public bool IsRptDownloaded
        {
            get { return _IsRptDownloaded; }
            set { _IsRptDownloaded = value; }
        }
        public string RptBtnLbl
        {
            get { return _RptBtnLbl; }
            set
            {
                _RptBtnLbl = value;
                RaisePropertyChanged(() => RptBtnLbl);
            }
        }
        public string HomeBtnLbl
        {
            get { return _HomeBtnLbl; }
            set
            {
                _HomeBtnLbl = value;
                RaisePropertyChanged(() => HomeBtnLbl);
            }
        }
        public bool IsNetwork
        {
            get { return _IsNetwork; }
            set { _IsNetwork = value; }
        }
        public short IsFPB
        {
            get { return _IsFPB; }
            set { _IsFPB = value; }
        }
        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);
            }
        }
        public string Comments
        {
            get { return _Comments; }
            set
            {
                _Comments = value;
                RaisePropertyChanged(() => Comments);
            }
        }
        public string ReportMode
        {
            get { return _ReportMode; }
            set { _ReportMode = value; }
        }
        public string ToEmailID
        {
            get { return _ToEmailID; }
            set
            {
                _ToEmailID = value;
                RaisePropertyChanged(() => ToEmailID);
            }
        }
        public short SignatureRequired
        {
            get { return _SignatureRequired; }
            set { _SignatureRequired = value; }
        }
        #endregion

        /// <summary>
        /// Resolves the navigation service, copies InstanceDBName from AppGlobal, and fills the
        /// display strings from AppGlobal.InsStartDttm, using a two-digit month-day-year format for
        /// the date and 24-hour HH:mm for the start time, so an afternoon start prints as, say,
        /// 14:07.
        /// </summary>
        public InspectionResultViewModel()
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            InstanceDBName = AppGlobal.InstanceDBName;
            try
            {
                #region "Getting DateTime"
                InspectionDate = AppGlobal.InsStartDttm.ToString("MM-dd-yy"); 
                StartTime = AppGlobal.InsStartDttm.ToString("HH:mm");
                // DateTime.MinValue means no reinspection is scheduled, and in that case
                // ReInsptnSchduledDate stays null.
                if (AppGlobal.InsReInsDttm != DateTime.MinValue)
                    ReInsptnSchduledDate = AppGlobal.InsReInsDttm.ToString("MM-dd-yy");
                // The completion time is the moment this view model is created, not the moment the
                // inspection is uploaded.
                CompletedTime = DateTime.Now.ToString("HH:mm");


                #endregion
            }
            catch (Exception ex)
            {
                // A formatting failure only raises the alert; the navigation service and
                // InstanceDBName are already set by this point.
                PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// InitializeWSEvents
        /// </summary>
        private void InitializeWSEvents()
        {
            // Creates the client only when none exists, so the successive steps of one upload run
            // share a single instance and its event subscriptions.
            if (objFRS_WSInt == null)
            {
                objFRS_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
            }

        }
        /// <summary>
        /// RemoveWSEvents
        /// </summary>
        public void RemoveWSEvents()
        {
            try
            {
                // Dropping the reference does not detach the handlers added to the old client; the
                // next InitializeWSEvents call builds a new client.
                objFRS_WSInt = null;
            }
            catch (Exception ex) { PageNavagationAlert(ex.Message); }
        }
        #region "Events"
        /// <summary>
        /// PageNavagationAlert
        /// </summary>
        /// <param name="ShowMsg"></param>
        public void PageNavagationAlert(string ShowMsg)
        {
            // The text is stored first, so handlers of evtPageNavagationAlert, which run later on
            // the main thread, read this message. It is also written to the debug log.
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
        /// <summary>
        /// Each read of this property builds a new MvxCommand; every command in this class follows
        /// the same pattern.
        /// </summary>
        public IMvxCommand cmdHomeClicked
        {
            get { return new MvvmCross.Commands.MvxCommand(() => DoHome()); }
        }
        private void DoHome()
        {
            // AppGlobal.DBVersion picks the Home flow. The DoHome18 path also writes violation-due
            // mappings; the DoHome16 path does not.
            if (AppGlobal.DBVersion)
            {
                DoHome18();
                return;

            }
            DoHome16();
        }
        //Must use new thread to save or doHome will wait..
        private async void DoHome18()
        {
            try
            {
                // Clears the square-footage totals held in AppGlobal before leaving the screen;
                // Print does the same.
                AppGlobal.TotSqFeet= 0;
                AppGlobal.TotSqBool = false;

                if (CheckSignaturerequired())
                {
                    // Once the inspection has been uploaded or its report downloaded, nothing is
                    // saved again; only the due mapping is written before returning to the
                    // inspection list.
                    if (IsUploadCompleted || IsRptDownloaded)
                    {
                        InserViolDueMap();
                        await _navigationService.Navigate<ViewInspectionsViewModel>();
                    }
                    else
                    {
                        // Otherwise the signature save, the due mapping and the navigation go
                        // through BeginAsync, and SaveAndViewInspection posts the navigation back
                        // to the main thread.
                        BeginAsync(async () =>
                        {
                            SaveAndViewInspection();
                        });


                    }
                    // The download-dues flag is cleared in both branches, but only after the
                    // signature check passes.
                    AppGlobal.IsDownloadDuesChecked = false;
                    
                }
                else
                    PageNavagationAlert("Required entry missing!");
                return;
            }
            catch (Exception ex)
            {
                // Any exception in this flow is reported with the same missing-entry message, not
                // with the exception text.
                PageNavagationAlert("Required entry missing!");
                return;
            }
            finally
            {
                objInsDueBL = null;
            }


        }


        /// <summary>
        /// The order matters here: the history row and comments are written first, then the due
        /// mapping, and only after that does the navigation leave the screen.
        /// </summary>
        private async void SaveAndViewInspection()
        {

            SaveSignature();
            InserViolDueMap();
            InvokeOnMainThread(() =>
            {
                 _navigationService.Navigate<ViewInspectionsViewModel>();
             },true);
        }

        /// <summary>
        /// The same checks as DoHome18, but neither branch calls InserViolDueMap.
        /// </summary>
        private async void DoHome16()
        {
            try
            {
                AppGlobal.TotSqFeet=0;
                AppGlobal.TotSqBool = false;
                if (CheckSignaturerequired())
                {
                    if (IsUploadCompleted || IsRptDownloaded)
                    {
                        await  _navigationService.Navigate<ViewInspectionsViewModel>();
                    }
                    else
                    {
                        BeginAsync(async () =>
                        {
                            SaveSigAndViewInspection();
                        });
                    }
                }
                else
                    PageNavagationAlert("Required entry missing!");
                    return;

            }
            catch (Exception ex)
            {
                PageNavagationAlert("Required entry missing!");
                return;

            }
            finally
            {
                objInsDueBL = null;
            }


        }

        /// <summary>
        /// Saves the signature, then posts the move to the inspection list onto the main thread.
        /// </summary>
        private async void SaveSigAndViewInspection()
        {
            SaveSignature();
            InvokeOnMainThread(() =>
            {
                _navigationService.Navigate<ViewInspectionsViewModel>();
            },true);
        }


        /// <summary>
        /// Writes one due mapping for each distinct InsType in AppGlobal.CurrentDueList against the
        /// selected registration, after RemoveDuplicatesIterative has dropped the repeats.
        /// Exceptions are caught without any alert, so callers navigate on whether or not the write
        /// succeeded.
        /// </summary>
        public void InserViolDueMap()
        {
            try {
                objInsDueBL = new InsDueBL();
                InsDueList objinsduelist = null;
                objinsduelist = RemoveDuplicatesIterative(AppGlobal.CurrentDueList);

                objInsDueBL.InsertViolDueMap(objinsduelist, AppGlobal.SelectedRegistration);
                ZENDATROLog.Debug("Violation Map Inserted Successfully");

            }
            catch (Exception ex)
            {


            }
            finally {
                objInsDueBL = null;
            }
        }

        public IMvxCommand cmdBack
        {
            get { return new MvvmCross.Commands.MvxCommand(() => Back()); }
        }
        /// <summary>
        /// After an upload or a report download, Back goes to the inspection list; otherwise it
        /// goes to PerformInspectionsViewModel. Nothing is saved on either path.
        /// </summary>
        private void Back()
        {
            try
            {
                if(IsUploadCompleted|| IsRptDownloaded)
                    _navigationService.Navigate<ViewInspectionsViewModel>();
                else
                    _navigationService.Navigate<PerformInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }

        }
        /// <summary>
        /// Returns true when no signature is required. For example, SignatureRequired 1 with a null
        /// SignatureBytes gives false, SignatureRequired 1 with signature text gives true, and
        /// SignatureRequired 0 gives true whatever SignatureBytes holds.
        /// </summary>
        public bool CheckSignaturerequired()
        {
            try
            {
                if (SignatureRequired == 1)
                {
                    if (!string.IsNullOrEmpty(SignatureBytes))
                        return true;
                    else
                        return false;
                }
                else
                    return true;

            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public IMvxCommand cmdPrintRptClicked
        {
            get { return new MvvmCross.Commands.MvxCommand(() => DoPrintRpt()); }
        }
        /// <summary>
        /// If the upload already finished, goes straight to the report screen. Otherwise it starts
        /// the whole save-and-upload chain through SaveAndChanges, and that chain ends at the same
        /// report screen.
        /// </summary>
        private async void DoPrintRpt()
        {
            try
            {
                AppGlobal.TotSqFeet= 0;
                AppGlobal.TotSqBool = false;
                if (CheckSignaturerequired())
                {
                    // Set before the branch; the uploaded path then overwrites it straight away.
                    RPTStatusMsg = "Preparing Reports";
                    if (IsUploadCompleted)
                    {
                        RPTStatusMsg = "Download inspection report from server...";
                        NavagateToReports();

                    }
                    else
                    {
                        BeginAsync(() => SaveAndChanges());
                    }
                    //Reset the download Flag when click on print button...
                    AppGlobal.IsDownloadDuesChecked = false;

                }
                else
                    PageNavagationAlert("Required entry missing!");
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
                ZENDATROLog.Error(ex);
            }

        }
        /// <summary>
        /// Raises evtDownloadStart, writes the signature and comments locally, and then starts the
        /// upload chain at the contact step. Each of these steps finishes before the next one
        /// starts.
        /// </summary>
        private  async void SaveAndChanges()
        {
            try
            {
                NotifyUIToPrintStart();
                SaveSignature();  
                GetContactChanges();    
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
                ZENDATROLog.Error(ex);
            }

        }

        /// <summary>
        /// Stores Comments as a device note, but only when Comments has text; an empty comment
        /// writes nothing.
        /// </summary>
        private void DoSave()
        {
            objTxtMasterBL = new TxtMasterBL();
            try
            {
                if (!string.IsNullOrEmpty(Comments))
                {
                    objTxtMaster = CreateTxtMaster();
                    objTxtDtl = CreateTxtDtl();
                    if (objTxtMaster != null && objTxtDtl != null)
                    {
                        try
                        {
                            objTxtMasterBL.InsertDeviceNotes(objTxtMaster, objTxtDtl);
                        }
                        catch (Exception ex)
                        {
                        }
                        finally
                        {
                            // The note objects and their BL are cleared after each insert attempt,
                            // whether it succeeded or not.
                            objTxtMaster = null;
                            objTxtDtl = null;
                            objTxtMasterBL = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Note objects shared between DoSave and the two builders below; DoSave clears them after
        /// each insert attempt.
        /// </summary>
        public TxtMasterBL objTxtMasterBL;
        public TxtDtlBL objTxtDtlBL;
        public TxtDtlList objTxtDtlList;
        TxtMaster objTxtMaster;
        TxtDtl objTxtDtl;

        private void SelectNotesFromDB()
        {
            objTxtDtlBL = new TxtDtlBL();
            try
            {
                objTxtDtlList = objTxtDtlBL.SelectFromLocalDB(AppGlobal.SelectedRegistration);

            }
            catch (Exception ex)
            {

            }
            finally
            {
                objTxtDtlBL = null;
            }
        }

        /// <summary>
        /// Builds the note header. RecType is 23, RefID is the selected registration, and every
        /// PFID field comes from the current login. Exceptions are caught without an alert, and
        /// whatever was assigned so far is returned.
        /// </summary>
        private TxtMaster CreateTxtMaster()
        {
            try
            {
                objTxtMaster = new TxtMaster();
                objTxtMaster.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                objTxtMaster.RecType = 23;
                objTxtMaster.RefID = AppGlobal.SelectedRegistration;
                objTxtMaster.PFID = AppGlobal.objCurLogOn.PFID;
                objTxtMaster.TxtDttm = DateTime.Now;
                objTxtMaster.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                objTxtMaster.IsDeviceDB = 1;
                objTxtMaster.CreatedDttm = DateTime.Now;
                objTxtMaster.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                objTxtMaster.IsCriticalFlag = 0;
                objTxtMaster.ModifiedDttm = DateTime.Now;
                // JurisID is assigned twice; this later value from the login replaces the one
                // taken from the registration data above.
                objTxtMaster.JurisID = AppGlobal.objCurLogOn.iJurisID;
            }
            catch (Exception ex)
            {
            }
            return objTxtMaster;
        }

        /// <summary>
        /// Builds the note body with RecType 23, matching the header, and Comments as both the
        /// plain and the HTML text, with fixed RefSeqNo -1 and SeqNo 0. Unlike CreateTxtMaster, a
        /// failure here raises the alert.
        /// </summary>
        private TxtDtl CreateTxtDtl()
        {
            try
            {
                objTxtDtl = new TxtDtl();
                objTxtDtl.RefSeqNo = -1;
                objTxtDtl.SeqNo = 0;
                objTxtDtl.Rectype = 23;
                objTxtDtl.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                objTxtDtl.Txt = Comments;
                objTxtDtl.TxtHtml = Comments;
                objTxtDtl.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                objTxtDtl.ModifiedPFID = AppGlobal.objCurLogOn.PFID;
                objTxtDtl.IsDeviceDB = 1;

            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            return objTxtDtl;
        }
        /// <summary>
        /// Registration ID passed to GetCurrentViolationList and read later by
        /// VoilationInspectionComplete.
        /// </summary>
        long regID;
        /// <summary>
        /// Contacts to upload: filled in GetContactChanges, sent in
        /// HandleClientSessionResponseForUploadContact, and deleted locally by ResetContacts once
        /// the server replies.
        /// </summary>
        GcContactsList objGcContactsList;
        /// <summary>
        /// The server's reply to the contact upload; FnContactsUpload uses it and then clears it.
        /// </summary>
        InspectionGCContactData objInspectionGCContactData;
        /// <summary>
        /// Scratch string for one InsType:InsDueID entry built in GetInspectedData.
        /// </summary>
        string TypeDue;
        InsDueList objinsduelistnew;
        /// <summary>
        /// Result of the packet upload; NotifyUploadComplete reads its ViolationIDList.
        /// </summary>
        InsResultPacket objInsResultPacket;
        /// <summary>
        /// Bytes of the current image file, read in the image upload loop.
        /// </summary>
        byte[] bitmapData;
        bool IsRegchnaged;
        /// <summary>
        /// Attachment count taken from the registration changes; the attachment loop runs until
        /// AttachmentUploadedCount equals it.
        /// </summary>
        public int TotalAttachmentCount;
        /// <summary>
        /// Calling VoilationInspectionComplete().
        /// </summary>
        /// <param name="regID1">regID1 = geting registration Id</param>
        public async void GetCurrentViolationList(long regID1)
        {
            // Stored before the work is handed to BeginAsync, so VoilationInspectionComplete reads
            // it from the field.
            regID = regID1;
            try
            {

                BeginAsync(()=>VoilationInspectionComplete() );
            }
            catch (Exception ex) { PageNavagationAlert(ex.Message); }
        }
        /// <summary>
        /// VoilationInspectionComplete
        /// </summary>
        private async void VoilationInspectionComplete()
        {
            ZENDATROLog.Debug("Retriving ViolationList Started");
            try
            {
                InsViolationBL objInsViolationBL = new InsViolationBL();
                // Turns the semicolon list into quote-comma form: "A;B;C" becomes "A','B','C", and
                // that string is what GetViolationList receives.
                string IType = AppGlobal.SelectedInsType.Replace(";", "','");

                // DBVersion chooses between GetViolationList and GetViolationList16; both take the
                // same three arguments.
                if (AppGlobal.DBVersion)
                {
                    objInsViolationList = objInsViolationBL.GetViolationList(regID, IType, AppGlobal.CustomInspectionTypes);
                }
                else
                {
                    objInsViolationList = objInsViolationBL.GetViolationList16(regID, IType, AppGlobal.CustomInspectionTypes);
                }

                // Loaded after the violation list and before the refresh event, so isSignature is
                // set when handlers run.
                GetParamValue();

                ZENDATROLog.Debug("Retriving ViolationList finished");
                // When AppGlobal.IsDoneRInProgIns is set, the stored history row restores the
                // owner name, IsFPB and the signature. A null history leaves those fields as they
                // were.
                if (AppGlobal.IsDoneRInProgIns)
                {
                    ZENDATROLog.Debug("Retriving InprogressInspectionData started ");
                    GetInprogressInspectionData();
                    if (objInsHistory != null)
                    {
                        // Assigned through the property, so a stored name longer than 40
                        // characters is not taken.
                        BuildingOwnerName = objInsHistory.RepresName;
                        IsFPB = objInsHistory.IsFPB;
                        SignatureBytes = objInsHistory.RepresSignature;
                    }
                    ZENDATROLog.Debug("Retriving InprogressInspectionData finished");
                }
                // Raised last, after both the list and the restored fields are set.
                NotifyUIToRefresh();

            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Reads parameter 3139 and turns its text into isSignature. For example, a ParamValue of "
        /// 1 " trims to 1, an empty ParamValue with a DefaultValue of "0" gives 0, and no row at
        /// all gives 0. Text that is not a number makes Convert.ToInt32 throw; the catch then
        /// alerts and isSignature keeps its earlier value.
        /// </summary>
        private void GetParamValue()
        {
            try
            {
                Debug("GetParamValue method is calling...");
                objInsParameter = new ZENDATRO.Phoenix.Object.Inspection.InsParameter();
                objInsViolationBL = new InsViolationBL();
                objInsParameter = objInsViolationBL.GetParamValue(3139);
                if (objInsParameter != null)
                {
                    if (!string.IsNullOrEmpty(objInsParameter.ParamValue))
                        isSignature = Convert.ToInt32(objInsParameter.ParamValue.Trim());
                    else if (!string.IsNullOrEmpty(objInsParameter.DefaultValue))
                        isSignature = Convert.ToInt32(objInsParameter.DefaultValue.Trim());
                    else
                        isSignature = 0;
                }
                else
                {
                    isSignature = 0;
                }
                Debug("GetParamValue method calling is completed...");
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInsViolationBL = null;
            }
        }

        private void NotifyUIToRefresh()
        {
            try
            { 

                // Raises evtCurrentViolationListReceived on the main thread. The other Notify
                // methods follow the same pattern, and any exception from scheduling the call is
                // ignored.
                InvokeOnMainThread(() =>
                {
                    if (evtCurrentViolationListReceived != null)
                    {
                        evtCurrentViolationListReceived();
                    }

                });
            }
            catch (Exception ex) { }
        }
        private void NotifyUIToPrintStart() {
            try {

                // Tells handlers that the save-and-upload chain has begun.
                InvokeOnMainThread(() => {
                    if (evtDownloadStart != null)
                    {
                        evtDownloadStart();
                    }

                });
            } catch (Exception ex) { }
        }


        /// <summary>
        /// SaveSignature 
        /// </summary>
        public void SaveSignature()
        {
            // Writes the owner name, signature, IsFPB and Comments (as txtFPB) to the history row
            // AppGlobal.CurrentHistoryID. When DBVersion is set it also saves Comments as a device
            // note through DoSave. The inner catch alerts, and the finally still clears the
            // working objects.
            try
            {
                Debug("SaveSignature method is calling...");
                objInsHistory = new InsHistory();
                objInsHistory.InsHistoryID = AppGlobal.CurrentHistoryID;
                objInsHistory.RepresName = BuildingOwnerName;
                objInsHistory.RepresSignature = SignatureBytes;
                objInsHistory.IsFPB = IsFPB;
                objInsHistory.txtFPB = Comments;
                ZENDATROLog.Debug("Saving signature as binary Started");
                try
                {
                    objInsHistoryBL = new InsHistoryBL();
                    objInsHistoryBL.UpdateOwnerSign(objInsHistory);
                    if (AppGlobal.DBVersion)
                        DoSave();
                    ZENDATROLog.Debug("Saving signature as binary Ended");
                }
                catch(Exception ex){ PageNavagationAlert(ex.Message); }
                finally {
                    objInsHistoryBL = null;
                    objInsHistory = null;
                }
                
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// The same history update as SaveSignature, but it never calls DoSave, so Comments is
        /// stored only as txtFPB.
        /// </summary>
        public void UpdateHistory()
        {
            try
            {
                objInsHistory = new InsHistory();
                objInsHistory.InsHistoryID = AppGlobal.CurrentHistoryID;
                objInsHistory.RepresName = BuildingOwnerName;
                objInsHistory.RepresSignature = SignatureBytes;
                objInsHistory.IsFPB = IsFPB;
                objInsHistory.txtFPB = Comments;
                ZENDATROLog.Debug("Saving signature as binary Started");
                try
                {
                    objInsHistoryBL = new InsHistoryBL();
                    objInsHistoryBL.UpdateOwnerSign(objInsHistory);
                    ZENDATROLog.Debug("Saving signature as binary Ended");
                }
                catch (Exception ex) { PageNavagationAlert(ex.Message); }
                finally
                {
                    objInsHistory = null;
                    objInsHistoryBL = null;
                }

            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        private void HandlefrwsRptDownloadCompleted(Tuple<bool, Exception, object> args)
        {


        }
     
        #region"FireRemote WS Event Handlers"

        /// <summary>
        /// NotifyReportDataComletionToUI
        /// </summary>
        private void NotifyReportDataComletionToUI()
        {
            try
            {

                InvokeOnMainThread(() =>
                {
                    if (evtReportDataReceived != null)
                    {
                        evtReportDataReceived();
                    }

                });

            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// NotifyReportCompletionToUI
        /// </summary>
        private void NotifyReportCompletionToUI()
        {
            // Called from NavagateToReports just before it navigates.
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtReportReceived != null)
                    {
                        evtReportReceived();
                    }

                });

            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// NotifyUploadCompletionToUI
        /// </summary>
        private void NotifyUploadCompletionToUI()
        {
            // Raised when the chain ends, either because there were no registration changes or
            // because the downloaded registration has been saved.
            try
            {

                InvokeOnMainThread(() =>
                {
                    if (evtUpLoadCompleted != null)
                    {
                        evtUpLoadCompleted();
                    }

                });

            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// ProcessUploadInpectionError
        /// </summary>
        /// <param name="error"></param>
        public void ProcessUploadInpectionError(string error)
        {
            // Upload errors go through here; it forwards them to the same alert as other failures,
            // including the stored NavagationErrorMsg.
            PageNavagationAlert(error);           
        }
        #endregion
        /// <summary>
        /// GetContactChanges
        /// </summary>
        public void GetContactChanges()
        {
            // First step of the upload chain. It reads the contacts changed on the device for the
            // selected registration and its street, premise and apartment. When there are any,
            // they are uploaded first and FnContactsUpload then starts the packet upload;
            // otherwise the packet upload starts at once.
            objGcContactsBL = new GcContactsBL();
            objGcContactsList = new GcContactsList();
            try
            {
                objGcContactsList = objGcContactsBL.GetRegContactsToUpload(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.StreetID, AppGlobal.SelectedRegistrationData.Premise, AppGlobal.SelectedRegistrationData.AptNo,AppGlobal.Is2018);      

          
            }
            catch (Exception ex)
            {
                // If the query fails, objGcContactsList keeps the empty list created above, so the
                // chain goes straight on to the packet upload.
                PageNavagationAlert("while selecting contacts to upload :"+ex.Message);
            }
            try
            {
                if (objGcContactsList != null && objGcContactsList.Count > 0)
                {
                    // This text is set before the contacts are sent; FnContactsUpload sets it
                    // again after they succeed.
                    RPTStatusMsg = "Contact changes uploaded successfully";
                    InvokeOnMainThread(() => CallContactsUpload(), true);
                    
                }
                else
                {
                    RPTStatusMsg = "Uploading inspection to server...";
                    InvokeOnMainThread(() => UploadInspectedData(),true);
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert("Error while selecting contacts to upload :" + ex.Message);
            }
            finally 
            {
                objGcContactsBL = null;
            }

        }
        /// <summary>
        /// CallContactsUpload
        /// </summary>
        private void CallContactsUpload()
        {
            try
            {

                // Session-check pattern used by every upload step: subscribe a one-shot handler to
                // evtIsSessionActiveDelegate, then ask AppGlobal to check the session. The handler
                // removes itself as its first action.
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForUploadContact);
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
                ZENDATROLog.Error(ex);
            }
        }
        /// <summary>
        /// HandleClientSessionResponseForUploadContact
        /// </summary>
        private void HandleClientSessionResponseForUploadContact(bool IsActive, Exception objErr)
        {
            // Removing with a new delegate instance works because delegates compare equal when
            // their target and method match. Without this removal the handler would run again on
            // later session checks made by other steps.
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForUploadContact);
            if (IsActive)
            {
                try
                {
                    InitializeWSEvents();
                    objFRS_WSInt.frwsContactUploadCompleted += new frwsContactUploadCompletedDelegate(HandlefrwsContactUploadCompleted);
                    // Sends objGcContactsList with the session ID and database name; the reply
                    // arrives in HandlefrwsContactUploadCompleted.
                    objFRS_WSInt.GetDeviceGCContacts(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, objGcContactsList);

                    

                }
                catch (Exception ex)
                {
                    PageNavagationAlert(ex.Message);
                    ZENDATROLog.Error(ex);
                }
            }
            else
            {
                // An inactive session ends the chain here, and the session error text is shown.
                PageNavagationAlert(objErr.Message);
            }
        }
        /// <summary>
        /// HandlefrwsContactUploadCompleted
        /// </summary>
        /// <param name="args"></param>
        private void HandlefrwsContactUploadCompleted(Tuple<bool, Exception, Object> args)
        {
            // Detached before the result is examined, so the next contact upload does not reach
            // this handler twice.
            objFRS_WSInt.frwsContactUploadCompleted -= new frwsContactUploadCompletedDelegate(HandlefrwsContactUploadCompleted);
            try
            {
                // Success needs both the flag and a null exception; the failure branch reads the
                // exception from Item2 for its message.
                if (args.Item1 == true && args.Item2 == null)
                {
                    // The payload is the server's contact data; it is handled in FnContactsUpload,
                    // started through BeginAsync.
                    objInspectionGCContactData = (InspectionGCContactData)args.Item3;
                    BeginAsync(() => FnContactsUpload());
                }
                else
                {
                    ProcessUploadInpectionError(args.Item2.Message);
                    Debug("ContactsUpload is not completed successfully..." + args.Item2.Message);
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Update Gc Contacts & Upload Inspection
        /// </summary>
        private async void FnContactsUpload()
        {
            try
            {
                // If no contact data arrived, nothing further is called and the upload chain ends
                // here without an alert.
                if (objInspectionGCContactData != null)
                {
                    Debug("ContactsUpload is completed successfully...");
                    ResetContacts(objGcContactsList, objInspectionGCContactData);
                    RPTStatusMsg = "Contact changes uploaded successfully";
                    // The first message is overwritten at once, so RPTStatusMsg ends up as the
                    // upload message.
                    RPTStatusMsg = "Uploading inspection to server...";
                    InvokeOnMainThread(() => UploadInspectedData(),true);
                }
                
            }
            catch (Exception ex)
            { }
            finally
            {
                // Cleared whether or not the chain went on.
                objInspectionGCContactData = null;
            }
        }
        /// <summary>
        /// ResetContacts
        /// </summary>
        /// <param name="objGcContactsList"></param>
        public void ResetContacts(ZENDATRO.Phoenix.Object.Inspection.GcContactsList objGcContactsList, ZENDATRO.Phoenix.Object.Inspection.InspectionGCContactData objInspectionGCContactData)
        {
            // Deletes the device contacts that were just uploaded, then inserts the contacts,
            // phone numbers and contact relations returned by the server. Each returned list is
            // skipped when it is null or empty, and any failure alerts and ends the method.
            objGcContactsBL = new GcContactsBL();
            PhoneNumberBL objPhoneNumberBL = new PhoneNumberBL();
            GcContRelationBL objGcContRelationBL = new GcContRelationBL();
            try
            {

                objGcContactsBL.Delete(objGcContactsList);

                if (objInspectionGCContactData.ListGcContacts != null && objInspectionGCContactData.ListGcContacts.Count > 0)
                {                  
                    objGcContactsBL.InsertByList(objInspectionGCContactData.ListGcContacts,AppGlobal.Is2018);
                }

                if (objInspectionGCContactData.ListPhoneNumber != null && objInspectionGCContactData.ListPhoneNumber.Count > 0)
                {                 
                    objPhoneNumberBL.InsertByList(objInspectionGCContactData.ListPhoneNumber);
                }

                if (objInspectionGCContactData.ListGcContRelation != null && objInspectionGCContactData.ListGcContRelation.Count > 0)
                {
                    objGcContRelationBL.InsertByList(objInspectionGCContactData.ListGcContRelation);
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objGcContactsBL = null;
                objPhoneNumberBL = null;
                objGcContRelationBL = null;
            }
        }

        /// <summary>
        /// Keeps the first item for each InsType, in the original order, by comparing every item
        /// with all earlier ones. For example, InsTypes 3, 5, 3, 7 give 3, 5, 7, and the second 3
        /// is dropped even if its InsDueID differs. An empty list returns an empty one, and a null
        /// list throws.
        /// </summary>
        public InsDueList RemoveDuplicatesIterative(InsDueList items)
        {
            InsDueList cloned = new InsDueList();

            for (int i = 0; i < items.Count; i++)
            {
                bool duplicate = false;

                // Compares against earlier items of the input rather than of the result; the
                // outcome is the same, because every earlier InsType already has an entry in the
                // result.
                for (int j = 0; j < i; j++)
                {
                    if (items[j].InsType == items[i].InsType)
                    {
                        duplicate = true;
                        break;
                    }
                  
                }
                if (!duplicate)
                {
                    
                         cloned.Add(items[i]);
                      
                }
            }

            return cloned;
        }
        /// <summary>
        /// GetInspectedData
        /// </summary>
        /// <returns></returns>
        public InspectionPacket GetInspectedData()
        {

            // Builds the upload packet from the completed inspection in the local database and
            // adds the due mappings as trimmed "InsType:InsDueID" strings, so InsType 4 with
            // InsDueID 812 gives "4:812". Entries whose InsType text is "11" are not added.
            objInspectionPacketBL = new InspectionPacketBL();
            objInspectionPacket = null;
            try
            {

                objInspectionPacket = objInspectionPacketBL.GetCompletedInspectionByRegID(AppGlobal.SelectedRegistration, AppGlobal.Is2018);
                objinsduelistnew = RemoveDuplicatesIterative(AppGlobal.CurrentDueList);
                if (objinsduelistnew != null && objinsduelistnew.Count > 0)
                {
                    for (int i = 0; i < objinsduelistnew.Count; i++)
                    {
                        if (Convert.ToString(objinsduelistnew[i].InsType) != "11")
                        {         
                                TypeDue = Convert.ToString(objinsduelistnew[i].InsType).Trim() + ":" + Convert.ToString(objinsduelistnew[i].InsDueID).Trim();
                                objInspectionPacket.objInsDueViolMap.Add(TypeDue);                                                    
                        }
                        
                    }
                }
                

            }
            catch (Exception ex)
            {
                // On any failure, including a null packet from the query, the error is logged and
                // reported, and the method returns objInspectionPacket as it stands at that point.
                ZENDATROLog.Error(ex);
                ProcessUploadInpectionError(ex.Message);
            }
            finally
            {
                objInspectionPacketBL = null;
                TypeDue = null;
            }
            return objInspectionPacket;
        }

        /// <summary>
        /// The same packet query as GetInspectedData, without the due mappings; used when DBVersion
        /// is false.
        /// </summary>
        public InspectionPacket GetInspectedData16()
        {

            objInspectionPacketBL = new InspectionPacketBL();
            objInspectionPacket = null;
            try
            {
            
                objInspectionPacket = objInspectionPacketBL.GetCompletedInspectionByRegID(AppGlobal.SelectedRegistration,AppGlobal.Is2018);;
            
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                ProcessUploadInpectionError(ex.Message);
            }
            finally
            {
                objInspectionPacketBL = null;
            }
            return objInspectionPacket;
        }


        /// <summary>
        /// UploadInspectedData
        /// </summary>
        public void UploadInspectedData()
        {
            try
            {
                // Starts the packet upload behind a session check. It is public, so it can also be
                // called directly without the contact step.
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForUploadInspectionPacket);
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                ProcessUploadInpectionError(ex.Message);
            }
        }
        private void CallViolationImageUpload()
        {
            try
            {
                // Runs one round of the image loop behind a session check; it is called again
                // after every image, whether that image succeeded or failed.
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForViolationImageUpload);
                AppGlobal._appGlobal.IsClientSessionActive();

            }
            catch (Exception ex)
            {
                ProcessUploadInpectionError(ex.Message);
            }

        }

        private void HandleClientSessionResponseForUploadInspectionPacket(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForUploadInspectionPacket);
            if (IsActive)
            {
                try
                {
                    // Builds the packet with the method that matches DBVersion. When the result is
                    // null, an error has already been reported and no upload is sent.
                    if (AppGlobal.DBVersion)
                    {
                        objInspectionPacket = GetInspectedData();
                    }
                    else {
                        objInspectionPacket = GetInspectedData16();
                    }
                    if (objInspectionPacket != null)
                    {
                        InitializeWSEvents();
                        Debug("InspectionPacket upload method is calling...");
                        objFRS_WSInt.frwsUploadCompleted += new frwsUploadCompletedInspectionAsyncDelegate(HandlefrwsUploadCompleted);
                        objFRS_WSInt.UploadCompletedInspection(objInspectionPacket, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID,
                            AppGlobal.TerminalName, AppGlobal.ClientIP, AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID);

                        // Cleared as soon as the upload has been requested, not when it succeeds.
                        AppGlobal.IsfromRegistration = false;
                    }
                }
                catch (Exception ex)
                {
                    ZENDATROLog.Error(ex);
                    ProcessUploadInpectionError(ex.Message);
                }
            }
            else
            {
                PageNavagationAlert(objErr.Message);
            }
        }

        /// <summary>
        /// HandlefrwsUploadCompleted
        /// </summary>
        /// <param name="args"></param>
        private void HandlefrwsUploadCompleted(Tuple<bool, Exception, Object> args)
        {
            // Records the server history ID, when it is positive, in both RptHistoryID and
            // AppGlobal.CurrentRptHistoryID. Only an IsUploadedStatus of true marks the upload
            // complete and moves on to NotifyUploadComplete; false reports an error and ends the
            // chain.
            objFRS_WSInt.frwsUploadCompleted -= new frwsUploadCompletedInspectionAsyncDelegate(HandlefrwsUploadCompleted);
            try
            {
                if (args.Item1 == true && args.Item2 == null)
                {
                    objInsResultPacket = (InsResultPacket)args.Item3;
                    // A history ID of 0 or less keeps the previous RptHistoryID.
                    if (objInsResultPacket.InsHistoryID > 0)
                    {
                        RptHistoryID = objInsResultPacket.InsHistoryID;
                        AppGlobal.CurrentRptHistoryID = RptHistoryID;
                    }
                    if (objInsResultPacket.IsUploadedStatus)
                    {
                        AppGlobal.CurrentRptHistoryID = RptHistoryID;
                        IsUploadCompleted = true;
                        Debug("InsResultPacket uploaded successfully completed");
                        BeginAsync(() => NotifyUploadComplete());
                    }
                    else
                        ProcessUploadInpectionError("Error while uploading inspection data!");
                }
                else
                {
                    // A transport failure clears IsUploadCompleted, so Home and Print take the
                    // save-and-upload path again.
                    IsUploadCompleted = false;
                    ProcessUploadInpectionError(args.Item2.Message);
                    Debug("InsResultPacket uploaded not successfully completed " + args.Item2.Message);
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                ProcessUploadInpectionError(ex.Message);
            }
        }


        private void HandleClientSessionResponseForViolationImageUpload(bool IsActive, Exception objErr)
        {
            // While images remain, loads the row for ImgID[UploadedViolationImgCount], puts the
            // file's bytes in ImageBytesData and sends the row. When the counter reaches
            // TotalViolationImageCount, the chain moves on to the registration changes.
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForViolationImageUpload);
            if (IsActive)
            {
                try
                {
                    Debug("UploadedViolationImgCount Image Count ===>" + UploadedViolationImgCount.ToString());
                    if (UploadedViolationImgCount < TotalViolationImageCount)
                    {
                       
                        #region Get Image for single ImageID From  ZENDATROImageStore
                        // A null result from GetAllViolationImages makes the indexing below throw;
                        // the catch reports it and no further image is sent.
                        objZENDATROImageStoreList = GetAllViolationImages(ImgID[UploadedViolationImgCount]);
                        #endregion
                        #region get BitmapData and store in ImageBytesData
                        // ImageData holds a file path here; an empty path or a missing file sends
                        // the row without bytes.
                        if (!string.IsNullOrEmpty(objZENDATROImageStoreList[0].ImageData))
                        {
                            FileName = objZENDATROImageStoreList[0].ImageData;
                            if (File.Exists(FileName))
                            {
                                
                                bitmapData = File.ReadAllBytes (FileName);
                                if (bitmapData != null && bitmapData.Length > 0)
                                {
                                    if (bitmapData != null && bitmapData.Length > 0)
                                    {
                                        objZENDATROImageStoreList[0].ImageBytesData = bitmapData;
                                    }
                                }
                            }
                        }
                        #endregion
                        // Reuses or creates the client and subscribes for exactly one completion.
                        InitializeWSEvents();
                        objFRS_WSInt.frwsViolationImageUploadedCompleted += new frwsViolationImageUploadCompletedDelegate(HandlefrwsViolationImageUploadedCompleted);

                        //User ImageData on WebsService
                        objFRS_WSInt.UploadViolationImage(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, objZENDATROImageStoreList[0]);
                    }
                    else
                    {
                            CallRegChangeUpload();
                    }
                }
                catch (Exception ex)
                {
                    ProcessUploadInpectionError(ex.Message);
                }
            }
            else
            {
                PageNavagationAlert(objErr.Message);
            }
        }
        private void HandlefrwsViolationImageUploadedCompleted(Tuple<bool, Exception, Object> args)
        {
            // A successful upload goes on through ImageUploading. A rejected or failed upload
            // reports the error but still advances the counter and moves to the next image, so
            // that image stays on the device and is not retried in this run.
            objFRS_WSInt.frwsViolationImageUploadedCompleted -= new frwsViolationImageUploadCompletedDelegate(HandlefrwsViolationImageUploadedCompleted);
            try
            {
                if (args.Item1 == true && args.Item2 == null)
                {
                    if ((bool)args.Item3 == true)
                    {
                        BeginAsync(() => ImageUploading());
                    } 
                    else
                    {
                        ProcessUploadInpectionError("Error while uploading violation image!");
                        UploadedViolationImgCount++;
                        InvokeOnMainThread(() => CallViolationImageUpload());
                    }
                }
                else
                {
                    ProcessUploadInpectionError(args.Item2.Message);
                    ZENDATROLog.Debug("Unsuccessful image uploaded count is:" + UploadedViolationImgCount.ToString());
                    ZENDATROLog.Debug("Unsuccessful upload image# " + objZENDATROImageStoreList[0].ImgID.ToString() + " and RefID# " + objZENDATROImageStoreList[0].RefID.ToString());
                    //Increasing count
                    UploadedViolationImgCount++;
                    InvokeOnMainThread(() => CallViolationImageUpload());
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        private async void ImageUploading() {
            // Deletes the uploaded image's store rows and its file, then advances the counter and
            // schedules the next round. FileName still holds the path set by the handler that sent
            // this image.
            Debug("Successful image uploaded count is:" + UploadedViolationImgCount.ToString());
            Debug("Successful upload image# " + objZENDATROImageStoreList[0].ImgID.ToString() + " and RefID# " + objZENDATROImageStoreList[0].RefID.ToString());
            // Passes the row's RefID to DeviceDelete as the violation ID.
            RemoveUploadedViolationImage(objZENDATROImageStoreList[0].RefID);
            //Removing the uploaded image file.
            if (File.Exists(FileName))
                File.Delete(FileName);

            //Increasing count
            UploadedViolationImgCount++;
            InvokeOnMainThread(() => CallViolationImageUpload());
        }

        private void RemoveUploadedViolationImage(long violationID)
        {
            ZENDATROImageStoreBL objZENDATROImageStoreBL = new ZENDATROImageStoreBL();
            try
            {
                // A failed delete alerts, but ImageUploading still removes the file and goes on to
                // the next image.
                objZENDATROImageStoreBL.DeviceDelete(violationID);
            }
            catch (Exception ex) { PageNavagationAlert(ex.Message); }
            finally
            {
                objZENDATROImageStoreBL = null;
            }
        }




        /// <summary>
        /// CallRegChangeUpload
        /// </summary>
        private void CallRegChangeUpload()
        {
            try
            {
                // Entry to the registration stage, reached after the last image or directly when
                // there were no images.
                RPTStatusMsg = "Uploading registration changes ...";
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForRegistrationDtlsUpload);
                AppGlobal._appGlobal.IsClientSessionActive();

            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// HandleClientSessionResponseForRegistrationDtlsUpload
        /// </summary>
        private void HandleClientSessionResponseForRegistrationDtlsUpload(bool IsActive, Exception objErr)
        {
            // Reads the pending registration changes. With changes and attachments, the
            // attachments go first and the details follow from the attachment loop; with changes
            // but no attachments, the details are sent at once; with no changes, the chain ends
            // and the report screen opens.
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForRegistrationDtlsUpload);
            if (IsActive)
            {
                try
                {
                    objInspectionPacketBL = new InspectionPacketBL();
                    objInsRegistrationPacket = objInspectionPacketBL.GetRegistrationChanges(AppGlobal.SelectedRegistration, AppGlobal.objCurLogOn.iJurisID,AppGlobal.Is2018);          
                }
                catch (Exception ex)
                {
                    // If the read fails, the field keeps its previous value; when that value is
                    // null, IsRegChanged catches the resulting exception and returns false, so the
                    // report screen opens.
                    PageNavagationAlert(ex.Message);
                }
                
                IsRegchnaged = IsRegChanged();
                
                if (objInsRegistrationPacket != null && IsRegchnaged)
                {
                    if (objInsRegistrationPacket.ListTxtAttach != null && objInsRegistrationPacket.ListTxtAttach.Count > 0)
                    {
                        if (objInsRegistrationPacket.ListTxtAttach != null && objInsRegistrationPacket.ListTxtAttach.Count > 0)
                        {
                            // The total is taken once here, and the attachment loop compares its
                            // counter with it.
                            TotalAttachmentCount = objInsRegistrationPacket.ListTxtAttach.Count;
                        }
                        Console.WriteLine("##################################################'" + TotalAttachmentCount.ToString() + "'    ################################################################");
                        // Without a network the chain stops here with an alert.
                        if (AppGlobal.IsNetworkReachable)
                        {
                            CallAttachmentUpload();
                        }
                        else {
                            PageNavagationAlert("Network not available");
                        }
                    }
                    else
                    {
                        try
                        {
                            Debug("UploadRegistrationDtls method is calling...");
                            InitializeWSEvents();
                            objFRS_WSInt.frwsRegistrationDtlsUploadCompleted += new frwsRegistrationDtlsUploadCompletedDelegate(HandlefrwsRegistrationDtlsUploadCompleted);
                            objFRS_WSInt.UploadRegistrationDtls(objInsRegistrationPacket, AppGlobal.objCurLogOn.sSessionID,AppGlobal.InstanceDBName);
                        }
                        catch (Exception ex)
                        {
                            PageNavagationAlert(ex.Message);
                        }
                    }
                }
                else
                {
                    RPTStatusMsg = "Uploading registration completed ...";
                    
                    NotifyUploadCompletionToUI();
                    NavagateToReports();
                }

            }
            else
            {
                PageNavagationAlert(objErr.Message);
            }
        }

        private void CallAttachmentUpload()
        {
            try
            {
                Console.WriteLine("##################################################Uploading Attachmentts    ################################################################");
                // One round of the attachment loop, again behind a session check.
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForUploadAttachment);
                AppGlobal._appGlobal.IsClientSessionActive();

            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        private void HandleClientSessionResponseForUploadAttachment(bool IsActive, Exception objErr)
        {
            // Sends ListTxtAttach[AttachmentUploadedCount] while the counter is below
            // TotalAttachmentCount. When they are equal, the counter is set back to 0 and the
            // registration details are uploaded. A counter above the total also uploads the
            // details, but without the reset.
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForUploadAttachment);
            if (IsActive)
            {
                try {
                    Console.WriteLine("##################################################Uploading Attachmentts completed   ################################################################");
                    if (AttachmentUploadedCount < TotalAttachmentCount)
                    {
                        if (objInsRegistrationPacket.ListTxtAttach != null && objInsRegistrationPacket.ListTxtAttach.Count > 0)
                        {
                            CurrentAttachID = objInsRegistrationPacket.ListTxtAttach[AttachmentUploadedCount].TxtAttachID;
                            // InitializeWSEvents is not called here, so objFRS_WSInt must still
                            // hold the client created by an earlier step of this run.
                            objFRS_WSInt.frwsAttachmentUploadCompleted += new frwsAttachmentUploadCompletedDelegate(HandlefrwsAttachmentUploadCompleted);
                            objFRS_WSInt.UploadAttachment(AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName, objInsRegistrationPacket.ListTxtAttach[AttachmentUploadedCount]);
                        }
                    }
                    else if (AttachmentUploadedCount == TotalAttachmentCount)
                    {
                        AttachmentUploadedCount = 0;
                        
                        Debug("UploadRegistrationDtls method is calling...");
                        InitializeWSEvents();
                        objFRS_WSInt.frwsRegistrationDtlsUploadCompleted += new frwsRegistrationDtlsUploadCompletedDelegate(HandlefrwsRegistrationDtlsUploadCompleted);
                        objFRS_WSInt.UploadRegistrationDtls(objInsRegistrationPacket, AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName);
                    
                    }
                    else {
                        InitializeWSEvents();
                        objFRS_WSInt.frwsRegistrationDtlsUploadCompleted += new frwsRegistrationDtlsUploadCompletedDelegate(HandlefrwsRegistrationDtlsUploadCompleted);
                        objFRS_WSInt.UploadRegistrationDtls(objInsRegistrationPacket, AppGlobal.objCurLogOn.sSessionID, AppGlobal.InstanceDBName);
                    }
                } catch (Exception ex) {
                    // Errors here are only logged; no alert is shown.
                    ZENDATROLog.Error(ex);
                }
            }
            else
            {
                PageNavagationAlert(objErr.Message);
                
            }
        }
        private void HandlefrwsAttachmentUploadCompleted(Tuple<bool, Exception, Object> args)
        {
            // On success, replaces the local attachment row with the server's copy and moves on to
            // the next attachment. A null reply or a failure reports the error and ends the loop
            // with the counter unchanged.
            objFRS_WSInt.frwsAttachmentUploadCompleted -= new frwsAttachmentUploadCompletedDelegate(HandlefrwsAttachmentUploadCompleted);
            try
            {
                if (args.Item1 == true && args.Item2 == null)
                {
                    TxtAttach objTxtAttach = (TxtAttach)args.Item3;
                    if (objTxtAttach != null)
                    {
                      
                        ResetAttachment(objTxtAttach,CurrentAttachID);
                        AttachmentUploadedCount++;
                        CallAttachmentUpload();
                    }
                    else
                    {
                        ProcessUploadInpectionError("Uploading Attachment Failed");
                    }
                }
                else
                {
                    ProcessUploadInpectionError(args.Item2.Message);
                    
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Deletes by the device attachment ID first, then inserts the server record. A failure in
        /// either call alerts, but the caller still advances the counter and continues the loop.
        /// </summary>
        private void ResetAttachment(TxtAttach objTxtAttach,long AttachmentID)
        {

            try
            {
                TxtAttachBL objTxtAttachBL = new TxtAttachBL();
                objTxtAttachBL.DeleteByAttachID(AttachmentID);
                objTxtAttachBL.InsertServerAttachment(objTxtAttach);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// True when any of the listed collections has at least one row, or when objInsMaster or
        /// the image store object is set; otherwise false. Notes, note headers and attachments
        /// count as changes, so attachments alone are enough. A null packet throws inside the try
        /// and gives false.
        /// </summary>
        private bool IsRegChanged()
        { 
            
                try
                {
                    // In these mixed conditions && binds tighter than ||, so each clause is a
                    // per-list test that the list is not null and not empty.
                    if((objInsRegistrationPacket.ListInsAlarm!=null && objInsRegistrationPacket.ListInsAlarm.Count>0)
                    || (objInsRegistrationPacket.ListInsUtility!= null && objInsRegistrationPacket.ListInsUtility.Count>0))
                    {
                        return true;
                    }
                    if (objInsRegistrationPacket.ListInsHood != null && objInsRegistrationPacket.ListInsHood.Count > 0 || (objInsRegistrationPacket.ListInsSprinkler != null && objInsRegistrationPacket.ListInsSprinkler.Count > 0)
                        || (objInsRegistrationPacket.ListInsFirepump != null && objInsRegistrationPacket.ListInsFirepump.Count > 0))
                        return true;

                    if (objInsRegistrationPacket.ListInsStandpipe != null && objInsRegistrationPacket.ListInsStandpipe.Count > 0 || ((objInsRegistrationPacket.ListInsGenerator != null && objInsRegistrationPacket.ListInsGenerator.Count > 0) || (objInsRegistrationPacket.ListInsOther != null && objInsRegistrationPacket.ListInsOther.Count > 0)
                        || (objInsRegistrationPacket.ListInsOccupancy!=null && objInsRegistrationPacket.ListInsOccupancy.Count>0)))
                        return true;
                    if(objInsRegistrationPacket.ListInsElevRoom!=null && objInsRegistrationPacket.ListInsElevRoom.Count>0 || (objInsRegistrationPacket.ListInsElevator!=null && objInsRegistrationPacket.ListInsElevator.Count>0)
                            || (objInsRegistrationPacket.ListInsEscape!=null && objInsRegistrationPacket.ListInsEscape.Count>0) )
                        return true;
                    
                    if (objInsRegistrationPacket.ListInsLockbox != null && objInsRegistrationPacket.ListInsLockbox.Count > 0)
                        return true;

                    if (objInsRegistrationPacket.ListInsAtrium != null && objInsRegistrationPacket.ListInsAtrium.Count > 0)
                        return true;

                    if (objInsRegistrationPacket.ListInsFloor != null && objInsRegistrationPacket.ListInsFloor.Count > 0)
                        return true;

                    if (objInsRegistrationPacket.objInsMaster != null || objInsRegistrationPacket.objZENDATROImageStore != null)
                        return true;

                    if (objInsRegistrationPacket.ListTxtDtl != null && objInsRegistrationPacket.ListTxtDtl.Count > 0 || (objInsRegistrationPacket.ListTxtMaster != null && objInsRegistrationPacket.ListTxtMaster.Count > 0)
                        || (objInsRegistrationPacket.ListTxtAttach != null && objInsRegistrationPacket.ListTxtAttach.Count> 0))
                        return true;

                    return false;
                }
                catch (Exception ex)
                {
                    return false;
                }
        }
        /// <summary>
        /// HandlefrwsRegistrationDtlsUploadCompleted
        /// </summary>
        /// <param name="args"></param>
        private void HandlefrwsRegistrationDtlsUploadCompleted(Tuple<bool, Exception, Object> args)
        {
            // A true payload means the server accepted the changes: the local change records are
            // reset and a fresh copy of the registration is fetched. Server errors whose text
            // contains "Error during rollback" are shown as a network message instead of the raw
            // text.
            objFRS_WSInt.frwsRegistrationDtlsUploadCompleted -= new frwsRegistrationDtlsUploadCompletedDelegate(HandlefrwsRegistrationDtlsUploadCompleted);
            try
            {       
                if (args.Item1 == true && args.Item2 == null)
                {
                    if ((bool)args.Item3 == true)
                    {
                         ResetRegistration(AppGlobal.SelectedRegistration);
                     
                        DoGetRegistrationByID();
                    }
                    else
                        PageNavagationAlert("Error while uploading registration changes");
                }
                else
                {
                    if (args.Item2.Message.Contains("Error during rollback"))
                    {
                        PageNavagationAlert("Network is unstable. Please check you network connection");
                    }
                    else
                    {
                        PageNavagationAlert(args.Item2.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown here are matched more loosely, on any message that contains
                // "rollback".
                if (ex.Message.Contains("rollback"))
                {
                    PageNavagationAlert("Network is unstable.Please check you network connection");
                }
                else {
                    PageNavagationAlert(ex.Message);
                }
            }

        }
        /// <summary>
        /// ResetRegistration
        /// </summary>
        /// <param name="RegID"></param>
        private void ResetRegistration(long RegID)
        {
            // Calls ResetReg for the registration and clears objInsRegistrationPacket in the
            // finally, even when the reset fails.
            objInspectionPacketBL = new InspectionPacketBL();
            try
            {
                Debug("ResetRegistration method is calling...");
                objInspectionPacketBL.ResetReg(RegID);
                Debug("ResetRegistration method calling is completed...");
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objInspectionPacketBL = null;
                objInsRegistrationPacket = null;
            }
        }
        /// <summary>
        /// DoGetRegistrationByID
        /// </summary>
        public void DoGetRegistrationByID()
        {
            // Requests the registration by RegNo after a network check and a session check. It is
            // public, so it can also be used apart from the upload chain.
            try
            {
                if (AppGlobal.IsNetworkReachable)
                {
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForRegistrationDetails);
                    AppGlobal._appGlobal.IsClientSessionActive();
                }
                else
                {
                    PageNavagationAlert("Network not reachable !");
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert("DoGetRegistrationByID"+ex.Message);
                ZENDATROLog.Error(ex);
            }
        }
        /// <summary>
        /// HandleClientSessionResponseForRegistrationDetails
        /// </summary>
        /// <param name="IsActive"></param>
        /// <param name="objErr"></param>
        private void HandleClientSessionResponseForRegistrationDetails(bool IsActive, Exception objErr)
        {
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForRegistrationDetails);
            if (IsActive)
            {
                try
                {
                    Debug("DoGetRegistrationByID methos is calling");
                    try
                    {
                        // InitializeWSEvents is not called here either; the client created for the
                        // registration upload is reused.
                        objFRS_WSInt.frwsCompletedDelegate += new frwsAsyncCompletedDelegate(HandleGetRegistrationDetailsCompleted);
                        objFRS_WSInt.GetRegistrationDetails(AppGlobal.objCurLogOn.PFID, AppGlobal.objCurLogOn.iJurisID, AppGlobal.SelectedRegistrationData.RegNo, string.Empty, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID,AppGlobal.TerminalName, AppGlobal.ClientIP);

                    }
                    catch (Exception ex)
                    {
                        ZENDATROLog.Error(ex);
                        // Errors while starting the request are shown with an added note about the
                        // RegNo.
                        PageNavagationAlert(ex.Message + "!\n  Give a valid RegNo ");
                    }
                }
                catch (Exception ex)
                {
                    ZENDATROLog.Error(ex); PageNavagationAlert(ex.Message);
                }
            }
            else
            {
                PageNavagationAlert(objErr.Message);
            }
        }
        /// <summary>
        /// HandleGetRegistrationDetailsCompleted
        /// </summary>
        /// <param name="args"></param>
        private void HandleGetRegistrationDetailsCompleted(Tuple<bool, Exception, Object> args)
        {
            // The packet counts as valid only when it has at least one InsMaster row; otherwise
            // the registration is reported as failed. The client is dropped in the finally in
            // every case, which ends this run's use of it.
            objFRS_WSInt.frwsCompletedDelegate -= new frwsAsyncCompletedDelegate(HandleGetRegistrationDetailsCompleted);
            try
            {
                if (args.Item1 == true && args.Item2 == null)
                {
                    Debug("DoGetRegistrationByID is completed successfully...");
                    objDownloadedInsPacket = (InspectionPacket)args.Item3;
                    if (objDownloadedInsPacket != null && objDownloadedInsPacket.ListInsMaster != null && objDownloadedInsPacket.ListInsMaster.Count > 0)
                    {
                        try
                       
                        {
                            // The database writes are handed to BeginAsync; this try only covers
                            // handing them over.
                            BeginAsync(() => InspectionPacketToDB());
                          
                        }
                        catch (Exception ex)
                        {
                            PageNavagationAlert(ex.Message);
                        }

                    }
                    else
                        PageNavagationAlert("Registration uploading failed!");
                }
                else
                {
                    PageNavagationAlert(args.Item2.Message);
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objFRS_WSInt = null;
            }
        }


        /// <summary>
        /// Deletes the local copy of the registration, keyed by the RegID of the first InsMaster
        /// row, then inserts the downloaded packet with registration data included. After that it
        /// signals completion and opens the report screen.
        /// </summary>
        private async void InspectionPacketToDB() {
            try {
                objInspectionPacketBL = new InspectionPacketBL();
                objInspectionPacketBL.ManageDeleteRegistration(objDownloadedInsPacket.ListInsMaster[0].RegID, true, true,AppGlobal.Is2018);
                InsertDataToDB(ref objDownloadedInsPacket, true, AppGlobal.IsHydrantInspection);
                NotifyUploadCompletionToUI();
                NavagateToReports();
            } catch (Exception ex) {
                PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// InsertDataToDB
        /// </summary>
        /// <param name="objDownloadedInsPacket"></param>
        public void InsertDataToDB(ref InspectionPacket objDownloadedInsPacket, bool IncludeRegData, bool IsHydrant)
        {
            // Writes each list in the packet through its own BL, each inside its own try, so one
            // failing section does not stop the others. Every list is set to null after its
            // attempt, whether or not it succeeded. InsMaster rows are always written; the other
            // sections only when IncludeRegData is true.
            try
            {
                if (objDownloadedInsPacket != null)
                {             
                    try
                    {
                        objInspectionPacketBL = new InspectionPacketBL();
                        CRInvoiceList objCRInvoiceList = new CRInvoiceList();
                        PhoneNumberBL objPhoneNumberBL = new PhoneNumberBL();
                        GcContactsBL objGcContactsBL = new GcContactsBL();
#region"InsMaster"
                        if (objDownloadedInsPacket.ListInsMaster != null && objDownloadedInsPacket.ListInsMaster.Count > 0)
                        {
                            InsMasterBL objInsMasterBL = new InsMasterBL();
                            try
                            {
                                Debug("Inserting ListInsMaster & Count is:" + objDownloadedInsPacket.ListInsMaster.Count.ToString());
                                for (var i = 0; i < objDownloadedInsPacket.ListInsMaster.Count; i++)
                                {
                                    try
                                    {
                                        // Each InsMaster row is inserted on its own, so a bad row
                                        // is logged and skipped while the rest go ahead.
                                        objInsMasterBL.Insert(objDownloadedInsPacket.ListInsMaster[i]);
                                    }
                                    catch (Exception ex) {
                                        ZENDATROLog.Debug("Menu Screen",ex);
                                    }  
                                }
                            }
                            catch (Exception ex) { Debug(ex.Message); }
                            finally
                            {
                                objInsMasterBL = null;
                                objDownloadedInsPacket.ListInsMaster = null;
                            }
                        }
#endregion
                        if (IncludeRegData)
                        {
#region"InsFloor"
                            if (objDownloadedInsPacket.ListInsFloor != null && objDownloadedInsPacket.ListInsFloor.Count > 0)
                            {
                                InsFloorBL objInsFloorBL = new InsFloorBL();
                                try
                                {
                                    Debug("Inserting ListInsFloor & Count is:" + objDownloadedInsPacket.ListInsFloor.Count.ToString());
                                    objInsFloorBL.InsertFloorList(objDownloadedInsPacket.ListInsFloor);
                                }
                                catch (Exception ex) { Debug(ex.Message); }
                                finally
                                {
                                    objInsFloorBL = null;
                                    objDownloadedInsPacket.ListInsFloor = null;
                                }
                            }
#endregion
#region"InsOccupancy"
                            if (objDownloadedInsPacket.ListInsOccupancy != null && objDownloadedInsPacket.ListInsOccupancy.Count > 0)
                            {
                                InsOccupancyBL objInsOccupancyBL = new InsOccupancyBL();
                                try
                                {
                                    Debug("Inserting ListInsOccupancy & Count is:" + objDownloadedInsPacket.ListInsOccupancy.Count.ToString());
                                    objInsOccupancyBL.Insert(objDownloadedInsPacket.ListInsOccupancy);
                                }
                                catch (Exception ex) { Debug(ex.Message); }
                                finally
                                {
                                    objInsOccupancyBL = null;
                                    objDownloadedInsPacket.ListInsOccupancy = null;
                                }
                            }
#endregion
#region"InsElevRoom"
                            if (objDownloadedInsPacket.ListInsElevRoom != null && objDownloadedInsPacket.ListInsElevRoom.Count > 0)
                            { 
                                InsElevRoomBL objInsElevRoomBL = new InsElevRoomBL();
                                try
                                {
                                    Debug("Inserting ListInsElevRoom & Count is:" + objDownloadedInsPacket.ListInsElevRoom.Count.ToString());
                                    objInsElevRoomBL.Insert(objDownloadedInsPacket.ListInsElevRoom);
                               
                                }
                                catch (Exception ex) { Debug(ex.Message); }
                                finally
                                {
                                    objInsElevRoomBL = null;
                                    objDownloadedInsPacket.ListInsElevRoom = null;
                                }
                            }
#endregion
#region"InsElevator"
                            if (objDownloadedInsPacket.ListInsElev != null && objDownloadedInsPacket.ListInsElev.Count > 0)
                            {
                                InsElevatorBL objInsElevatorBL = new InsElevatorBL();
                                try
                                {
                                    Debug("Inserting ListInsElev & Count is:" + objDownloadedInsPacket.ListInsElev.Count.ToString());
                                    objInsElevatorBL.Insert(objDownloadedInsPacket.ListInsElev);
                                }
                                catch (Exception ex) { Debug(ex.Message); }
                                finally
                                {
                                    objInsElevatorBL = null;
                                    objDownloadedInsPacket.ListInsElev = null;
                                }
                            }
#endregion
#region"InsEscape"
                            if (objDownloadedInsPacket.ListInsEscape != null && objDownloadedInsPacket.ListInsEscape.Count > 0)
                            {
                                InsEscapeBL objInsEscapeBL = new InsEscapeBL();
                                try
                                {
                                    Debug("Inserting ListInsElev & Count is:" + objDownloadedInsPacket.ListInsEscape.Count.ToString());
                                    // Escape rows use InsertFor2020 when AppGlobal.Is2018 equals
                                    // the PartialNJ2020 value; otherwise they use the plain
                                    // Insert.
                                    if (AppGlobal.Is2018 == (int)AppData.Is2018.PartialNJ2020)
                                         objInsEscapeBL.InsertFor2020(objDownloadedInsPacket.ListInsEscape);
                                    else
                                         objInsEscapeBL.Insert(objDownloadedInsPacket.ListInsEscape); 
                                }
                                catch (Exception ex) { ZENDATROLog.Debug("Menu Screen", ex); }
                                finally
                                {
                                    objInsEscapeBL = null;
                                    objDownloadedInsPacket.ListInsEscape = null;
                                }
                            }
#endregion
#region"InsLockbox"
                            if (objDownloadedInsPacket.ListInsLockbox != null && objDownloadedInsPacket.ListInsLockbox.Count > 0)
                            {
                                InsLockboxBL objInsLockboxBL = new InsLockboxBL();
                                try
                                {
                                    Debug("Inserting ListInsLockbox & Count is:" + objDownloadedInsPacket.ListInsLockbox.Count.ToString());
                                    objInsLockboxBL.Insert(objDownloadedInsPacket.ListInsLockbox, AppGlobal.Is2018);
                                }
                                catch (Exception ex) { Debug(ex.Message); }
                                finally
                                {
                                    objInsLockboxBL = null;
                                    objDownloadedInsPacket.ListInsLockbox = null;
                                }
                            }
#endregion
#region"InsAtrium"
                            if (objDownloadedInsPacket.ListInsAtrium != null && objDownloadedInsPacket.ListInsAtrium.Count > 0)
                            {
                                InsAtriumBL objInsAtriumBL = new InsAtriumBL();
                                try
                                {
                                    Debug("Inserting ListInsAtrium & Count is:" + objDownloadedInsPacket.ListInsAtrium.Count.ToString());
                                    objInsAtriumBL.Insert(objDownloadedInsPacket.ListInsAtrium);
                                }
                                catch (Exception ex)  { Debug(ex.Message); }
                                finally
                                {
                                    objInsAtriumBL = null;
                                    objDownloadedInsPacket.ListInsAtrium = null;
                                }
                            }
#endregion
#region"InsUtility"
                            // From this section on, failures raise the alert; the sections above
                            // only wrote to the debug log.
                            if (objDownloadedInsPacket.ListInsUtility != null && objDownloadedInsPacket.ListInsUtility.Count > 0)
                            {
                                InsUtilityBL objInsUtilityBL = new InsUtilityBL();
                                try
                                {
                                    Debug("Inserting ListInsUtility & Count is:" + objDownloadedInsPacket.ListInsUtility.Count.ToString());
                                    objInsUtilityBL.Insert(objDownloadedInsPacket.ListInsUtility);
                                }
                                catch (Exception ex) { PageNavagationAlert(ex.Message); }
                                finally
                                {
                                    objInsUtilityBL = null;
                                    objDownloadedInsPacket.ListInsUtility = null;
                                }
                            }
#endregion
#region"InsAlarm"
                            if (objDownloadedInsPacket.ListInsAlarm != null && objDownloadedInsPacket.ListInsAlarm.Count > 0)
                            {
                                InsAlarmBL objInsAlarmBL = new InsAlarmBL();
                                try
                                {
                                    Debug("Inserting ListInsAlarm & Count is:" + objDownloadedInsPacket.ListInsAlarm.Count.ToString());
                                    objInsAlarmBL.Insert(objDownloadedInsPacket.ListInsAlarm);

                                }
                                catch (Exception ex) { PageNavagationAlert(ex.Message); }
                                finally
                                {
                                    objInsAlarmBL = null;
                                    objDownloadedInsPacket.ListInsAlarm = null;
                                }
                            }
#endregion
#region"InsHood"
                            if (objDownloadedInsPacket.ListInsHood != null && objDownloadedInsPacket.ListInsHood.Count > 0)
                            {
                                InsHoodBL objInsHoodBL = new InsHoodBL();
                                try
                                {
                                    Debug("Inserting ListInsHood & Count is:" + objDownloadedInsPacket.ListInsHood.Count.ToString());
                                    objInsHoodBL.Insert(objDownloadedInsPacket.ListInsHood);
                                }
                                catch (Exception ex) { PageNavagationAlert(ex.Message); }
                                finally
                                {
                                    objInsHoodBL = null;
                                    objDownloadedInsPacket.ListInsHood = null;
                                }
                            }
#endregion
#region"InsSprinkler"
                            if (objDownloadedInsPacket.ListInsSprinkler != null && objDownloadedInsPacket.ListInsSprinkler.Count > 0)
                            {
                                InsSprinklerBL objInsSprinklerBL = new InsSprinklerBL();
                                try
                                {
                                    Debug("Inserting ListInsSprinkler & Count is:" + objDownloadedInsPacket.ListInsSprinkler.Count.ToString());
                                    objInsSprinklerBL.Insert(objDownloadedInsPacket.ListInsSprinkler, AppGlobal.Is2018);
                                }
                                catch (Exception ex) { PageNavagationAlert(ex.Message); }
                                finally
                                {
                                    objInsSprinklerBL = null;
                                    objDownloadedInsPacket.ListInsSprinkler = null;
                                }
                            }
#endregion
#region"InsFirepump"
                            if (objDownloadedInsPacket.ListInsFirepump != null && objDownloadedInsPacket.ListInsFirepump.Count > 0)
                            {
                                InsFirepumpBL objInsFirepumpBL = new InsFirepumpBL();
                                try
                                {
                                    Debug("Inserting ListInsFirepump & Count is:" + objDownloadedInsPacket.ListInsFirepump.Count.ToString());
                                    objInsFirepumpBL.Insert(objDownloadedInsPacket.ListInsFirepump);
                                }
                                catch (Exception ex) { PageNavagationAlert(ex.Message); }
                                finally
                                {
                                    objInsFirepumpBL = null;
                                    objDownloadedInsPacket.ListInsFirepump = null;
                                }
                            }
#endregion
#region"InsStandpipe"
                            if (objDownloadedInsPacket.ListInsStandpipe != null && objDownloadedInsPacket.ListInsStandpipe.Count > 0)
                            {
                                InsStandpipeBL objInsStandpipeBL = new InsStandpipeBL();
                                try
                                {
                                    Debug("Inserting ListInsStandpipe & Count is:" + objDownloadedInsPacket.ListInsStandpipe.Count.ToString());
                                    objInsStandpipeBL.Insert(objDownloadedInsPacket.ListInsStandpipe);
                                }
                                catch (Exception ex) { PageNavagationAlert(ex.Message); }
                                finally
                                {
                                    objInsStandpipeBL = null;
                                    objDownloadedInsPacket.ListInsStandpipe = null;
                                }
                            }
#endregion
#region"InsGenerator"
                            if (objDownloadedInsPacket.ListInsGenerator != null && objDownloadedInsPacket.ListInsGenerator.Count > 0)
                            {
                                InsGeneratorBL objInsGeneratorBL = new InsGeneratorBL();
                                try
                                {
                                    Debug("Inserting ListInsGenerator & Count is:" + objDownloadedInsPacket.ListInsGenerator.Count.ToString());
                                    objInsGeneratorBL.Insert(objDownloadedInsPacket.ListInsGenerator);
                                }
                                catch (Exception ex) { PageNavagationAlert(ex.Message); }
                                finally
                                {
                                    objInsGeneratorBL = null;
                                    objDownloadedInsPacket.ListInsGenerator = null;
                                }
                            }
#endregion
#region"InsOther"
                            if (objDownloadedInsPacket.ListInsOther != null && objDownloadedInsPacket.ListInsOther.Count > 0)
                            {
                                InsOtherBL objInsOtherBL = new InsOtherBL();
                                try
                                {
                                    Debug("Inserting ListInsOther & Count is:" + objDownloadedInsPacket.ListInsOther.Count.ToString());
                                    objInsOtherBL.Insert(objDownloadedInsPacket.ListInsOther);
                                }
                                catch (Exception ex) { PageNavagationAlert(ex.Message); }
                                finally
                                {
                                    objInsOtherBL = null;
                                    objDownloadedInsPacket.ListInsOther = null;
                                }
                            }
#endregion
#region"TxtAttach"
                            if (objDownloadedInsPacket.ListTxtAttach != null && objDownloadedInsPacket.ListTxtAttach.Count > 0)
                            {
                                TxtAttachBL objTxtAttachBL = new TxtAttachBL();
                                try
                                {
                                    Debug("Inserting ListTxtAttach & Count is:" + objDownloadedInsPacket.ListTxtAttach.Count.ToString());
                                    for (var i = 0; i < objDownloadedInsPacket.ListTxtAttach.Count; i++)
                                    {
                                        // A try around each row keeps one failed attachment from
                                        // stopping the rest.
                                        try
                                        {
                                            //Skip attachments without a folder name
                                            if (!string.IsNullOrEmpty(objDownloadedInsPacket.ListTxtAttach[i].FolderName))
                                            {

                                                objTxtAttachBL.InsertServerAttachment(objDownloadedInsPacket.ListTxtAttach[i]);
                                            }
                                        }
                                        catch (Exception ex) { PageNavagationAlert(ex.Message); }
                                    }
                                }
                                catch (Exception ex) { PageNavagationAlert(ex.Message); }
                                finally
                                {
                                    objTxtAttachBL = null;
                                    objDownloadedInsPacket.ListTxtAttach = null;
                                }
                            } 
#endregion
#region"GcContacts"
                            if (objDownloadedInsPacket.ListGcContacts != null && objDownloadedInsPacket.ListGcContacts.Count > 0)
                            {
                                objGcContactsBL = new GcContactsBL();
                                try
                                {
                                    Debug("Inserting ListGcContacts & Count is:" + objDownloadedInsPacket.ListGcContacts.Count.ToString());
                                    objGcContactsBL.InsertByList(objDownloadedInsPacket.ListGcContacts,AppGlobal.Is2018);
                                }
                                catch (Exception ex) { PageNavagationAlert(ex.Message); }
                                finally
                                {
                                    objGcContactsBL = null;
                                    objDownloadedInsPacket.ListGcContacts = null;
                                }
                            } 
#endregion
#region"PhoneNumber"
                            if (objDownloadedInsPacket.ListPhoneNumber != null && objDownloadedInsPacket.ListPhoneNumber.Count > 0)
                            {
                                objPhoneNumberBL = new PhoneNumberBL();
                                try
                                {
                                    Debug("Inserting ListPhoneNumber & Count is:" + objDownloadedInsPacket.ListPhoneNumber.Count.ToString());
                                    objPhoneNumberBL.InsertByList(objDownloadedInsPacket.ListPhoneNumber);
                                }
                                catch (Exception ex) { PageNavagationAlert(ex.Message); }
                                finally
                                {
                                    objPhoneNumberBL = null;
                                    objDownloadedInsPacket.ListPhoneNumber = null;
                                }
                            } 
#endregion
#region"GcContRelation"
                            if (objDownloadedInsPacket.ListGcContRelation != null && objDownloadedInsPacket.ListGcContRelation.Count > 0)
                            {
                                objGcContRelationBL = new GcContRelationBL();
                                try
                                {
                                    Debug("Inserting ListGcContRelation & Count is:" + objDownloadedInsPacket.ListGcContRelation.Count.ToString());
                                    objGcContRelationBL.InsertByList(objDownloadedInsPacket.ListGcContRelation);
                                }
                                catch (Exception ex) { PageNavagationAlert(ex.Message); }
                                finally
                                {
                                    objGcContRelationBL = null;
                                    objDownloadedInsPacket.ListGcContRelation = null;
                                }
                            } 
#endregion

#region"GcAddrFlag"
                            if (objDownloadedInsPacket.ListGcAddrFlag!= null && objDownloadedInsPacket.ListGcAddrFlag.Count > 0)
                            {
                                GcAddrFlagBL objGcAddrFlagBL = new GcAddrFlagBL();
                                try
                                {
                                    Debug("Inserting ListGcAddrFlag & Count is:" + objDownloadedInsPacket.ListGcAddrFlag.Count.ToString());
                                    objGcAddrFlagBL.DeviceInsert(objDownloadedInsPacket.ListGcAddrFlag);
                                }
                                catch (Exception ex) { PageNavagationAlert(ex.Message); }
                                finally
                                {
                                    objGcAddrFlagBL = null;
                                    objDownloadedInsPacket.ListGcAddrFlag = null;
                                }
                            }
#endregion

#region"ListGcHazMatFlag"
                            if (objDownloadedInsPacket.ListGcHazMatFlag != null && objDownloadedInsPacket.ListGcHazMatFlag.Count > 0)
                            {
                                GcHazMatFlagBL objGcHazMatFlagBL = new GcHazMatFlagBL();
                                try
                                {
                                    Debug("Inserting ListGcHazMatFlag & Count is:" + objDownloadedInsPacket.ListGcHazMatFlag.Count.ToString());
                                    objGcHazMatFlagBL.InsertByList(objDownloadedInsPacket.ListGcHazMatFlag);
                                }
                                catch (Exception ex) { PageNavagationAlert(ex.Message); }
                                finally
                                {
                                    objGcHazMatFlagBL = null;
                                    objDownloadedInsPacket.ListGcHazMatFlag = null;
                                }
                            }
#endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        ZENDATROLog.Error(ex);
                        PageNavagationAlert(ex.Message);
                    }
                }
            }
            catch (Exception ex) {
                ZENDATROLog.Error(ex);
                PageNavagationAlert(ex.Message);
            }
            finally {
                // The caller passes the field by ref, so this assignment also clears the
                // objDownloadedInsPacket field.
                objDownloadedInsPacket = null;
                objInspectionPacketBL = null;
            }
        }

        /// <summary>
        /// Debug Trace
        /// </summary>
        /// <param name="Info"></param>
        public void Debug(string Info)
        {
            try
            {
                // Logs under the fixed tag "Inspection Result"; if logging fails, the failure is
                // logged as an error.
                ZENDATROLog.Debug("Inspection Result", Info);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        /// <summary>
        /// NotifyUploadComplete
        /// </summary>
        private async void NotifyUploadComplete()
        {
            // Runs after a confirmed upload. It maps the device violation IDs in the image store
            // to the server's IDs, reads the device image IDs still to send, updates the button
            // labels and clears the uploaded local data through ResetData. It then starts either
            // the image loop or, when there are no images, the registration stage.
            try
            {
                try
                {
                    
                        UpdateDeviceViolationID(objInsResultPacket.ViolationIDList);
                }
                catch (Exception ex)
                {
                    ProcessUploadInpectionError(ex.Message);
                }

                try
                {
                    objInspectionPacketBL = new InspectionPacketBL();

                    // If this read fails, ImgID keeps whatever value it held before.
                    ImgID = objInspectionPacketBL.RetrieveDeviceViolationImageCount(AppGlobal.SelectedRegistration);

                }
                catch (Exception ex) 
                {
                    objInspectionPacketBL = null;
                }
                finally
                {
                    objInspectionPacketBL = null;
                }

                setBtnLables();
                // Uses the packet kept from the upload and the history ID the server returned.
                ResetData(objInspectionPacket, RptHistoryID);
                RPTStatusMsg = "Uploading inspection to server completed successfully...";
                if (ImgID != null && ImgID.Count > 0)
                {
                        Console.WriteLine("Total Image Count ===>"+ImgID.Count.ToString());
                        // The counter starts again at 0 for every upload run.
                        UploadedViolationImgCount = 0;
                        TotalViolationImageCount = ImgID.Count;
                        RPTStatusMsg = "Uploading violation image to server...";
                        InvokeOnMainThread(() => CallViolationImageUpload(),true);
                }
                else
                {
                        InvokeOnMainThread(() => CallRegChangeUpload(),true);
                }

            }
            catch (Exception ex)
            {

                ProcessUploadInpectionError(ex.Message);
            }
        }

        /// <summary>
        /// NavagateToReports
        /// </summary>
        private void NavagateToReports()
        {
            try
            {
                // Raises evtReportReceived and then navigates to the report view, both on the main
                // thread.
                InvokeOnMainThread(() =>
                {
                    NotifyReportCompletionToUI();
                    _navigationService.Navigate<InspectionReportViewModel>();
                }, true);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                ProcessUploadInpectionError(ex.Message);
            }
        }
        /// <summary>
        /// Replaces device reference IDs of violation images with the system IDs
        /// </summary>
        /// <param name="ViolationIDList"></param>
        private void UpdateDeviceViolationID(List<String> ViolationIDList)
        {
            try
            { 
                // Errors alert but do not stop NotifyUploadComplete, which goes on to the image
                // query.
                ZENDATROImageStoreBL objZENDATROImageStoreBL = new ZENDATROImageStoreBL();

                objZENDATROImageStoreBL.UpdateDeviceRefIDWithSysRefID(ViolationIDList);
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);  
            }
        }

        /// <summary>
        /// setBtnLables
        /// </summary>
        public void setBtnLables()
        {
            // The labels become Home and View Report only when both the upload and the report
            // download are done; any other combination, including the upload alone, gives Done and
            // Print/Email Report.
            if (IsUploadCompleted && IsRptDownloaded)
            {
                HomeBtnLbl = "Home";
                RptBtnLbl = "View Report";
            }
            else
            {
                HomeBtnLbl = "Done";
                RptBtnLbl = "Print/Email Report";
            }
        }
        /// <summary>
        /// ResetData
        /// </summary>
        /// <param name="objInspectionPacket"></param>
        public void ResetData(InspectionPacket objInspectionPacket, long HistoryID)
        {

            // Adds the report row first, then deletes the uploaded inspection data for the
            // selected registration and removes each device invoice along with its details. The
            // RegID is read from ListInsHist[0] before the null check below, so a missing or empty
            // ListInsHist sends the method to the outer catch with nothing deleted.
            InspectionPacketBL objInspectionPacketBL = new InspectionPacketBL();
            CRInvoiceList objCRInvoiceList = new CRInvoiceList();
            CRInvoiceBL objCRInvoiceBL = null;
            CRInvoiceDtlBL objCRInvoiceDtlBL = null;
            try
            {
                InsertRptData(HistoryID, objInspectionPacket.ListInsHist[0].RegID);

                if (objInspectionPacket.ListInsHist != null && objInspectionPacket.ListInsHist.Count > 0)
                {
                    try
                    {
                        objCRInvoiceBL = new CRInvoiceBL();
                        // ManageDelete runs before the invoice query. The invoices are then
                        // deleted one by one, and a failure on one invoice is reported while the
                        // loop moves on to the next.
                        objInspectionPacketBL.ManageDelete(AppGlobal.SelectedRegistration,false,AppGlobal.Is2018);
                        objCRInvoiceList = objCRInvoiceBL.GetInvoiceIDByRegID(AppGlobal.SelectedRegistration);
                    }
                    catch (Exception ex)
                    {
                        ZENDATROLog.Error(ex);
                        ProcessUploadInpectionError(ex.Message);
                    }
                    finally
                    {
                        objCRInvoiceBL = null;
                        objInspectionPacketBL = null;
                        
                    }
                }
                // objCRInvoiceList starts as an empty list, so when the history list is empty no
                // invoice is deleted.
                if (objCRInvoiceList != null && objCRInvoiceList.Count > 0)
                {
                    objCRInvoiceBL = new CRInvoiceBL();
                    objCRInvoiceDtlBL = new CRInvoiceDtlBL();
                    for (int i = 0; i < objCRInvoiceList.Count; i++)
                    {
                        try
                        {
                            objCRInvoiceBL.Delete(objCRInvoiceList[i].InvoiceID);
                            objCRInvoiceDtlBL.DeleteByInvoiceID(objCRInvoiceList[i].InvoiceID);
                        }
                        catch (Exception ex)
                        {
                            ZENDATROLog.Error(ex);
                            ProcessUploadInpectionError(ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                ProcessUploadInpectionError(ex.Message);
            }
        }

        /// <summary>
        /// InsertRptData
        /// </summary>
        public void InsertRptData(long HistoryID, long RegID)
        {
            // Creates a report row keyed by the server history ID, with RegNo and BusinessName
            // taken from the registration's master row and no file yet. If no master row exists,
            // nothing is inserted.
            InsMasterBL objInsMasterBL = new InsMasterBL();
            InsMaster objInsMaster = new InsMaster();
            InsReportBL objInsReportBL = new InsReportBL();
            InsReport objInsReport = new InsReport();

            try
            {
                objInsMaster = objInsMasterBL.SelectByRegID(RegID);
                ZENDATROLog.Debug(" Got Inspection HistoryID  : " + HistoryID.ToString());
                if (objInsMaster != null)
                {
                    objInsReport.InsHistoryID = HistoryID;
                    objInsReport.RegID = RegID;
                    objInsReport.RegNo = objInsMaster.RegNo;
                    objInsReport.BusinessName = objInsMaster.BusinessName;
                    objInsReport.RptFile = null;
                    objInsReportBL.Insert(objInsReport);
                }

            }
            catch (Exception ex)
            {
                ProcessUploadInpectionError(ex.Message);
            }
            finally
            {
                objInsMasterBL = null;
                objInsMaster = null;
                objInsReportBL = null;
                objInsReport = null;
            }

        }

        /// <summary>
        /// GetInprogressInspectionData
        /// </summary>
        public void GetInprogressInspectionData()
        {
            try
            {
                // Loads the history row for AppGlobal.CurrentHistoryID into objInsHistory. An
                // error is only logged, and objInsHistory keeps its earlier value.
                objInsHistoryBL = new InsHistoryBL();
                objInsHistory = objInsHistoryBL.GetInsDataForInsResultScreen(AppGlobal.CurrentHistoryID);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
            finally
            {
                objInsHistoryBL = null;
            }
        }
        public IMvxCommand cmdNavagateToRegDtls
        {
            get { return new MvvmCross.Commands.MvxCommand(() => DoNavagateToRegDtls()); }
        }
        private void DoNavagateToRegDtls()
        {
            try
            {
                 // Opens the registration screen without saving anything from this screen.
                 _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception ex) { PageNavagationAlert(ex.Message); }
        }
        /// <summary>
        /// GetAllViolationImages
        /// </summary>
        /// <param name="ImageID"></param>
        public ZENDATROImageStoreList GetAllViolationImages(long ImageID)
        {
            // Returns the store rows for one image ID, and the image loop uses only element 0. Any
            // exception gives null, with no alert.
            ZENDATROImageStoreBL objZENDATROImageStoreBL = new ZENDATROImageStoreBL();
            try 
            {
                return objZENDATROImageStoreBL.SelectAllDeviceViolationImage(1, ImageID);
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                objZENDATROImageStoreBL = null;
            }
        }
    }
  
}
