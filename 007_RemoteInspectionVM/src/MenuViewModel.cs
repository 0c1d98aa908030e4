/*
 * Backs the main menu screen: it holds the counters, filter text and inspector name the view binds
 * to, turns button taps into commands, and loads the coded lists and local-database state the
 * screen needs. Taps arrive through the cmd properties, each of which wraps a handler method.
 * Handlers that touch data call the BL and CodedVM classes and write the results into fields or
 * notifying properties. Many of them then raise a view notice so the screen re-reads those values.
 * GetStaticData uses the shared AppGlobal._isDBExists flag to choose between first-run database
 * creation and a count refresh, and CompleteSetallCounts reads the same flag. The constructor
 * zeroes the displayed counters through InitializeWSEvents, and the finalizer calls RemoveWSEvents
 * to drop references.
 */
using Android.Content;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Belrinia.Global.Device.DAL;
using static Belrinia.Global.Device.State;
using RemoteInspection.BL;
using RemoteInspection.WSInterface;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq.Expressions;
using ZENDATRO.Phoenix.Object.Inspection;
using System.Text.RegularExpressions;

namespace RemoteInspection.VM
{
    public partial class MenuViewModel : BaseViewModel
    {
        /// <summary>
        /// Notices for the view around download, count-list loading, upload, unit and coded list
        /// loads and alerts. RemoveWSEvents sets only the download, upload, page-alert and
        /// upload-fail events to null; the count-list, unit-list and coded-list events keep their
        /// subscribers.
        /// </summary>
        public event BelriniaNotification evtDownloadCompleted;
        public event BelriniaNotification evtDownloadstart;
        public event BelriniaNotification evtCountListLoadedStarted;
        public event BelriniaNotification evtCountListLoadedFinished;
        public event BelriniaNotification evtUploadStart;
        public event BelriniaNotification evtUploadCompleted;
        public event BelriniaNotification evtPageNavagationAlert;
        public event BelriniaNotification evtUploadFailNotification;
        public event BelriniaNotification evtUnitRefListLoaded;
        public event BelriniaNotification evtCodedListLoaded;
        /// <summary>
        /// GetStaticData sets this to the progress text and RemoveWSEvents sets it to null, so
        /// anything reading it must accept null as well as text.
        /// </summary>
        public string NavagationErrorMsg = "";
        private readonly IMvxNavigationService _navigationService;
        public Personnel objPersonnel;
        private InsPermitInspectionBL objInsPermitInspectionBL;
        /// <summary>
        /// Created when the instance is built and set to null by RemoveWSEvents, so after that call
        /// they stay null until something assigns them again.
        /// </summary>
        public RemoteInspection.BL.CRInvoiceBL objCRInvoiceBL = new RemoteInspection.BL.CRInvoiceBL();
        public RemoteInspection.BL.CRInvoiceDtlBL objCRInvoiceDtlBL = new RemoteInspection.BL.CRInvoiceDtlBL();
        public InsPermitInspection objInsPermitInspection;
        public InspectionPacket objDownloadedInsPacket;
        public InspectionPacket objInspectionPacketUploadBL;
        public InspectionPacket objDownloadInspectionPacketRemoveDup;
        public TxtAttachList objTxtAttachList;
        public GcContactsList objGcContactsList;
        public InspectionPacketBL objInspectionPacketBL;
        /// <summary>
        /// These ID lists start null. RemoveWSEvents resets InspectedRegIDs, InspectedPermitRefIDs
        /// and ImgID to null again, but leaves InspectedHydrantIDs and HydrantIDsToUpload as they
        /// are.
        /// </summary>
        public List<long> InspectedRegIDs;
        public List<long> InspectedPermitRefIDs;
        public List<long> InspectedHydrantIDs;
        public List<long> HydrantIDsToUpload;
        public List<long> ImgID;
        public InspectionPacket[] objInspectionPacket;
        public InspectionPacket objUploadInsPacket;
        public int uploadCount;
        public int TotalHydrantUploadCount;
        public int TotalAttachmentCount;
        public int TotalContactsCount;
        public int TotalRegModificationCount;
        public bool isRegistrationModified;
        private InsRegistrationPacket objInsRegistrationPacket;
        private ZENDATROImageStoreList objZENDATROImageStoreList;
        private int TotalViolationImageCount;
        private int TotalPermitInsCount;
        /// <summary>
        /// long.MinValue is the empty value for these IDs; DoReset writes the same value back into
        /// UnitID when it clears the filters.
        /// </summary>
        private long RegNo = long.MinValue;
        private long _UnitID = long.MinValue;
        public byte[] data;
        public CodedList objZoneList;
        public CodedList objInspectionList;
        public CodedList UnitcList;
        public CodedList objInsGroup;
        private InsDueBL objInsDueUploadBL;
        private InsDueList objInsDueUploadList;
        public List<string> ModifiedRegIDs;
        public InsParameterBL objInsParameterBL;
        private ISharedPreferences _preferences;
        public bool boolDownloadRegDataAfterUpload = false;
        private InsMasterBL objInsMasterBL;
        private int _TotalHydrantCount;
        private int _TotalAddorEditHydrantCount;
        private String _ModifiedRegCount;
        private short _completedUploadCount;
        private short _HydrantcompletedUploadCount;
        private short _AttachmentUploadedCount;
        private short _RegUploadedCount;
        private short _UploadedViolationImgCount;
        private short _UploadedPemitInsCount;
        private short _UploadedHydrantInsCount;
        private short _UploadedHydrantCount;
        private short _UploadedContactsCount;
        private String _regNbr;
        private String _fireInspectorName;
        private String _Statusmsg;
        private string _completedInspection;
        private String _downloadedInspection;
        private String _downloadedPermitInspection;
        private string _downloadedHydrantInspection;
        private string _regaddress;
        private int _TotalDueCount;
        private int _SkippedDueCount;
        private String _UploadBtnDescTxt;
        private String _ViewInsBtnDescTxt;
        private long _CurrentAttachID;
        private String _InsZoneDesc;
        private String _InsTypeDesc;
        private String _UnitIDDesc;
        private bool _UpdateStaticData = false;
        private bool _IncludeAssignments = false;
        public List<string> SelectedInsTypes;
        public List<string> SelectedZones;
        private String _InsGroupCode;
        private String _InsGroupDesc;
        public BelriniaWebParam objBelriniaWebParam;
        public BelriniaSearchWebParam objBelriniaSearchWebParam;
        private String _InsDueFromDt;
        private String _InsDueToDt;
       
        /// <summary>
        /// Static, so every MenuViewModel instance in the process reads and writes the same values.
        /// </summary>
        public static String UploadBtnDescTxt1;
        public static String ViewInsBtnDescTxt1;
        public static String DownloadedInspection1;
        public static String AddNewAlertMessage;
        /// <summary>
        /// Starts as an empty string rather than null, unlike the other backing strings here.
        /// </summary>
        private String _UploadStatus = "";
        private String _LastDBSycDttm;
        private String _LastDLDttm;
        private int _InProgressCount;
        private int _CancelledCount;
        private int _ImageCount;
        private String _ScheDuledDateDesc;
        private short _ScheduledDateCode;
        private String TypeDue;
        /// <summary>
        /// Like RegNo and _UnitID, starts at long.MinValue rather than zero.
        /// </summary>
        private long PFID = long.MinValue;
        private RemoteInspection.BL.GcContRelationBL objGcContRelationBL;
        private string SelectedHydTypes;
        private FireRemoteService objFireRemoteService_WSInt;
        private ZENDATRO.Phoenix.Object.Inspection.InsResultPacket objInsResultPacket;
        private byte[] bitmapData;
        private String FileName = String.Empty;
        private String msg;
        private bool boolbPhotosUploaded;
        private bool isReDownloadReg;
        private string DownloadVoilChkStatus;
        private string strBackLogFilePath;
        private string strFilePath;
        private string strBDDownloadStatus;
        private InspectionGCContactData objInspectionGCContactData =
        new InspectionGCContactData();
        /// <summary>
        /// Mvx.Resolve pulls the navigation service from the MvvmCross container, so the container
        /// must be set up before this view model is built, or the resolve throws and construction
        /// fails. The scheduled-date pair of code 1 and "Due Date" is the same one
        /// CallStaticAndUnitList writes back later.
        /// </summary>
        public MenuViewModel()
        {
            _navigationService = Mvx.Resolve<IMvxNavigationService>();
            ScheduledDateCode = 1;
            ScheDuledDateDesc = "Due Date";           
            InitializeWSEvents();
        }

        /// <summary>
        /// Runs only when the garbage collector finalizes the instance, on the finalizer thread and
        /// at no fixed time, so nothing may count on RemoveWSEvents having run when the screen
        /// closes.
        /// </summary>
        ~MenuViewModel()
        {           
            RemoveWSEvents();
        }

        /// <summary>
        /// Sets the displayed name, counters and labels to their starting values. It also zeroes
        /// AppGlobal.TotalDueCount and SkippedDueCount, which are shared state, so any other reader
        /// of AppGlobal sees zero afterwards; the instance properties of the same names are not
        /// touched. FireInspectorName is taken from AppGlobal.PFName here and later replaced by the
        /// first and last name that CallingPFAndCounts builds.
        /// </summary>
        public void InitializeWSEvents()
        {
            try
            {
                FireInspectorName = AppGlobal.PFName;
                UploadBtnDescTxt = "There are (     ) completed inspection(s) ready to be uploaded";
                // The downloaded, modified and completed counts are strings because their bound
                // properties are strings, so the view shows "0" rather than an empty field.
                DownloadedInspection = "0";
                DownloadedPermitInspection = "0";
                DownloadedHydrantInspection = "0";
                ModifiedRegCount = "0";
                CompletedInspection = "0";
                CompletedUploadCount = 0;
                AttachmentUploadedCount = 0;
                HydrantCompletedUploadCount = 0;
                ImageCount = 0;
                AppGlobal.TotalDueCount = 0;
                AppGlobal.SkippedDueCount = 0;
                UploadedContactsCount = 0;
                RegUploadedCount = 0;            
            }
            catch (Exception ex)
            {
                // Any exception is shown through PageNavagationAlert instead of leaving the
                // constructor, so a failed reset still yields an instance.
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Drops references to the loaded packets, BL helpers, ID lists and byte data, zeroes
        /// uploadCount, TotalAttachmentCount and TotalContactsCount, and clears
        /// isRegistrationModified. The coded lists, the downloaded-count strings and the hydrant ID
        /// lists are left as they are. Any public field nulled here must be assigned again before
        /// code reads it.
        /// </summary>
        public void RemoveWSEvents()
        {
            objPersonnel = null;
            evtDownloadCompleted = null;
            evtDownloadstart = null;
            evtUploadStart = null;
            evtUploadCompleted = null;
            evtPageNavagationAlert = null;
            evtUploadFailNotification = null;
            NavagationErrorMsg = null;
            objDownloadedInsPacket = null;
            objDownloadInspectionPacketRemoveDup = null;
            objCRInvoiceBL = null;
            objCRInvoiceDtlBL = null;
            objTxtAttachList = null;
            objGcContactsList = null;
            objInspectionPacketBL = null;
            objInspectionPacketUploadBL = null;
            InspectedRegIDs = null;
            ImgID = null;
            InspectedPermitRefIDs = null;
            objInspectionPacket = null;
            uploadCount = 0;
            TotalAttachmentCount = 0;
            TotalContactsCount = 0;
            isRegistrationModified = false;
            data = null;
        }

        #region get set
        /// <summary>
        /// Setters that call RaisePropertyChanged with a property expression tell MvvmCross
        /// bindings the value changed, so the view refreshes; setters without that call only store
        /// the value.
        /// </summary>
        public Int32 TotalHydrantCount
        {
            get { return _TotalHydrantCount; }
            set
            {
                _TotalHydrantCount = value;
                RaisePropertyChanged(() => TotalHydrantCount);
            }
        }

        public Int32 TotalAddorEditHydrantCount
        {
            get { return _TotalAddorEditHydrantCount; }
            set
            {
                _TotalAddorEditHydrantCount = value;
                RaisePropertyChanged(() => TotalAddorEditHydrantCount);
            }
        }

        public String ModifiedRegCount
        {
            get { return _ModifiedRegCount; }
            set
            {
                _ModifiedRegCount = value;
                RaisePropertyChanged(() => ModifiedRegCount);
            }
        }

        /// <summary>
        /// This and the other Int16 upload counters below store silently, so a bound view sees a
        /// new value only when it next reads the property. They also hold at most 32767; in the
        /// default unchecked context adding 1 to 32767 gives -32768.
        /// </summary>
        public Int16 CompletedUploadCount
        {
            get { return _completedUploadCount; }
            set
            {
                _completedUploadCount = value;
            }
        }

        public Int16 HydrantCompletedUploadCount
        {
            get { return _HydrantcompletedUploadCount; }
            set
            {
                _HydrantcompletedUploadCount = value;
            }
        }

        public Int16 AttachmentUploadedCount
        {
            get { return _AttachmentUploadedCount; }
            set
            {
                _AttachmentUploadedCount = value;
            }
        }

        public Int16 RegUploadedCount
        {
            get { return _RegUploadedCount; }
            set
            {
                _RegUploadedCount = value;
            }
        }

        public Int16 UploadedViolationImgCount
        {
            get { return _UploadedViolationImgCount; }
            set
            {
                _UploadedViolationImgCount = value;
            }
        }

        public Int16 UploadedPemitInsCount
        {
            get { return _UploadedPemitInsCount; }
            set
            {
                _UploadedPemitInsCount = value;
            }
        }

        public Int16 UploadedHydrantInsCount
        {
            get { return _UploadedHydrantInsCount; }
            set
            {
                _UploadedHydrantInsCount = value;
            }
        }

        public Int16 UploadedHydrantCount
        {
            get { return _UploadedHydrantCount; }
            set
            {
                _UploadedHydrantCount = value;
            }
        }


        public Int16 UploadedContactsCount
        {
            get { return _UploadedContactsCount; }
            set
            {
                _UploadedContactsCount = value;
            }
        }

        public string RegNbr
        {
            get { return _regNbr; }
            set
            {
                _regNbr = value;
                RaisePropertyChanged(() => RegNbr);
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

        public string Statusmsg
        {
            get { return _Statusmsg; }
            set
            {
                _Statusmsg = value;
                RaisePropertyChanged(() => Statusmsg);
            }
        }

        public string CompletedInspection
        {
            get { return _completedInspection; }
            set
            {
                _completedInspection = value;
                RaisePropertyChanged(() => CompletedInspection);
            }
        }

        public String DownloadedInspection
        {
            get { return _downloadedInspection; }
            set
            {
                _downloadedInspection = value;
                RaisePropertyChanged(() => DownloadedInspection);
            }
        }

        public String DownloadedPermitInspection
        {
            get { return _downloadedPermitInspection; }
            set
            {
                _downloadedPermitInspection = value;
                RaisePropertyChanged(() => DownloadedPermitInspection);
            }

        }

        public String DownloadedHydrantInspection
        {
            get { return _downloadedHydrantInspection; }
            set
            {
                _downloadedHydrantInspection = value;
                RaisePropertyChanged(() => DownloadedHydrantInspection);
            }
        }

        public string RegAddress
        {
            get { return _regaddress; }
            set
            {
                _regaddress = value;
                RaisePropertyChanged(() => RegAddress);
            }
        }

        /// <summary>
        /// Separate from AppGlobal.TotalDueCount: InitializeWSEvents zeroes the global one, and
        /// this property neither raises a change notice nor reads the global.
        /// </summary>
        public Int32 TotalDueCount
        {
            get { return _TotalDueCount; }
            set
            {
                _TotalDueCount = value;
            }
        }

        public Int32 SkippedDueCount
        {
            get { return _SkippedDueCount; }
            set
            {
                _SkippedDueCount = value;
            }
        }

        public String UploadBtnDescTxt
        {
            get { return _UploadBtnDescTxt; }
            set
            {
                _UploadBtnDescTxt = value;
                RaisePropertyChanged(() => UploadBtnDescTxt);
            }
        }

        public String ViewInsBtnDescTxt
        {
            get { return _ViewInsBtnDescTxt; }
            set
            {
                _ViewInsBtnDescTxt = value;
                RaisePropertyChanged(() => ViewInsBtnDescTxt);
            }
        }

        public Int64 CurrentAttachID
        {
            get { return _CurrentAttachID; }
            set
            {
                _CurrentAttachID = value;
            }
        }

        public String InsZoneDesc
        {
            get { return _InsZoneDesc; }
            set
            {
                _InsZoneDesc = value;
                RaisePropertyChanged(() => InsZoneDesc);
            }
        }

        public String InsTypeDesc
        {
            get { return _InsTypeDesc; }
            set
            {
                _InsTypeDesc = value;
                RaisePropertyChanged(() => InsTypeDesc);
            }
        }

        /// <summary>
        /// Stored without a change notice; UnitIDDesc is the notifying property holding the text
        /// that goes with it, and DoReset clears both together.
        /// </summary>
        public Int64 UnitID
        {
            get
            {
                return _UnitID;
            }
            set
            {
                _UnitID = value;
            }
        }

        public String UnitIDDesc
        {
            get { return _UnitIDDesc; }
            set
            {
                _UnitIDDesc = value;
                RaisePropertyChanged(() => UnitIDDesc);
            }
        }

        /// <summary>
        /// UpdateStaticData and IncludeAssignments are plain flags with no change notice; both
        /// start false.
        /// </summary>
        public bool UpdateStaticData
        {
            get { return _UpdateStaticData; }
            set { _UpdateStaticData = value; }
        }

        public bool IncludeAssignments
        {
            get { return _IncludeAssignments; }
            set { _IncludeAssignments = value; }
        }
           
        public String InsGroupCode
        {
            get { return _InsGroupCode; }
            set
            {
                _InsGroupCode = value;
                RaisePropertyChanged(() => InsGroupCode);
            }
        }

        public String InsGroupDesc
        {
            get { return _InsGroupDesc; }
            set
            {
                _InsGroupDesc = value;
                RaisePropertyChanged(() => InsGroupDesc);
            }
        }
        public String InsDueFromDt
        {
            get { return _InsDueFromDt; }
            set
            {
                _InsDueFromDt = value;
                RaisePropertyChanged(() => InsDueFromDt);
            }
        }
        public String InsDueToDt
        {
            get { return _InsDueToDt; }
            set
            {
                _InsDueToDt = value;
                RaisePropertyChanged(() => InsDueToDt);
            }
        }

        public String UploadStatus
        {
            get { return _UploadStatus; }
            set
            {
                _UploadStatus = value;
                RaisePropertyChanged(() => UploadStatus);
            }
        }

        public String LastDBSycDttm
        {
            get { return _LastDBSycDttm; }
            set
            {
                _LastDBSycDttm = value;
                RaisePropertyChanged(() => LastDBSycDttm);
            }
        }

        public String LastDLDttm
        {
            get { return _LastDLDttm; }
            set
            {
                _LastDLDttm = value;
                RaisePropertyChanged(() => LastDLDttm);
            }
        }

        public Int32 InProgressCount
        {
            get { return _InProgressCount; }
            set
            {
                _InProgressCount = value;
                RaisePropertyChanged(() => InProgressCount);
            }
        }

        public Int32 CancelledCount
        {
            get { return _CancelledCount; }
            set
            {
                _CancelledCount = value;
                RaisePropertyChanged(() => CancelledCount);
            }
        }

        public Int32 ImageCount
        {
            get { return _ImageCount; }
            set
            {
                _ImageCount = value;
                RaisePropertyChanged(() => ImageCount);
            }
        }

        public String ScheDuledDateDesc
        {
            get { return _ScheDuledDateDesc; }
            set
            {
                _ScheDuledDateDesc = value;
                RaisePropertyChanged(() => ScheDuledDateDesc);
            }
        }

        /// <summary>
        /// Set together with ScheDuledDateDesc; the constructor and CallStaticAndUnitList both pair
        /// code 1 with "Due Date". Only the description raises a change notice.
        /// </summary>
        public Int16 ScheduledDateCode
        {
            get { return _ScheduledDateCode; }
            set
            {
                _ScheduledDateCode = value;
            }
        }

        #endregion

        /// <summary>
        /// Each read of a command property builds a new MvxCommand, so two reads return different
        /// objects. With no can-execute delegate given, MvxCommand reports the command as
        /// executable at all times.
        /// </summary>
        public IMvxCommand cmdGetPFName
        {
            get
            {
                return new MvxCommand(GetPFName);
            }
        }


        public IMvxCommand cmdGetCompletedInspection
        {
            get
            {
                return new MvxCommand(GetCompletedInspection);
            }
        }

        public IMvxCommand cmdGetRegistrationByIDClicked
        {
            get
            {
                return new MvxCommand(DoGetRegistrationByID);
            }
        }

        public IMvxCommand cmdViewDueInsClicked
        {
            get
            {
                return new MvxCommand(ShowDueInspections);
            }
        }

        public IMvxCommand cmdSyncDataClicked
        {
            get
            {
                return new MvxCommand(DoDownloadAssignedInspections);
            }
        }

        public IMvxCommand cmdViewRegClicked
        {
            get
            {
                return new MvxCommand(ShowRegistrations);
            }
        }

        public IMvxCommand cmdLogoutClicked
        {
            get
            {
                return new MvxCommand(DoLogout);
            }
        }

        public IMvxCommand cmdDownloadData
        {
            get
            {
                return new MvxCommand(DownloadData);
            }
        }

        public IMvxCommand cmdUploadInsClicked
        {
            get
            {
                return new MvxCommand(UploadInspectionData);
            }
        }

        public IMvxCommand cmdDoChkStaticData
        {
            get
            {
                return new MvxCommand(DoChkStaticData);
            }
        }

        public IMvxCommand cmdGetAllCodedList
        {
            get
            {
                return new MvxCommand(GetAllCodedList);
            }

        }
        public IMvxCommand cmdUnitRefList
        {
            get
            {
                return new MvxCommand(GetUnitRefList);
            }

        }
        public IMvxCommand cmdSetAllCounts
        {
            get
            {
                return new MvxCommand(DoSetAllCounts);
            }

        }
        public IMvxCommand cmdDoActivityLogClicked
        {
            get
            {
                return new MvxCommand(DoActivityLog);
            }
        }

        public IMvxCommand cmdDoPersonelInspectionClicked
        {
            get
            {

                return new MvxCommand(DoPersonelInspection);
            }
        }

        public IMvxCommand cmdDoResetClicked
        {
            get
            {
                return new MvxCommand(DoReset);
            }
        }

        public IMvxCommand cmdAddNewRegClicked
        {
            get
            {
                return new MvxCommand(ShowAddNewRegistration);
            }

        }

        /// <summary>
        /// Clears the group, type, zone and unit filter values, putting UnitID back to the
        /// long.MinValue empty value. SelectedInsTypes, SelectedZones and the due-date range are
        /// not changed here.
        /// </summary>
        private void DoReset()
        {
            try
            {
                InsGroupCode = "";
                InsGroupDesc = "";
                InsTypeDesc = "";
                InsZoneDesc = "";
                UnitID = Int64.MinValue;
                UnitIDDesc = "";
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        /// <summary>
        /// Navigate returns a Task that is not awaited, so the catch sees only exceptions thrown
        /// before that task is returned, not ones raised while navigation completes.
        /// </summary>
        private void DoPersonelInspection()
        {
            try
            {
                _navigationService.Navigate<PFSignatureViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Same shape as DoPersonelInspection, opening the activity log screen instead.
        /// </summary>
        private void DoActivityLog()
        {
            try
            {
                _navigationService.Navigate<ActivityLogViewModel>();
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Sends the count-list started notice synchronously, then hands CompleteSetallCounts to
        /// BeginAsync. The matching finished notice comes from CompleteSetallCounts, so the view
        /// must not assume the counts are ready when this method returns. The catch covers only the
        /// start notice and the BeginAsync call itself.
        /// </summary>
        private void DoSetAllCounts()
        {
            try
            {
                NotifyCountListToUIStarted();
                BeginAsync(() =>
                {
                    CompleteSetallCounts();
                });
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Refreshes the completed, modified-registration and due counts only when the local
        /// database exists. It sends the finished notice on both branches, so a listener waiting
        /// after the started notice is released even with no database. It has no await, so it runs
        /// to completion on whatever thread invokes it.
        /// </summary>
        private async void CompleteSetallCounts()
        {
            if (AppGlobal._isDBExists)
            {
                WriteLog("DoSetAllCounts calling");
                GetCompletedInspection();
                ChkIsRegistationModified();
                GetDueInsCounts();
                WriteLog("DoSetAllCounts finished");
            }
            NotifyCountListToUIFinished();
        }
        private void GetPFName()
        {
            CallingPFAndCounts();
        }
        /// <summary>
        /// Loads the Personnel record for the logged-on PFID, builds the display name from first
        /// and last name and publishes the record as AppGlobal.CurrentInspector. If the record or
        /// its LastName is null, the member access or Regex.Replace throws. The catch then logs and
        /// shows the error, leaving FireInspectorName and CurrentInspector unchanged. The finally
        /// only drops the local BL reference.
        /// </summary>
        private async void CallingPFAndCounts()
        {
            PersonnelBL objDrvPersonnelBL = new PersonnelBL();
            try
            {
                WriteLog("GetPFName calling");
                objPersonnel = objDrvPersonnelBL.Select(AppGlobal.objCurLogOn.PFID);
                // Every character that is not a letter, digit, underscore or dot becomes an
                // apostrophe, so "Smith-Jones" turns into "Smith'Jones" and "De La" into "De'La".
                // The changed name is written back into objPersonnel, so CurrentInspector carries
                // it too.
                objPersonnel.LastName = Regex.Replace(objPersonnel.LastName, "[^\\w\\._]", "'");
                FireInspectorName = objPersonnel.FirstName + " " + objPersonnel.LastName;
                AppGlobal.CurrentInspector = objPersonnel;
                WriteLog("DoSetAllCounts calling");
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objDrvPersonnelBL = null;
            }
        }
        public void GetAllCodedList()
        {
            CallGetallCoded();
        }

        /// <summary>
        /// Loads the zone, inspection type and inspection group code lists for the current
        /// jurisdiction, one after another, and sends a single code-list notice only after all
        /// three succeed. Each field is first set to a new empty CodedList. If a fetch throws, that
        /// field is left empty, lists fetched earlier keep their new values, later ones keep their
        /// old values, and no notice is sent.
        /// </summary>
        private async void CallGetallCoded()
        {
            CodedVM objCodedVM = new CodedVM();
            try
            {
                WriteLog("GetAllCodedList method calling");
                objZoneList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                objZoneList = objCodedVM.GetCodeList("3081",
                    AppGlobal.objCurLogOn.iJurisID);
                objInspectionList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                objInspectionList = objCodedVM.GetCodeList("INSPECTIONTYPE",
                    AppGlobal.objCurLogOn.iJurisID);
                objInsGroup = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                objInsGroup = objCodedVM.GetCodeList("5710",
                    AppGlobal.objCurLogOn.iJurisID);
                WriteLog("GetAllCodedList method calling is finished");
                NotifyCodeListToUI();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objCodedVM = null;
            }
        }
        /// <summary>
        /// Reloads only the zone list, with the same key as CallGetallCoded, but sends the same
        /// code-list notice. A listener therefore has to re-read whichever lists it uses rather
        /// than assume all three changed.
        /// </summary>
        public void GetZoneList()
        {
            CallGetzoneList();
        }
        private async void CallGetzoneList()
        {
            WriteLog("GetZoneList method calling is started");
            CodedVM objCodedVM = new CodedVM();
            try
            {
                objZoneList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                objZoneList = objCodedVM.GetCodeList("3081",
                    AppGlobal.objCurLogOn.iJurisID);
                WriteLog("GetZoneList method calling is finished");
                NotifyCodeListToUI();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objCodedVM = null;
            }
        }

        /// <summary>
        /// Inspection-type counterpart of GetZoneList, with the same empty-on-failure behaviour for
        /// objInspectionList.
        /// </summary>
        public void GetInspectionTypeList()
        {
            GetTypeList();
        }

        private async void GetTypeList()
        {
            CodedVM objCodedVM = new CodedVM();
            try
            {
                WriteLog("GetInspectionTypeList method calling ");
                objInspectionList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                objInspectionList = objCodedVM.GetCodeList("INSPECTIONTYPE",
                    AppGlobal.objCurLogOn.iJurisID);
                WriteLog("GetInspectionTypeList method calling is finished");
                NotifyCodeListToUI();
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                PageNavagationAlert(ex.Message);
            }
            finally
            {
                objCodedVM = null;
            }
        }

        public void GetUnitRefList()
        {
            CallUnitRefList();
        }
            
        /// <summary>
        /// Loads the unit code list into UnitcList and signals through NotifyUIToRefresh rather
        /// than the code-list notice. UnitcList is replaced with an empty list before the fetch, so
        /// a failed fetch leaves it empty. The inner catch handles fetch failures; the outer one
        /// only sees errors from creating CodedVM or the empty list.
        /// </summary>
        private void CallUnitRefList()
        {
            try
            {
                CodedVM objCodedVM = null;
                objCodedVM = new CodedVM();
                UnitcList = new ZENDATRO.Phoenix.Object.Inspection.CodedList();
                try
                {
                    WriteLog("GetUnitRefList method calling");
                    UnitcList = objCodedVM.GetCodeList("UNIT",
                        AppGlobal.objCurLogOn.iJurisID);
                    WriteLog("GetUnitRefList method calling is finished");
                    NotifyUIToRefresh();
                }
                catch (Exception ex)
                {
                    ZENDATROLog.Error(ex);
                    PageNavagationAlert(ex.Message);
                }
                finally
                {
                    objCodedVM = null;
                }
            }
            catch (Exception ex)
            {
                PageNavagationAlert(ex.Message);
            }
        }
        private void DoChkStaticData()
        {
            CallStaticAndUnitList();
        }

        /// <summary>
        /// Resets the scheduled-date code and description to 1 and "Due Date", then runs
        /// GetStaticData; the rest of the work, including the download notices, happens there.
        /// </summary>
        private async void CallStaticAndUnitList()
        {
            WriteLog("DoChkStaticData method calling");
            ScheduledDateCode = 1;
            ScheDuledDateDesc = "Due Date";
            GetStaticData();
            WriteLog("GetUnitRefList method calling is finished");
        }

        /// <summary>
        /// Uses AppGlobal._isDBExists to choose between first-run setup and a count refresh. With
        /// no database and a reachable network, it creates the database named by
        /// DALUtil.DeviceDBName, marks it present, loads due counts and inserts personnel details.
        /// With a database already present, it refreshes the completed, modified-registration and
        /// due counts. NavagationErrorMsg is set to the progress text at the start and is not
        /// cleared here.
        /// </summary>
        public void GetStaticData()
        {
            try
            {
                NavagationErrorMsg = "Downloading is in progress...";
                String ThisDBName = DALUtil.DeviceDBName;
                // The start notice is sent before the branch, so both paths end with a matching
                // DownloadNotificationend.
                DownloadNotificationstart();
                if (!AppGlobal._isDBExists)
                {
                    try
                    {
                        WriteLog("Checking Notwork");
                        // Database creation is tried only with a reachable network; otherwise the
                        // end notice goes out, the user sees the network alert, and _isDBExists
                        // stays false.
                        if (AppGlobal.IsNetworkReachable)
                        {
                            if (DatabaseCreation(ThisDBName))
                            {
                                // The flag is raised before the counts and personnel insert run,
                                // and the inner catch sets it back to false. A failure after
                                // creation therefore leaves the app treating the database as
                                // absent and trying creation again on the next call.
                                AppGlobal._isDBExists = true;
                                #region
                                if (AppGlobal._isDBExists)
                                {
                                    GetDueInsCounts();
                                }
                                #endregion
                                InsertPersonnelDetails();
                                // The end notice is sent on the success path, on a creation
                                // failure, when the network is unreachable and in the catch.
                                DownloadNotificationend();
                            }
                            else
                            {
                                DownloadNotificationend();
                                PageNavagationAlert("Unable to download Sqlite file..");
                            }
                        }
                        else
                        {
                            DownloadNotificationend();
                            PageNavagationAlert("Network not reachable !");
                        }
                    }
                    catch (Exception ex)
                    {
                        DownloadNotificationend();
                        PageNavagationAlert(ex.Message);
                        AppGlobal._isDBExists = false;
                        ZENDATROLog.Error(ex);
                    }
                }
                else
                {
                    // The refresh runs completed inspections, then the registration-modified
                    // check, then due counts, and the end notice is sent only after all three have
                    // run.
                    WriteLog("Getting Completed Details of inspection");
                    GetCompletedInspection();
                    ChkIsRegistationModified();
                    GetDueInsCounts();
                    DownloadNotificationend();
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                PageNavagationAlert(ex.Message);
            }
        }

        private void DoDownloadAssignedInspections()
        {
            GetDownloadAssignInspection();
        }

        /// <summary>
        /// Downloads only when AppGlobal.IsNetworkReachable is true; otherwise it alerts the user
        /// and fetches nothing. It has no await, so it runs synchronously to the end on the calling
        /// thread.
        /// </summary>
        private async void GetDownloadAssignInspection()
        {
            if (AppGlobal.IsNetworkReachable)
            {
                WriteLog("DoDownloadAssignedInspections method is calling");
                DownloadSqlitefile();
                WriteLog("DoDownloadAssignedInspections method calling is finished");
            }
            else
            {
                PageNavagationAlert("Network not reachable !");
            }
        }
    }
}
