using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZENDATRO.Phoenix.Object.Inspection;
using static Belrinia.Global.Device.State;
using RemoteInspection.BL;
using MvvmCross.ViewModels;
using MvvmCross.Commands;
using System.Linq;
using RemoteInspection.WSInterface;
using MvvmCross.Navigation;

namespace RemoteInspection.VM
{
    /// <summary>
    /// Mixes bindable screen fields, which raise property change, with working objects that the
    /// load, save and download flows pass between methods through fields rather than parameters.
    /// The BL objects are created inside the method that needs them and are set back to null in its
    /// finally block.
    /// </summary>
    public class SelectInspectionsViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once in the constructor from the MvvmCross container and used for every screen
        /// change in this class.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;

        public InsMaster objInsMaster;
        public InsInspectorList objInsInspectorList;
        /// <summary>
        /// Receives the due rows from FnSelectInsp and again from InsDelForDB after a download.
        /// CreateInsHistory reads its first row's InsCycle for a non-manual start, so that path
        /// needs the list loaded and non-empty.
        /// </summary>
        public InsMasterList objInsMasterList;
        public InsDueList objInsDueList;
        /// <summary>
        /// Filled by Stationlist with the fire stations for the current jurisdiction; it keeps the
        /// last result after a failed lookup.
        /// </summary>
        public InsDueList objstationlist;
        public InsHistory objInsHistory;
        /// <summary>
        /// Set by IsDoneRInprogressIns. A non-null value means a resumable history was found, and
        /// AllowNavagation then updates that row by its InsHistoryID instead of inserting a new
        /// one.
        /// </summary>
        public InsHistory objInprogInsHistory;
        /// <summary>
        /// Shared by InspectorCodedList, BuildingStatusList and InspectiontypeList; each call
        /// assigns it again before returning it.
        /// </summary>
        public CodedList objCodedList;
        /// <summary>
        /// Holds the inspector code search results from InsCodedForSelInsp; the view reads it after
        /// evtLookUpDataReceived.
        /// </summary>
        public CodedList objInsCodedList;
        /// <summary>
        /// Reused for two parameters: FnSelectInsp reads one for the print-code default, and
        /// DoCheckIsInspectionInProgress then replaces it with the reschedule-days parameter that
        /// SetSystemParameter reads.
        /// </summary>
        public InsParameter objInsParameter;
        public InsDue objInsDue;

        private InsHistoryBL objInsHistoryBL;
        private InsFeeBL objInsFeeBL;
        private InsViolationBL objInsViolationBL;
        private CodedBL objCodedBL;
        private InsDueBL objInsDueBL;

        /// <summary>
        /// Static, so its value outlives this instance. FnSelectInsp looks up the resumable history
        /// only while it is false; the constructor, Back and a successful start reset it to false.
        /// </summary>
        public static bool IsHistoryChecked = false; //done historyid check. To field single inspection call only.

        /// <summary>
        /// True when IsDoneRInprogressIns found a resumable history; AllowNavagation uses it to
        /// choose between updating that history and inserting a new one.
        /// </summary>
        public bool IsDoneRInProgIns = false;
        /// <summary>
        /// Stays -1 until DoCheckIsInspectionInProgress runs; any value of zero or below makes that
        /// method recompute the reinspection date.
        /// </summary>
        public long InprogressHistoryID = -1;
        /// <summary>
        /// Keeps Int16.MinValue unless DBVersion is set and a positive in-progress history id was
        /// found.
        /// </summary>
        public Int16 IsInsCancelledHistoryID = Int16.MinValue;

        /// <summary>
        /// Inspection type codes read from InsFeeBL.GetTriggerList in FnSelectInsp;
        /// SetInsGenInvoice tests membership in it.
        /// </summary>
        private List<string> IsGenInvoiceList = null;
        /// <summary>
        /// Scratch list for GetSelectedInsTypes, created at the start of each call and set to null
        /// in its finally block.
        /// </summary>
        private List<string> SelectedInspection = null;

        /// <summary>
        /// Scratch array for splitting the resumed history's InsType; cleared right after the last
        /// segment is taken.
        /// </summary>
        private string[] ArrInsTyes = null;

        private string _pFCode = null;

        private string _pFDesc = null;

        private string _station = null;

        private string _inspector = null;

        /// <summary>
        /// CreateInsHistory saves 1 when this equals 1 and 0 for any other value, and only when
        /// DBVersion is set.
        /// </summary>
        private Int16 _IsInsCancelled;

        private string _division = null;

        private string _ViolInspectionType;

        private string _SelectedInsType = null;

        private string _inspectionType;

        private string _inspectionTypeCode;

        /// <summary>
        /// A value of 1 lets StartInspection treat the chosen InspectionType as a manual
        /// inspection.
        /// </summary>
        private int _isManual;

        private string _buildingStatus;

        private string _buildingStatusCode;

        private Int16 _isGenarateInvoice;

        private Int16 _isPrintCodeSection;

        private Int16 _ViolaSeq;

        /// <summary>
        /// Written and returned by GetSelectedInsTypes; other methods declare locals with the same
        /// name, so only GetSelectedInsTypes touches this field, and it keeps the last joined value
        /// between calls.
        /// </summary>
        private string SelectedInsTypes;

        private InsFeeTriggerBL objInsFeeTriggerBL;

        /// <summary>
        /// Created per request in HandleClientSessionResponseForRegistrationDetails and cleared
        /// once the completion handler has run.
        /// </summary>
        private FireRemoteService objFireRemoteService_WSInt;
        /// <summary>
        /// The downloaded packet. It is passed by ref to DeleteFromDB and InsertDataToDB, and
        /// InsertDataToDB sets its ref parameter to null at the end, so this field is null
        /// afterwards.
        /// </summary>
        private InspectionPacket objDownloadedInsPacket;
        private InspectionPacketBL objInspectionPacketBL;
        private CRInvoiceBL objCRInvoiceBL;
        private CRInvoiceDtlBL objCRInvoiceDtlBL;

        public InsViolationList objInsViolationList;

        private string _InstanceDBName;

        private string _reinspectionDate;
        private DateTime _dtReinspectionDate;

        private InsInspectorBL objInsInspectorBL;
        public RolesPermission objRolesPermission;
        public RolesPermissionBL objRolesPermissionBL;
        public RolesPermissionList objRolesPermissionList;
        public CodedList CodedList;
        int _KAdd;
        int _KChange;
        int _Inquiry;
        int _ViolationSecParam;
        /// <summary>
        /// Copies of the AllowNavagation arguments; 0 means start or resume, 3 means cancel, and
        /// any other value is saved as a no-entry history.
        /// </summary>
        Int16 iIsNoentry;
        Int16 iIsManual;
        int Viol;

        /// <summary>
        /// Every event here is raised through InvokeOnMainThread, so handlers run on the UI thread;
        /// a null event is skipped.
        /// </summary>
        public event BelriniaNotification evtLookUpDataReceived;
        public event BelriniaNotification evtDownloadFutureDueStarted;
        public event BelriniaNotification evtDownloadFutureDueCompleted;
        public event BelriniaNotification evtInspectionDataReceived;
        public event BelriniaNotification evtPageNavagationAlert;
        public event BelriniaNotification evtInspectionDataStart;
        /// <summary>
        /// Copied from the selected registration in the constructor; it keeps the MinValue sentinel
        /// if the constructor fails before that assignment.
        /// </summary>
        public int _JurisID = Int16.MinValue;
        public long _RegID = long.MinValue;
        /// <summary>
        /// Holds the last error text for the evtPageNavagationAlert handler, and also the
        /// "Loading..." text set just before evtInspectionDataStart.
        /// </summary>
        public string NavagationErrorMsg = "";
        long _pFID1;
        /// <summary>
        /// History id returned by the insert in the cancel and no-entry branches of
        /// AllowNavagation.
        /// </summary>
        long InsHistoryID = long.MinValue;

        /// <summary>
        /// Category name passed to CodedVM.GetCodeList by GetCodedList; set it before running
        /// cmdGetCodedList.
        /// </summary>
        public string CodedValue = string.Empty;

        /// <summary>
        /// Takes the inspector name, registration and jurisdiction from AppGlobal. A null
        /// SelectedRegistrationData throws, and the message goes to DoNotAllowNavagation while the
        /// ids keep their sentinels. CurrentDueList is cleared and IsHistoryChecked reset, so a new
        /// instance does not reuse an earlier selection and re-reads the resumable history on load.
        /// </summary>
        public SelectInspectionsViewModel()
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            try
            {
                Inspector = AppGlobal.PFName;
                _RegID = AppGlobal.SelectedRegistration;
                _JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                objInprogInsHistory = null;
                SelectInspectionsViewModel.IsHistoryChecked = false;
                AppGlobal.CurrentDueList = null;
                InstanceDBName = AppGlobal.InstanceDBName;
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
        }
        #region properties for usercontrol

        /// <summary>
        /// Id of the second inspector, saved as InsPFID1 on new and resumed histories and restored
        /// from a resumed one.
        /// </summary>
        public long PFID1
        {
            get { return _pFID1; }
            set
            {
                _pFID1 = value;
                RaisePropertyChanged(() => PFID1);
            }
        }
        public string PFCode
        {
            get { return _pFCode; }
            set
            {
                _pFCode = value;
                RaisePropertyChanged(() => PFCode);
            }
        }
        public string PFDesc
        {
            get { return _pFDesc; }
            set
            {
                _pFDesc = value;
                RaisePropertyChanged(() => PFDesc);
            }
        }
        public string Station
        {
            get { return _station; }
            set
            {
                _station = value;
                RaisePropertyChanged(() => Station);
            }
        }
        /// <summary>
        /// Kept as a string for binding; it is converted with Convert.ToInt64 when saved, a null
        /// value is saved as Int64.MinValue, and non-numeric text throws inside the save.
        /// </summary>
        string _stationID = null;
        public string StationID
        {
            get { return _stationID; }
            set
            {
                _stationID = value;
                RaisePropertyChanged(() => StationID);
            }
        }
        /// <summary>
        /// Defaults to the moment the view model was created; saved as InsBeginDttm and copied to
        /// AppGlobal.InsStartDttm on every save path.
        /// </summary>
        DateTime _startDttm = DateTime.Now;
        public DateTime StartDttm
        {
            get { return _startDttm; }
            set
            {
                _startDttm = value;
                RaisePropertyChanged(() => StartDttm);
            }
        }
        public string Inspector
        {
            get { return _inspector; }
            set
            {
                _inspector = value;
                RaisePropertyChanged(() => Inspector);
            }
        }

        public Int16 IsInsCancelled
        {
            get { return _IsInsCancelled; }
            set
            {
                _IsInsCancelled = value;
                RaisePropertyChanged(() => IsInsCancelled);
            }
        }

        public string Division
        {
            get { return _division; }
            set
            {
                _division = value;
                RaisePropertyChanged(() => Division);
            }
        }

        public string ViolInspectionType
        {
            get { return _ViolInspectionType; }
            set
            {
                _ViolInspectionType = value;
                RaisePropertyChanged(() => ViolInspectionType);
            }
        }

        public string SelectedInsType
        {
            get { return _SelectedInsType; }
            set
            {
                _SelectedInsType = value;
                RaisePropertyChanged(() => SelectedInsType);
            }
        }

        public string InspectionType
        {
            get { return _inspectionType; }
            set
            {
                _inspectionType = value;
                RaisePropertyChanged(() => InspectionType);
            }
        }
        /// <summary>
        /// Code saved as the manual InsType, while InspectionType holds its display text; unlike
        /// most properties it raises no change notification.
        /// </summary>
        public string InspectionTypeCode
        {
            get { return _inspectionTypeCode; }
            set
            {
                _inspectionTypeCode = value;
            }
        }
        public int IsManual
        {
            get { return _isManual; }
            set
            {
                _isManual = value;
            }
        }
        /// <summary>
        /// Display text only; the code saved with the history is BuildingStatusCode.
        /// </summary>
        public string BuildingStatus
        {
            get { return _buildingStatus; }
            set
            {
                _buildingStatus = value;
                RaisePropertyChanged(() => BuildingStatus);
            }
        }
        public string BuildingStatusCode
        {
            get { return _buildingStatusCode; }
            set
            {
                _buildingStatusCode = value;
            }
        }
        /// <summary>
        /// Saved on a new history only in the manual branch of CreateInsHistory, and always on a
        /// resumed one; restored from the resumed history.
        /// </summary>
        public Int16 IsGenarateInvoice
        {
            get { return _isGenarateInvoice; }
            set
            {
                _isGenarateInvoice = value;
            }
        }
        /// <summary>
        /// Defaults to the parameter read in FnSelectInsp when nothing is resumed, and is otherwise
        /// restored from the resumed history.
        /// </summary>
        public Int16 IsPrintCodeSection
        {
            get { return _isPrintCodeSection; }
            set
            {
                _isPrintCodeSection = value;
            }
        }
        public Int16 ViolaSeq
        {
            get { return _ViolaSeq; }
            set
            {
                _ViolaSeq = value;
            }
        }
        /// <summary>
        /// Initialized from AppGlobal when the instance is built, so a later change to
        /// AppGlobal.FireDeptName does not reach it.
        /// </summary>
        string _FireDeptName = AppGlobal.FireDeptName;
        public string FireDeptName
        {
            get { return _FireDeptName; }
            set
            {
                _FireDeptName = value;
                RaisePropertyChanged(() => FireDeptName);
            }
        }

        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);
            }

        }
        /// <summary>
        /// Text form of dtReinspectionDate in "MM-dd-yy" format, set together with it in
        /// SetSystemParameter.
        /// </summary>
        public string ReinspectionDate
        {
            get { return _reinspectionDate; }
            set
            {
                _reinspectionDate = value;
                RaisePropertyChanged(() => ReinspectionDate);
            }
        }
        public DateTime dtReinspectionDate
        {
            get { return _dtReinspectionDate; }
            set
            {
                _dtReinspectionDate = value;
                RaisePropertyChanged(() => dtReinspectionDate);
            }
        }
        /// <summary>
        /// KAdd, KChange and Inquiry are overwritten for each permission row in LoadData, so after
        /// the loop they hold the last row's values.
        /// </summary>
        public int KAdd
        {
            get { return _KAdd; }
            set
            {
                _KAdd = value;
            }
        }
        public int KChange
        {
            get { return _KChange; }
            set
            {
                _KChange = value;
            }
        }
        public int Inquiry
        {
            get { return _Inquiry; }
            set
            {
                _Inquiry = value;
            }
        }
        public int ViolationSecParam
        {
            get { return _ViolationSecParam; }
            set
            {
                _ViolationSecParam = value;
            }
        }

        #endregion


        #region Command for user controls
        /// <summary>
        /// Each getter builds a new MvxCommand on every read; the commands hold no state.
        /// </summary>
        public IMvxCommand cmdStartInspectionClicked
        {
            get
            {
                return new MvxCommand(StartInspection);
            }
        }
        public IMvxCommand cmdCheckIsInspectionInProgress
        {
            get { return new MvxCommand(DoCheckIsInspectionInProgress); }
        }

        public IMvxCommand cmdDoDownloadFutureDue
        {
            get { return new MvxCommand(DoDownloadFutureDue); }
        }
        public IMvxCommand cmdGetCodedList
        {
            get { return new MvxCommand(GetCodedList); }
        }
        //Coded value
        public async void GetCodedList()
        {
            await Task.Factory.StartNew(() => CodedForSelInsp());
        }

        private async void CodedForSelInsp()
        {
            CodedVM objCodeVM = new CodedVM();
            CodedList = new CodedList();
            CodedList = objCodeVM.GetCodeList(CodedValue, AppGlobal.SelectedRegistrationData.JurisID);

        }

        /// <summary>
        /// Looks up the in-progress history id for the selected registration and, under DBVersion,
        /// its cancelled-history value. It then loads the reschedule-days parameter and computes
        /// the reinspection date only when no in-progress history exists. FnSelectInsp calls it as
        /// its last load step.
        /// </summary>
        public void DoCheckIsInspectionInProgress()
        {
            try
            {
                objInsHistoryBL = new InsHistoryBL();
                InprogressHistoryID = objInsHistoryBL.GetInprogressHistoryID(AppGlobal.SelectedRegistrationData.JurisID, AppGlobal.SelectedRegistration);
                if (AppGlobal.DBVersion)
                {
                    if (InprogressHistoryID > 0)
                        IsInsCancelledHistoryID = objInsHistoryBL.GetCancelledHistoryID(AppGlobal.SelectedRegistrationData.JurisID, InprogressHistoryID);
                }

                objInsParameter = new InsParameter();
                objInsViolationBL = new InsViolationBL();
                // This replaces the parameter FnSelectInsp loaded earlier, so SetSystemParameter
                // sees the reschedule-days value.
                objInsParameter = objInsViolationBL.GetParamValue(3112);//PICK INSPECTION RESCHEDULE DAYS

                // An existing in-progress inspection keeps its reinspection date; only a fresh one
                // gets a computed date.
                if (InprogressHistoryID <= 0)
                    SetSystemParameter();
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
            finally
            {
                objInsHistoryBL = null;
            }
        }
        /// <summary>
        /// Turns the reschedule-days parameter into the reinspection date and also stores it in
        /// AppGlobal.InsReInsDttm. Example: ParamValue "7" gives today plus seven days, "1.5" gives
        /// 36 hours ahead, and a negative value or a missing parameter gives today. A value that
        /// fails conversion throws, and the empty catch leaves the earlier dates unchanged.
        /// </summary>
        public void SetSystemParameter()
        {
            try
            {
                Debug("SetSystemParameter method is calling...");
                if (objInsParameter != null)
                {
                    if (Convert.ToDouble(objInsParameter.ParamValue) >= 0)
                    {
                        // The date and its text are computed from two separate DateTime.Now reads;
                        // they differ only if midnight passes between the two calls.
                        dtReinspectionDate = DateTime.Now.AddDays(Convert.ToDouble(objInsParameter.ParamValue));
                        ReinspectionDate = (DateTime.Now.AddDays(Convert.ToDouble(objInsParameter.ParamValue))).ToString("MM-dd-yy");
                    }
                    else
                    {
                        dtReinspectionDate = DateTime.Now;
                        ReinspectionDate = DateTime.Now.ToString("MM-dd-yy");
                    }
                }
                else
                {
                    dtReinspectionDate = DateTime.Now;
                    ReinspectionDate = DateTime.Now.ToString("MM-dd-yy");
                }
                // Published to AppGlobal so the next screens can read the reinspection date.
                AppGlobal.InsReInsDttm = Convert.ToDateTime(dtReinspectionDate);
                Debug("SetSystemParameter method calling is completed...");
            }
            catch (Exception)
            {

            }
        }

        public IMvxCommand cmdNoEntryClicked
        {
            get
            {
                return new MvxCommand(DoNoEntry);
            }
        }
        public IMvxCommand cmdCancelledClicked
        {
            get
            {
                return new MvxCommand(DoCancel);
            }
        }

        public IMvxCommand cmdSelectViolationList
        {
            get { return new MvxCommand(SelectInsViolation); }
        }

        //end
        #endregion
        #region PreLoad LookUp


        public async void GetPFCodeAndDesc(string PFCode, string PFDesc)
        {
            await Task.Factory.StartNew(() => InsCodedForSelInsp());
        }
        private async void InsCodedForSelInsp()
        {
            try
            {
                PersonnelBL objPersonnelBL = new PersonnelBL();
                objInsCodedList = new CodedList();
                objInsCodedList = objPersonnelBL.GetnspectorPFCodeSearch(PFCode, PFDesc);
                NotifyToLookUp();
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
        }
        /// <summary>
        /// Looks up the inspector name for the PFCode property on a background task, writes it to
        /// PFDesc and raises evtLookUpDataReceived.
        /// </summary>
        public async void GetPF1Name(string PFCode)
        {
            await Task.Factory.StartNew(() => GetInspName());
        }
        private async void GetInspName()
        {
            try
            {
                PersonnelBL objPersonnelBL = new PersonnelBL();
                PFDesc = objPersonnelBL.GetInspectorName(PFCode);
                NotifyToLookUp();
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Decides how to start from two facts: a manual type was chosen (IsManual 1 and
        /// InspectionType not empty) and at least one due row is in AppGlobal.CurrentDueList.
        /// Manual alone or both together call AllowNavagation(0, 1), dues alone call
        /// AllowNavagation(0, 0), and neither shows an error without saving anything.
        /// </summary>
        private void StartInspection()
        {
            try
            {
                bool IsInsTypeSltd = false;
                bool IsDueSltd = false;

                ZENDATROLog.Debug(InspectionType);
                ZENDATROLog.Debug(PFCode);
                ZENDATROLog.Debug(PFDesc);
                ZENDATROLog.Debug(BuildingStatus);
                ZENDATROLog.Debug(StartDttm.ToShortDateString());
                ZENDATROLog.Debug(Station);

                try
                {
                    // The remarks of the next screen are cleared so a new start does not carry
                    // over the text of an earlier inspection.
                    AppGlobal.PerformInspectionRemark = "";
                    AppGlobal.PerformInspectionPrintRemark = 0;
                    
                    if(IsManual == 1 && !string.IsNullOrEmpty(InspectionType))
                    IsInsTypeSltd = true;
                    // Due rows are selected on the view side into AppGlobal.CurrentDueList, which
                    // the constructor and Back clear.
                    if (AppGlobal.CurrentDueList != null && AppGlobal.CurrentDueList.Count > 0)
                        IsDueSltd = true;
                    if (IsInsTypeSltd && IsDueSltd)
                    {
                        AllowNavagation(0, 1);
                    }
                    else if (IsDueSltd)
                    {
                        AllowNavagation(0, 0);
                    }
                    else if (IsInsTypeSltd)
                    {
                        AllowNavagation(0, 1);
                    }
                    else
                    {
                        DoNotAllowNavagation("No Inspection Selected ! Pick minimum one to start");
                    }
                }
                catch (Exception ex)
                {
                    DoNotAllowNavagation(ex.Message);
                }
            }
            catch (Exception ex1)
            {
                DoNotAllowNavagation(ex1.Message);
            }
        }

        /// <summary>
        /// Calls UpdateIsLatest for the selected registration before a new history row is inserted
        /// with IsLatest = 1. It runs for no-entry, cancel and new starts, but not when a history
        /// is resumed.
        /// </summary>
        private void ModifyIsLatest()
        {
            try
            {
                objInsHistoryBL = new InsHistoryBL();
                objInsHistoryBL.UpdateIsLatest(AppGlobal.SelectedRegistration);
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
                return;
            }
            finally
            {
                objInsHistoryBL = null;
            }
        }


        private void ModifyIsCancelledInsDue()
        {
            try
            {
                objInsDueBL = new InsDueBL();
                objInsHistoryBL.UpdateIsLatest(AppGlobal.SelectedRegistration);
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
                return;
            }
            finally
            {
                objInsHistoryBL = null;
            }
        }
        /// <summary>
        /// Builds an unsaved InsHistory for the selected registration; the caller inserts it with
        /// InsertInProgressIns. The no-entry codes 1 and 3 are checked first and leave InsType
        /// empty before the due types are added; otherwise iIsManual picks the manual or due branch
        /// and also updates the manual fields in AppGlobal. On an exception the message goes to
        /// DoNotAllowNavagation and the field's current value is returned.
        /// </summary>
        public InsHistory CreateInsHistory(Int16 iIsNoentry, string sInsStatus, DateTime iInsEndDttm, Int16 iIsManual)
        {
            try
            {
                string SelectedInsTypes = null;
                if (AppGlobal.CurrentDueList != null && AppGlobal.CurrentDueList.Count > 0)
                {
                    SelectedInsTypes = GetSelectedInsTypes();
                }
                objInsHistory = new InsHistory();
                objInsHistory.RegID = AppGlobal.SelectedRegistration;
                objInsHistory.JurisID = AppGlobal.SelectedRegistrationData.JurisID;
                objInsHistory.InsPFID = AppGlobal.objCurLogOn.PFID;
                // A null StationID is saved as Int64.MinValue; text that is not a number throws
                // and ends the build in the catch.
                objInsHistory.FireStationID = this.StationID != null ? Convert.ToInt64(this.StationID) : Int64.MinValue;
                objInsHistory.CreatedDttm = DateTime.Now;
                objInsHistory.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                objInsHistory.InsBeginDttm = this.StartDttm; AppGlobal.InsStartDttm = this.StartDttm;
                objInsHistory.InsEndDttm = iInsEndDttm;
                objInsHistory.TotalMin = Int16.MinValue;
                objInsHistory.IsNoViolation = 0;
                objInsHistory.IsNoEntry = iIsNoentry;
                objInsHistory.InsPFID1 = this.PFID1;
                objInsHistory.IsPrintCode = this.IsPrintCodeSection;
                // iIsNoentry here is the parameter, which hides the field of the same name.
                if (iIsNoentry == 1)
                {
                    objInsHistory.InsType = null;
                    objInsHistory.InsStatus = "1";
                }
                else if (iIsNoentry == 3)
                {
                    objInsHistory.InsType = null;
                    objInsHistory.InsStatus = "3";
                }
                else if (iIsManual == 1)
                {
                    objInsHistory.InsType = this.InspectionTypeCode;
                    objInsHistory.IsGenInvoice = this.IsGenarateInvoice;
                    objInsHistory.InsStatus = sInsStatus;
                    objInsHistory.IsManual = iIsManual;
                    AppGlobal.IsMannualInspection = 1;
                    AppGlobal.ManualInspectionType = this.InspectionTypeCode;
                    AppGlobal.ManualInspectionDesc = this.InspectionType;
                }
                else if (iIsManual == 0)
                {
                    objInsHistory.IsManual = iIsManual;
                    // Requires objInsDueList to be loaded and non-empty; only the first row's
                    // InsCycle is saved.
                    objInsHistory.InsCycle = objInsDueList[0].InsCycle;
                    objInsHistory.InsStatus = sInsStatus;
                    AppGlobal.IsMannualInspection = 0;
                    AppGlobal.ManualInspectionType = null;
                    AppGlobal.ManualInspectionDesc = null;
                }
                // Due types come first and the manual code last. Example: due types "A;B" and
                // manual code "M" give InsType "A;B;M", which IsDoneRInprogressIns later splits to
                // take "M" back.
                if (!string.IsNullOrEmpty(SelectedInsTypes))
                {
                    if (objInsHistory.InsType != null)
                    {
                        objInsHistory.InsType = SelectedInsTypes + ";" + objInsHistory.InsType.Trim();
                    }
                    else
                    {
                        objInsHistory.InsType = SelectedInsTypes;
                    }
                }
                // Published so later screens see the same combined type string that was saved.
                AppGlobal.SelectedInsType = objInsHistory.InsType;
                objInsHistory.NameID = AppGlobal.SelectedRegistrationData.NameID;
                objInsHistory.Location = AppGlobal.SelectedRegistrationData.Location;
                objInsHistory.City = AppGlobal.SelectedRegistrationData.City;
                objInsHistory.State = AppGlobal.SelectedRegistrationData.State;
                objInsHistory.Zip = AppGlobal.SelectedRegistrationData.Zip;
                objInsHistory.BuildStatus = this.BuildingStatusCode;
                objInsHistory.IsFPB = 0;
                objInsHistory.IsLatest = 1;
                objInsHistory.IsDeviceDB = 1;
                objInsHistory.StartLatitude = AppGlobal.UserLatitude;
                objInsHistory.StartLongitude = AppGlobal.UserLongitude;
                if (AppGlobal.DBVersion)
                    objInsHistory.IsInsCancelled = ((this.IsInsCancelled == 1) ? Convert.ToInt16(1) : Convert.ToInt16(0));
                AppGlobal.InsStartDttm = this.StartDttm;
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
            return objInsHistory;
        }
        /// <summary>
        /// Calls RevertDue for the registration, then marks each selected due as IsInspected 2 with
        /// IsDeviceDB 1 and the current history id and saves it. The temp due copy is then saved
        /// with InsHistoryID reset to long.MinValue. AppGlobal.CurrentHistoryID must be set before
        /// the call, and the in-memory rows end with long.MinValue as their history id.
        /// </summary>
        public void UpdateInsDue()
        {
            try
            {
                ZENDATROLog.Debug("Create Update Due Started");
                objInsDueBL = new InsDueBL();
                objInsDueBL.RevertDue(AppGlobal.SelectedRegistration);
                if (AppGlobal.DBVersion)
                {
                    // The temp due copy is reverted only under DBVersion.
                    objInsDueBL.RevertDueTemp(AppGlobal.SelectedRegistration);
                }
                if (AppGlobal.CurrentDueList != null && AppGlobal.CurrentDueList.Count > 0)
                {
                    for (int i = 0; i < AppGlobal.CurrentDueList.Count; i++)
                    {
                        AppGlobal.CurrentDueList[i].IsDeviceDB = 1;
                        AppGlobal.CurrentDueList[i].IsInspected = 2;
                        AppGlobal.CurrentDueList[i].InsHistoryID = AppGlobal.CurrentHistoryID;
                        objInsDueBL.Update(AppGlobal.CurrentDueList[i]);
                        // The id is reset only after Update has saved it, so the main due row
                        // keeps the history link while the temp row does not.
                        AppGlobal.CurrentDueList[i].InsHistoryID = long.MinValue;
                        objInsDueBL.UpdateTempDue(AppGlobal.CurrentDueList[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
            finally
            {
                objInsDueBL = null;
            }
            ZENDATROLog.Debug("Create Update Due Ended");
        }

        /// <summary>
        /// Path used when DBVersion is false: same revert and marking as UpdateInsDue, but it
        /// writes through Update16 and has no temp copy, so the in-memory rows keep
        /// CurrentHistoryID.
        /// </summary>
        public void UpdateInsDue16()
        {
            try
            {
                ZENDATROLog.Debug("Create Update Due Started");
                objInsDueBL = new InsDueBL();
                objInsDueBL.RevertDue(AppGlobal.SelectedRegistration);
                if (AppGlobal.CurrentDueList != null && AppGlobal.CurrentDueList.Count > 0)
                {
                    for (int i = 0; i < AppGlobal.CurrentDueList.Count; i++)
                    {
                        AppGlobal.CurrentDueList[i].IsDeviceDB = 1;
                        AppGlobal.CurrentDueList[i].IsInspected = 2;
                        AppGlobal.CurrentDueList[i].InsHistoryID = AppGlobal.CurrentHistoryID;
                        objInsDueBL.Update16(AppGlobal.CurrentDueList[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
            finally
            {
                objInsDueBL = null;
            }
            ZENDATROLog.Debug("Create Update Due Ended");
        }

        /// <summary>
        /// Marks each selected due as cancelled: the main row is saved with IsInspected 1,
        /// IsInsCancelled 1 and the current history id, then the temp row with IsInspected 4 and no
        /// history id. Unlike UpdateInsDue it does not revert the dues first, and
        /// AppGlobal.CurrentHistoryID must already hold the new history id.
        /// </summary>
        public void UpdateIsInsCancelledInsDue()
        {
            objInsDueBL = new InsDueBL();

            try
            {
                if (AppGlobal.CurrentDueList != null && AppGlobal.CurrentDueList.Count > 0)
                {
                    for (int i = 0; i < AppGlobal.CurrentDueList.Count; i++)
                    {
                        AppGlobal.CurrentDueList[i].IsDeviceDB = 1;
                        AppGlobal.CurrentDueList[i].IsInspected = 1;
                        AppGlobal.CurrentDueList[i].InsHistoryID = AppGlobal.CurrentHistoryID;
                        AppGlobal.CurrentDueList[i].IsInsCancelled = 1;
                        objInsDueBL.Update(AppGlobal.CurrentDueList[i]);
                        AppGlobal.CurrentDueList[i].InsHistoryID = long.MinValue;
                        AppGlobal.CurrentDueList[i].IsInspected = 4;
                        objInsDueBL.UpdateTempDue(AppGlobal.CurrentDueList[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
                return;
            }
            finally
            {
                objInsDueBL = null;
            }
        }
        /// <summary>
        /// Joins the trimmed inspection types of the selected dues with ";" and drops duplicates. A
        /// due whose type is "11" contributes its InsSysType instead, or nothing when that is null.
        /// Example: "A ", "11" with InsSysType "S", then "A" give "A;S". An empty list gives "".
        /// CurrentDueList must not be null; a null InsType throws, and the error goes to
        /// DoNotAllowNavagation.
        /// </summary>
        public string GetSelectedInsTypes()
        {
            try
            {
                SelectedInspection = new List<string>();
                for (int i = 0; i < AppGlobal.CurrentDueList.Count; i++)
                {
                    if (AppGlobal.CurrentDueList[i].InsType.Trim() != "11")
                    {
                        SelectedInspection.Add(AppGlobal.CurrentDueList[i].InsType.Trim());
                    }
                    else if (AppGlobal.CurrentDueList[i].InsSysType != null)
                    {
                        SelectedInspection.Add(AppGlobal.CurrentDueList[i].InsSysType.Trim());
                    }
                }

                SelectedInspection = SelectedInspection.Distinct().ToList();
                SelectedInsTypes = string.Join(";", SelectedInspection.ToArray());
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
            finally
            {
                SelectedInspection = null;
            }
            return SelectedInsTypes;
        }
        /// <summary>
        /// Saves the inspection and moves to the next screen. iIsNoentry 0 resumes or creates an
        /// in-progress history and opens PerformInspectionsViewModel; 3 saves a cancelled history
        /// and any other value a no-entry history, and both open ViewInspectionsViewModel. The
        /// method has no await, so it runs to the end on the calling thread and only the navigation
        /// is posted to the main thread.
        /// </summary>
        public async void AllowNavagation(Int16 iIsNoentry1, Int16 iIsManual1)
        {
            // Kept in fields because the save branches below read them when building the history.
            iIsNoentry = iIsNoentry1;
            iIsManual = iIsManual1;
            string SelectedInsTypes = null;
            try
            {
                // Only a null list is skipped here; an empty list yields "".
                if (AppGlobal.CurrentDueList != null)
                {
                    SelectedInsTypes = GetSelectedInsTypes();
                }
                if (this.iIsNoentry == 0)
                {
                    bool isHistorySaved = true;
                    try
                    {
                        try
                        {
                            ZENDATROLog.Debug("update Due");
                            // Resumed inspection: the dues are re-marked under the existing
                            // history id, and ModifyIsLatest is skipped so that history stays the
                            // latest one.
                            if (this.IsDoneRInProgIns)
                            {
                                if (AppGlobal.DBVersion)
                                {
                                    UpdateInsDue();
                                }
                                else
                                {
                                    UpdateInsDue16();
                                }
                            }

                            if (!this.IsDoneRInProgIns)
                            {
                                ModifyIsLatest();
                            }
                            if (this.IsDoneRInProgIns)
                            {
                                ZENDATROLog.Debug("Edit mod update");
                                // Only the fields the screen can change are filled;
                                // UpdateDoneRInprogIns applies them to the row found by
                                // InsHistoryID.
                                InsHistory obInsHistory = new InsHistory();
                                obInsHistory.InsHistoryID = objInprogInsHistory.InsHistoryID;
                                obInsHistory.FireStationID = this.StationID != null ? Convert.ToInt64(this.StationID) : Int64.MinValue;
                                obInsHistory.InsPFID1 = this.PFID1;
                                // Same status value that a new start passes to CreateInsHistory.
                                obInsHistory.InsStatus = "2";
                                obInsHistory.BuildStatus = this.BuildingStatusCode;
                                obInsHistory.InsBeginDttm = this.StartDttm; AppGlobal.InsStartDttm = this.StartDttm;
                                obInsHistory.IsLatest = 1;
                                obInsHistory.IsGenInvoice = IsGenarateInvoice;
                                obInsHistory.IsPrintCode = IsPrintCodeSection;
                                if (this.iIsManual == 1)
                                {
                                    obInsHistory.InsType = this.InspectionTypeCode;
                                    obInsHistory.IsManual = 1;
                                }
                                else
                                {
                                    // A resumed non-manual history keeps InsType null here, so it
                                    // ends up with the due types alone.
                                    obInsHistory.IsManual = 0;
                                }
                                if (!string.IsNullOrEmpty(SelectedInsTypes))
                                {
                                    if (obInsHistory.InsType != null)
                                    {
                                        obInsHistory.InsType = SelectedInsTypes + ";" + obInsHistory.InsType.Trim();
                                    }
                                    else
                                    {
                                        obInsHistory.InsType = SelectedInsTypes;
                                    }
                                }

                                AppGlobal.SelectedInsType = obInsHistory.InsType;
                                ZENDATROLog.Debug("Edit mod update bl start");
                                try
                                {
                                    objInsHistoryBL = new InsHistoryBL();
                                    objInsHistoryBL.UpdateDoneRInprogIns(obInsHistory);
                                    objInsInspectorBL = new InsInspectorBL();
                                    // The inspector rows for the history are replaced: all are
                                    // deleted, then the current list is inserted, so removing
                                    // every inspector on screen leaves none.
                                    objInsInspectorBL.DeleteByHistory(objInprogInsHistory.InsHistoryID);
                                    if (objInsInspectorList != null && objInsInspectorList.Count > 0)
                                    {
                                        objInsInspectorBL.BulkInsert(objInsInspectorList, objInprogInsHistory.InsHistoryID, objInprogInsHistory.RegID);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    isHistorySaved = false;
                                    DoNotAllowNavagation(ex.Message);
                                }
                                finally
                                {
                                    objInsHistoryBL = null;
                                }
                                ZENDATROLog.Debug("Edit mod update bl end");
                            }
                            else
                            {
                                try
                                {
                                    // DBVersion is passed to the insert as 1 or 0.
                                    short iIsDeviceDB = ((AppGlobal.DBVersion == true) ? Convert.ToInt16(1) : Convert.ToInt16(0));
                                    objInsHistoryBL = new InsHistoryBL();
                                    // CurrentHistoryID is set from the insert before UpdateInsDue
                                    // runs, because that method stamps it onto every selected due.
                                    AppGlobal.CurrentHistoryID = objInsHistoryBL.InsertInProgressIns(CreateInsHistory(iIsNoentry, "2", DateTime.Now, iIsManual), iIsDeviceDB);
                                    objInsInspectorBL = new InsInspectorBL();
                                    // Clears any inspector rows for the new id before writing the
                                    // current list.
                                    objInsInspectorBL.DeleteByHistory(AppGlobal.CurrentHistoryID);
                                    if (objInsInspectorList != null && objInsInspectorList.Count > 0)
                                    {
                                        objInsInspectorBL.BulkInsert(objInsInspectorList, AppGlobal.CurrentHistoryID, AppGlobal.SelectedRegistration);
                                    }
                                    if (AppGlobal.DBVersion)
                                    {
                                        UpdateInsDue();
                                    }
                                    else
                                    {
                                        UpdateInsDue16();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    isHistorySaved = false;
                                    DoNotAllowNavagation(ex.Message);
                                }
                                finally
                                {
                                    objInsHistoryBL = null;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            isHistorySaved = false;
                            DoNotAllowNavagation(ex.Message);
                        }
                        // The navigation is skipped when a history save above failed. IsHistoryChecked
                        // is reset so the next screen load reads the in-progress history again.
                        if (isHistorySaved)
                        InvokeOnMainThread(new Action(() =>
                        {
                            SelectInspectionsViewModel.IsHistoryChecked = false;
                            _navigationService.Navigate<PerformInspectionsViewModel>();
                        }));
                    }
                    catch (Exception ex)
                    {
                        DoNotAllowNavagation(ex.Message);
                    }
                }
                else if (this.iIsNoentry == 3)
                {
                    try
                    {
                        short iIsDeviceDB = ((AppGlobal.DBVersion == true) ? Convert.ToInt16(1) : Convert.ToInt16(0));
                        objInsHistoryBL = new InsHistoryBL();
                        InsHistoryID = objInsHistoryBL.InsertInProgressIns(CreateInsHistory(iIsNoentry, "3", DateTime.Now, iIsManual), iIsDeviceDB);
                        // Must be set before UpdateIsInsCancelledInsDue, which stamps
                        // CurrentHistoryID onto the cancelled dues.
                        AppGlobal.CurrentHistoryID = InsHistoryID;
                        objInsInspectorBL = new InsInspectorBL();
                        objInsInspectorBL.DeleteByHistory(InsHistoryID);
                        if (objInsInspectorList != null && objInsInspectorList.Count > 0)
                        {
                            objInsInspectorBL.BulkInsert(objInsInspectorList, InsHistoryID, AppGlobal.SelectedRegistration);
                        }
                        UpdateIsInsCancelledInsDue();
                    }
                    catch (Exception ex)
                    {
                        DoNotAllowNavagation(ex.Message);
                    }
                    finally
                    {
                        objInsHistoryBL = null;
                    }
                    InvokeOnMainThread(new Action(() =>
                    {
                        _navigationService.Navigate<ViewInspectionsViewModel>();
                    }));

                }
                else
                {
                    try
                    {
                        short iIsDeviceDB = ((AppGlobal.DBVersion == true) ? Convert.ToInt16(1) : Convert.ToInt16(0));
                        objInsHistoryBL = new InsHistoryBL();
                        InsHistoryID = objInsHistoryBL.InsertInProgressIns(CreateInsHistory(this.iIsNoentry, "1", DateTime.Now, this.iIsManual), iIsDeviceDB);
                        objInsInspectorBL = new InsInspectorBL();
                        objInsInspectorBL.DeleteByHistory(InsHistoryID);
                        if (objInsInspectorList != null && objInsInspectorList.Count > 0)
                        {
                            objInsInspectorBL.BulkInsert(objInsInspectorList, InsHistoryID, AppGlobal.SelectedRegistration);
                        }
                    }
                    catch (Exception ex)
                    {
                        DoNotAllowNavagation(ex.Message);
                    }
                    finally
                    {
                        objInsHistoryBL = null;
                    }
                    InvokeOnMainThread(new Action(() =>
                    {
                        _navigationService.Navigate<ViewInspectionsViewModel>();
                    }));
                }
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }

        }

        /// <summary>
        /// Common error sink for the class. It stores the message, logs it and raises
        /// evtPageNavagationAlert on the main thread, where the handler reads NavagationErrorMsg.
        /// If posting to the main thread throws, that exception's message replaces the stored one.
        /// </summary>
        public void DoNotAllowNavagation(string Message)
        {
            NavagationErrorMsg = Message;
            ZENDATROLog.Debug(Message);
            try
            {
                InvokeOnMainThread(new Action(() =>
                {
                    if (evtPageNavagationAlert != null)
                        evtPageNavagationAlert();
                }));
            }
            catch (Exception ex)
            {
                NavagationErrorMsg = ex.Message;
            }
        }

        /// <summary>
        /// Records a no-entry visit: the current latest history is cleared through ModifyIsLatest,
        /// then a no-entry history is saved.
        /// </summary>
        private void DoNoEntry()
        {
            ModifyIsLatest();
            AllowNavagation(1, 0);
        }
        /// <summary>
        /// Order of the cancel steps: clear the latest flag, save the selected dues, update this
        /// registration's violations for the selected types, then save the cancelled history and
        /// mark the dues cancelled.
        /// </summary>
        private void DoCancel()
        {
            ModifyIsLatest();
            InsertInsDueSelected();
            updateInsViolation();
            AllowNavagation(3, 0);
        }

        /// <summary>
        /// Loads the violations of the selected registration for the selected due types and
        /// AppGlobal.CustomInspectionTypes into objInsViolationList, with the query picked by
        /// DBVersion. Errors are swallowed, leaving the list empty.
        /// </summary>
        public void SelectInsViolation()
        {
            try
            {

                string SelectedInsTypes = null;
                objInsViolationBL = new InsViolationBL();
                objInsViolationList = new InsViolationList();
                if (AppGlobal.CurrentDueList != null && AppGlobal.CurrentDueList.Count > 0)
                {
                    SelectedInsTypes = GetSelectedInsTypes();
                }

                if (AppGlobal.DBVersion)
                {
                    objInsViolationList = objInsViolationBL.GetViolationList(AppGlobal.SelectedRegistration, SelectedInsTypes, AppGlobal.CustomInspectionTypes);
                }
                else
                {
                    objInsViolationList = objInsViolationBL.GetViolationList16(AppGlobal.SelectedRegistration, SelectedInsTypes, AppGlobal.CustomInspectionTypes);
                }

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Loads the same violations as SelectInsViolation, then sets each to IsAbated 1 and
        /// IsDeviceDB 2 and saves it with UpdateSystemViolation. It is part of the cancel flow.
        /// </summary>
        public void updateInsViolation()
        {
            objInsViolationBL = new InsViolationBL();

            try
            {
                objInsViolationList = new InsViolationList();
                string SelectedInsTypes = null;
                if (AppGlobal.CurrentDueList != null && AppGlobal.CurrentDueList.Count > 0)
                {
                    SelectedInsTypes = GetSelectedInsTypes();
                }
                if (AppGlobal.DBVersion)
                {
                    objInsViolationList = objInsViolationBL.GetViolationList(AppGlobal.SelectedRegistration, SelectedInsTypes, AppGlobal.CustomInspectionTypes);
                }
                else
                {
                    objInsViolationList = objInsViolationBL.GetViolationList16(AppGlobal.SelectedRegistration, SelectedInsTypes, AppGlobal.CustomInspectionTypes);
                }
                Debug("updateInsViolation method is calling...");
                if (objInsViolationList != null && objInsViolationList.Count > 0)
                {
                    for (int i = 0; i < objInsViolationList.Count; i++)
                    {
                        objInsViolationList[i].IsAbated = 1;
                        objInsViolationList[i].IsDeviceDB = 2;
                        objInsViolationBL.UpdateSystemViolation(objInsViolationList[i]);
                    }
                }
                Debug("updateInsViolation  method calling is completed...");
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
                return;
            }
            finally
            {
                objInsViolationBL = null;
            }
        }
        /// <summary>
        /// Saves the selected due rows for the registration through InsDueBL; any exception is
        /// dropped without a message, so the cancel flow carries on.
        /// </summary>
        public void InsertInsDueSelected()
        {
            try
            {
                objInsDueBL = new InsDueBL();
                objInsDueBL.InsertInsDueSelected(AppGlobal.CurrentDueList, AppGlobal.SelectedRegistration);
                ZENDATROLog.Debug("InsDue Selected Inserted Successfully");
            }
            catch (Exception)
            {
                return;
            }
            finally
            {

                objInsDueBL = null;
            }
        }

        #region commad toolbar screen navagation
        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(Back);
            }
        }

        /// <summary>
        /// Leaves without saving: resets the history check and clears the due selection so the next
        /// visit starts clean.
        /// </summary>
        private void Back()
        {
            try
            {
                SelectInspectionsViewModel.IsHistoryChecked = false;
                AppGlobal.CurrentDueList = null;
                _navigationService.Navigate<ViewInspectionsViewModel>();
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
        }
        #endregion

        #region "LOADING DATA"

        /// <summary>
        /// Entry point for loading the screen. It raises evtInspectionDataStart, takes the building
        /// status from the registration and reads role permissions for the logged-in user. For a
        /// due inspection it then awaits FnSelectInsp on a background task, which raises
        /// evtInspectionDataReceived when finished.
        /// </summary>
        public async void LoadData()
        {
            try
            {
                NotifyUIToRefreshStart("Loading...");
                BuildingStatus = AppGlobal.SelectedRegistrationData.BuildingStatusDesc;
                BuildingStatusCode = AppGlobal.SelectedRegistrationData.BuildStatus;

                string IsManualSwitch = string.Empty;
                try
                {
                    objRolesPermissionBL = new RolesPermissionBL();
                    objRolesPermissionList = new RolesPermissionList();
                    // For each permission row whose flag equals 1, the matching AppGlobal value is
                    // set; rows with other values leave AppGlobal as it was, so one granting row
                    // is enough.
                    objRolesPermissionList = objRolesPermissionBL.SelectFromDevice(AppGlobal.LoginPFID);
                    if (objRolesPermissionList != null)
                    {
                        for (int i = 0; i < objRolesPermissionList.Count; i++)
                        {
                            KAdd = objRolesPermissionList[i].KAdd;
                            KChange = objRolesPermissionList[i].KChange;
                            Inquiry = objRolesPermissionList[i].Inquiry;
                            if (KAdd == 1)
                            {
                                AppGlobal.KAdd = 5;
                            }
                            if (KChange == 1)
                            {
                                AppGlobal.KChange = 6;
                            }
                            if (Inquiry == 1)
                            {
                                AppGlobal.Inquiry = 7;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    DoNotAllowNavagation(ex.Message);
                }

                #region Loading Data 2

                // Only due inspections load dues, history and parameters; otherwise the screen
                // keeps the registration's building status and permissions.
                if (AppGlobal.IsDueInspection)
                {
                    try
                    {
                        // FnSelectInsp contains no await, so this await returns only once the
                        // whole load has run on the background thread.
                        await Task.Factory.StartNew(() => FnSelectInsp());
                    }
                    catch (Exception ex)
                    {
                        DoNotAllowNavagation(ex.Message);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// Background load, in order: due rows (query picked by DBVersion), the invoice trigger
        /// types, the resumable history (once while IsHistoryChecked is false), the inspectors of a
        /// resumed history, and the print-code default when nothing is resumed. It then calls
        /// DoCheckIsInspectionInProgress for the reschedule date and raises
        /// evtInspectionDataReceived. Each step has its own catch, so one failure reports and the
        /// later steps still run.
        /// </summary>
        private async void FnSelectInsp()
        {
            try
            {
                objInsDueBL = new InsDueBL();
                if (AppGlobal.DBVersion)
                {
                    objInsDueList = objInsDueBL.SelectAllDueByList(_RegID, _JurisID);
                }
                else
                {
                    objInsDueList = objInsDueBL.SelectAllDueByList16(_RegID, _JurisID);
                }

            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
            finally
            {
                objInsDueBL = null;
            }
            try
            {
                objInsFeeBL = new InsFeeBL();
                IsGenInvoiceList = objInsFeeBL.GetTriggerList(AppGlobal.SelectedRegistration);
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
            finally
            {
                objInsFeeBL = null;
            }
            if (!SelectInspectionsViewModel.IsHistoryChecked)
            {

                ZENDATROLog.Debug("Edit mod load");
                // Copied to AppGlobal so that a later load, which skips this lookup, still knows
                // whether a history is being resumed.
                IsDoneRInProgIns = IsDoneRInprogressIns();
                AppGlobal.IsDoneRInProgIns = IsDoneRInProgIns;
                SelectInspectionsViewModel.IsHistoryChecked = true;
            }
            try
            {
                // The inspectors of a resumed history prefill objInsInspectorList, which
                // AllowNavagation writes back.
                if (objInprogInsHistory != null)
                {
                    objInsInspectorBL = new InsInspectorBL();
                    objInsInspectorList = objInsInspectorBL.InspectorList(objInprogInsHistory.InsHistoryID);
                }
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
            // Reads the AppGlobal copy, which may come from an earlier load when the static flag
            // skipped the lookup.
            if (!AppGlobal.IsDoneRInProgIns)
            {
                try
                {
                    objInsViolationBL = new InsViolationBL();
                    objInsParameter = objInsViolationBL.GetParamValue(3132);

                }
                catch (Exception ex)
                {
                    DoNotAllowNavagation(ex.Message);
                }
                finally
                {
                    objInsViolationBL = null;
                }
                if (objInsParameter != null && !string.IsNullOrEmpty(objInsParameter.DefaultValue))
                {
                    // The parameter's DefaultValue becomes the initial IsPrintCodeSection for a
                    // fresh inspection.
                    IsPrintCodeSection = Convert.ToInt16(objInsParameter.DefaultValue);
                }
            }
            DoCheckIsInspectionInProgress();
            NotifyUIToRefresh();

        }


        /// <summary>
        /// Returns true when the trimmed type is in the trigger list from FnSelectInsp, using an
        /// exact string match. An empty or unloaded list, or a null argument (which throws and is
        /// caught), gives false.
        /// </summary>
        public bool SetInsGenInvoice(string InsType)
        {
            try
            {
                if (IsGenInvoiceList != null && IsGenInvoiceList.Count > 0)
                {
                    if (IsGenInvoiceList.Contains(InsType.Trim()))
                        return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The message is stored before the event so the evtInspectionDataStart handler can read it
        /// from NavagationErrorMsg.
        /// </summary>
        private void NotifyUIToRefreshStart(string ErrorMsg)
        {
            NavagationErrorMsg = ErrorMsg;
            InvokeOnMainThread(new Action(() =>
            {
                if (evtInspectionDataStart != null)
                    evtInspectionDataStart();
            }));
        }
        private void NotifyUIToRefresh()
        {
            try
            {
                InvokeOnMainThread(new Action(() =>
                {
                    if (evtInspectionDataReceived != null)
                        evtInspectionDataReceived();
                }));
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
        }
        #endregion

        #region "LOADING DATA"
        public IMvxCommand cmdLoadData
        {
            get
            {
                return new MvxCommand(LoadData);
            }
        }
        #endregion

        #region "wrapt"
        /// <summary>
        /// Returns the jurisdiction's fire stations for the picker; on error it reports and returns
        /// whatever objstationlist held before.
        /// </summary>
        public InsDueList Stationlist()
        {
            try
            {
                objInsDueBL = new InsDueBL();
                objstationlist = objInsDueBL.SelectFireStationByList(_JurisID);
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
            return objstationlist;
        }
        /// <summary>
        /// Returns coded values for a fixed category of the current jurisdiction; it shares
        /// objCodedList with BuildingStatusList and InspectiontypeList.
        /// </summary>
        public CodedList InspectorCodedList()
        {
            try
            {
                objCodedBL = new CodedBL();
                objCodedList = objCodedBL.SelectCodedValue(_JurisID, "110", "", "", "", "");
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
            return objCodedList;
        }
        public CodedList BuildingStatusList()
        {
            try
            {
                objCodedBL = new CodedBL();
                objCodedList = objCodedBL.SelectCodedValue(_JurisID, "2518", "", "", "", "");
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
            return objCodedList;
        }
        /// <summary>
        /// Returns the manual inspection types through CodedVM, using the same lookup as
        /// GetCodedList with a fixed category name.
        /// </summary>
        public CodedList InspectiontypeList()
        {
            try
            {
                #region LoadCoded
                CodedVM codedVM = new CodedVM();
                objCodedList = codedVM.GetCodeList("MANUALINSTYPE", _JurisID);
                #endregion
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }

            return objCodedList;
        }

        /// <summary>
        /// Loads the resumable history for the registration into objInprogInsHistory and restores
        /// the screen from it. For a manual history the last ";" segment of InsType is the manual
        /// code: "A;B;M" gives "M", whose description is then looked up. It returns true whenever a
        /// history was found, even if the description or station lookups fail, and false otherwise.
        /// </summary>
        public bool IsDoneRInprogressIns()
        {

            try
            {
                objInsHistoryBL = new InsHistoryBL();
                objInprogInsHistory = objInsHistoryBL.GetDoneRInprogHistoryID(AppGlobal.SelectedRegistrationData.JurisID, AppGlobal.SelectedRegistration);

            }
            catch (Exception ex)
            {
                // A failed lookup is only logged; objInprogInsHistory then keeps its previous
                // value.
                ZENDATROLog.Error(ex);
            }
            finally
            {
                objInsHistoryBL = null;
            }
            if (objInprogInsHistory != null)
            {
                if (objInprogInsHistory.IsManual == 1)
                {
                    ArrInsTyes = objInprogInsHistory.InsType.Split(';');
                    // Split returns at least one element for any non-null string, so this holds
                    // whenever InsType is set.
                    if (ArrInsTyes != null && ArrInsTyes.Length > 0)
                    {
                        InspectionTypeCode = ArrInsTyes.ElementAt(ArrInsTyes.Length - 1);
                    }
                    ArrInsTyes = null;
                    try
                    {
                        objCodedBL = new CodedBL();
                        InspectionType = objCodedBL.GetDescription(AppGlobal.SelectedRegistrationData.JurisID, "2911", InspectionTypeCode);
                    }
                    catch (Exception ex)
                    {
                        DoNotAllowNavagation(ex.Message);
                    }
                    finally
                    {
                        objCodedBL = null;
                    }
                    IsManual = objInprogInsHistory.IsManual;
                    ZENDATROLog.Debug("manual Edit mod ");
                    AppGlobal.IsMannualInspection = 1;
                    AppGlobal.ManualInspectionType = this.InspectionTypeCode;
                    AppGlobal.ManualInspectionDesc = this.InspectionType;
                }
                else
                {
                    AppGlobal.IsMannualInspection = 0;
                    AppGlobal.ManualInspectionType = null;
                    AppGlobal.ManualInspectionDesc = null;
                }
                IsGenarateInvoice = objInprogInsHistory.IsGenInvoice;
                IsPrintCodeSection = objInprogInsHistory.IsPrintCode;
                StartDttm = objInprogInsHistory.InsBeginDttm;
                // Set from the raw id first; the station lookup below replaces it, along with
                // Station, when the id is positive and a station is found.
                StationID = objInprogInsHistory.FireStationID.ToString();
                PFID1 = objInprogInsHistory.InsPFID1;
                BuildingStatusCode = objInprogInsHistory.BuildStatus;
                BuildingStatus = objInprogInsHistory.Custom1;
                // Later saves use this id, and the resume update path stamps it onto the dues.
                AppGlobal.CurrentHistoryID = objInprogInsHistory.InsHistoryID;

                try
                {
                    if ((objInprogInsHistory != null) && (objInprogInsHistory.FireStationID > 0))
                    {
                        objInsDueBL = new InsDueBL();

                        objInsDue = objInsDueBL.SelectFireStationByID(objInprogInsHistory.FireStationID);
                        if (objInsDue != null)
                        {
                            StationID = Convert.ToString(objInsDue.FireStationID);
                            Station = objInsDue.FireStationDesc;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ZENDATROLog.Error(ex);
                }
                finally
                {
                    objInsDueBL = null;
                    objInsDue = null;
                }
                return true;

            }
            return false;
        }
        #endregion

        #region "DOWNLAODING FUTURE DUE"
        /// <summary>
        /// Starts the future-due download. Without a network it only reports an error. Otherwise it
        /// raises evtDownloadFutureDueStarted, subscribes to the session check and asks AppGlobal
        /// whether the client session is active; the answer arrives in
        /// HandleClientSessionResponseForRegistrationDetails.
        /// </summary>
        public void DoDownloadFutureDue()
        {
            try
            {
                if (AppGlobal.IsNetworkReachable == true)
                {
                    NotifyDownloadStarted();

                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForRegistrationDetails);
                    AppGlobal._appGlobal.IsClientSessionActive();

                }
                else
                {
                    DoNotAllowNavagation("Network not reachable !");
                }
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation("DoGetRegistrationByID" + ex.Message);
                ZENDATROLog.Error(ex);
            }
        }
        /// <summary>
        /// Handles the client session response for registration details.
        /// </summary>
        /// <param name="IsActive">If set to <c>true</c> is active.</param>
        /// <param name="objErr">Object error.</param>
        private void HandleClientSessionResponseForRegistrationDetails(bool IsActive, Exception objErr)
        {
            // Unsubscribing first means a single session check triggers one request. Removing with
            // a new delegate instance works because delegates compare equal when target and method
            // match.
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForRegistrationDetails);
            if (IsActive)
            {
                try
                {
                    objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);

                    // RegNo is converted to Int64 for the call; a value that is not a number
                    // throws and is reported by the catch below.
                    long Reg_no = Convert.ToInt64(AppGlobal.SelectedRegistrationData.RegNo);
                    // The result arrives in HandleGetRegistrationDetailsCompleted, which removes
                    // this subscription.
                    objFireRemoteService_WSInt.frwsCompletedDelegate += new frwsAsyncCompletedDelegate(
                    HandleGetRegistrationDetailsCompleted
                    );
                    objFireRemoteService_WSInt.GetRegistrationDetails(
                        AppGlobal.objCurLogOn.PFID,
                        AppGlobal.objCurLogOn.iJurisID,
                        Reg_no,
                        String.Empty,
                        AppGlobal.InstanceDBName,
                        AppGlobal.objCurLogOn.sSessionID,
                        AppGlobal.TerminalName,
                        AppGlobal.ClientIP
                        );

                }
                catch (Exception ex)
                {
                    ZENDATROLog.Error(ex);
                    DoNotAllowNavagation(ex.Message);
                }
            }
            else
            {
                // An inactive session reports the error passed with the response.
                DoNotAllowNavagation(objErr.Message);
            }
        }
        /// <summary>
        /// Handles the complete get registration details.
        /// </summary>
        /// <param name="args">Arguments.</param>
        private void HandleGetRegistrationDetailsCompleted(Tuple<bool, Exception, object> args)
        {
            objFireRemoteService_WSInt.frwsCompletedDelegate -= new frwsAsyncCompletedDelegate(HandleGetRegistrationDetailsCompleted);
            try
            {
                // Any failure flag or exception from the call is reported and nothing local is
                // changed.
                if (!args.Item1 || args.Item2 != null)
                {
                    DoNotAllowNavagation(args.Item2.Message);
                }
                else
                {
                    objDownloadedInsPacket = (InspectionPacket)args.Item3;
                    //  if registration info has been downloaded continue
                    if ((objDownloadedInsPacket != null) && (objDownloadedInsPacket.ListInsMaster != null) &&
                    (objDownloadedInsPacket.ListInsMaster.Count > 0))
                    {
                        try
                        {
                            BeginAsync(() => InsDelForDB());

                        }
                        catch (Exception ex)
                        {
                            DoNotAllowNavagation(ex.Message);
                        }

                    }
                    else
                    {
                        // An empty packet ends the download without touching the local database.
                        NotifyDownloadCompleted();
                    }
                }
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
            finally
            {
                // The service object is cleared once the call has finished, whichever way it
                // ended.
                objFireRemoteService_WSInt = null;
            }

        }

        /// <summary>
        /// Replaces the registration's local data with the packet: DeleteFromDB must run first
        /// because it reads ListInsMaster, and InsertDataToDB sets objDownloadedInsPacket to null
        /// through its ref parameter. The due rows are then re-read with the DBVersion query and
        /// evtDownloadFutureDueCompleted is raised.
        /// </summary>
        private async void InsDelForDB()
        {
            try
            {
                DeleteFromDB(ref objDownloadedInsPacket);
                InsertDataToDB(ref objDownloadedInsPacket, true, AppGlobal.IsHydrantInspection);
                objInsDueBL = new InsDueBL();
                if (AppGlobal.DBVersion)
                {
                    objInsDueList = objInsDueBL.SelectAllDueByList(_RegID, _JurisID);
                }
                else
                {
                    objInsDueList = objInsDueBL.SelectAllDueByList16(_RegID, _JurisID);
                }

                NotifyDownloadCompleted();
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }
        }

        /// <summary>
        /// Writes each list of the packet through its BL object, one section per list; a section
        /// runs only when its list has rows and sets that list to null in its finally block. Due
        /// rows are inserted one at a time and a bad row is only logged. Violation errors are
        /// logged too, while the fee, invoice, image, item code and attachment sections report
        /// through DoNotAllowNavagation and let the later sections run. The ref parameter is set to
        /// null at the end.
        /// </summary>
        public void InsertDataToDB(ref InspectionPacket objDownloadedInsPacket, bool IncludeRegData, bool IsHydrant)
        {
            try
            {
                if (objDownloadedInsPacket != null)
                {
                    try 
                    {
                        objInspectionPacketBL = new InspectionPacketBL();
                        #region DueList
                        if (objDownloadedInsPacket.ListInsdue != null && objDownloadedInsPacket.ListInsdue.Count > 0)
                        { 
                            
                            objInsDueBL = new InsDueBL();
                            try
                            {
                                WriteLog("Inserting ListInsdue & Count is:" + objDownloadedInsPacket.ListInsdue.Count);
                                for (int i = 0; i < objDownloadedInsPacket.ListInsdue.Count; i++)
                                {
                                    try
                                    {
                                        // DBVersion chooses the insert method for each due row.
                                        if (AppGlobal.DBVersion)
                                        {
                                            objInsDueBL.Insert(objDownloadedInsPacket.ListInsdue[i]);
                                        }
                                        else
                                        {
                                            objInsDueBL.Insert16(objDownloadedInsPacket.ListInsdue[i]);
                                        }


                                    }
                                    catch (Exception ex)
                                    {
                                        WriteLog(ex.Message);
                                    }
                                }

                               
                            }
                            catch (Exception ex)
                            {
                                ZENDATROLog.Debug("Menu Screen", ex);

                            }
                            finally
                            {
                                objInsDueBL = null;
                                objDownloadedInsPacket.ListInsdue = null;
                            }
                        }
                        #endregion
                        #region InsViolationdef
                        if (objDownloadedInsPacket.ListInsViolation != null && objDownloadedInsPacket.ListInsViolation.Count > 0)
                        { 
                            objInsViolationBL = new InsViolationBL();
                            try
                            {
                                WriteLog("Inserting ListInsViolation & Count is:" + objDownloadedInsPacket.ListInsViolation.Count);
                                
                                // Under DBVersion the violations are inserted and then written
                                // again with their sequence data; otherwise one insert method is
                                // used.
                                if (AppGlobal.DBVersion)
                                {
                                    objInsViolationBL.InsertInsPack(objDownloadedInsPacket.ListInsViolation);
                                    WriteLog("Inserting ListInsViolationTemp & Count is:" + objDownloadedInsPacket.ListInsViolation.Count);
                                    objInsViolationBL.InsertInsPackViolSeq(objDownloadedInsPacket.ListInsViolation);
                                }
                                else
                                {
                                    objInsViolationBL.InsertInsPack16(objDownloadedInsPacket.ListInsViolation);
                                }

                            }
                            catch (Exception ex)
                            {
                                WriteLog(ex.Message);
                            }
                            finally
                            {
                                objInsViolationBL = null;
                                objDownloadedInsPacket.ListInsViolation = null;
                            }
                        }
                        #endregion
                        #region InsFee
                        if (objDownloadedInsPacket.ListInsFee != null && objDownloadedInsPacket.ListInsFee.Count > 0)
                        {
                            objInsFeeBL = new InsFeeBL();
                            try
                            {
                                WriteLog("Inserting ListInsFee & Count is:" + objDownloadedInsPacket.ListInsFee.Count);

                                objInsFeeBL.InsertByList(objDownloadedInsPacket.ListInsFee);

                            }
                            catch (Exception ex)
                            {
                                DoNotAllowNavagation(ex.Message);
                            }
                            finally
                            {
                                objInsFeeBL = null;
                                objDownloadedInsPacket.ListInsFee = null;
                            }
                        }
                        #endregion
                        #region FeeTrigger
                        if (objDownloadedInsPacket.ListInsFeeTrigger != null && objDownloadedInsPacket.ListInsFeeTrigger.Count > 0)
                        {
                            objInsFeeTriggerBL = new InsFeeTriggerBL();
                            try
                            {
                                WriteLog("Inserting ListInsFeeTrigger & Count is:" + objDownloadedInsPacket.ListInsFeeTrigger.Count);

                                objInsFeeTriggerBL.InsertByList(objDownloadedInsPacket.ListInsFeeTrigger);

                            }
                            catch (Exception ex)
                            {
                                DoNotAllowNavagation(ex.Message);
                            }
                            finally
                            {
                                objInsFeeTriggerBL = null;
                                objDownloadedInsPacket.ListInsFeeTrigger = null;
                            }
                        }
                        #endregion
                        #region ListCRInvoice
                        if (objDownloadedInsPacket.ListCRInvoice != null && objDownloadedInsPacket.ListCRInvoice.Count > 0)
                        {
                            objCRInvoiceBL = new CRInvoiceBL();
                            try
                            {
                                WriteLog("Inserting ListCRInvoice & Count is:" + objDownloadedInsPacket.ListCRInvoice.Count);

                                // Invoices are inserted one by one, so a failure on one is
                                // reported and the rest are still tried.
                                for (int k = 0; k < objDownloadedInsPacket.ListCRInvoice.Count; k++)
                                {
                                    try
                                    {
                                        objCRInvoiceBL.InsertByInVoice(objDownloadedInsPacket.ListCRInvoice[k]);
                                    }
                                    catch (Exception ex)
                                    {
                                        DoNotAllowNavagation(ex.Message);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                DoNotAllowNavagation(ex.Message);
                            }
                            finally
                            {
                                objCRInvoiceBL = null;
                                objDownloadedInsPacket.ListCRInvoice = null;
                            }
                        }
                        #endregion
                        #region ListCRInvoiceDtl
                        if (objDownloadedInsPacket.ListCRInvoiceDtlList != null && objDownloadedInsPacket.ListCRInvoiceDtlList.Count > 0)
                        {
                            objCRInvoiceDtlBL = new CRInvoiceDtlBL();
                            try
                            {
                                WriteLog("Inserting ListCRInvoiceDtlList & Count is:" + objDownloadedInsPacket.ListCRInvoiceDtlList.Count);

                                for (int k = 0; k < objDownloadedInsPacket.ListCRInvoiceDtlList.Count; k++)
                                {
                                    try
                                    {
                                        objCRInvoiceDtlBL.Insert(objDownloadedInsPacket.ListCRInvoiceDtlList[k]);
                                    }
                                    catch (Exception ex)
                                    {
                                        DoNotAllowNavagation(ex.Message);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                DoNotAllowNavagation(ex.Message);
                            }
                            finally
                            {
                                objCRInvoiceDtlBL = null;
                                objDownloadedInsPacket.ListCRInvoice = null;
                            }
                        }
                        #endregion
                        #region Listkpiimagestore
                        if (objDownloadedInsPacket.ListZENDATROImageStore != null && objDownloadedInsPacket.ListZENDATROImageStore.Count > 0)
                        {
                            RemoteInspection.BL.ZENDATROImageStoreBL objZENDATROImageStoreBL = new RemoteInspection.BL.ZENDATROImageStoreBL();
                            try
                            {
                                WriteLog("Inserting ListZENDATROImageStore & Count is:" + objDownloadedInsPacket.ListZENDATROImageStore.Count);
                                objZENDATROImageStoreBL.InsertByList(objDownloadedInsPacket.ListZENDATROImageStore);
                            }
                            catch (Exception ex)
                            {
                                DoNotAllowNavagation(ex.Message);
                            }
                            finally
                            {
                                objZENDATROImageStoreBL = null;
                                objDownloadedInsPacket.ListZENDATROImageStore = null;
                            }
                        }
                        #endregion
                        #region CRItemCode
                        if (objDownloadedInsPacket.ListCRItemCode != null && objDownloadedInsPacket.ListCRItemCode.Count > 0)
                        {
                            RemoteInspection.BL.CRItemCodeBL objCRItemcodeBL = new RemoteInspection.BL.CRItemCodeBL();
                            try
                            {
                                WriteLog("Inserting ListCRItemCode & Count is:" + objDownloadedInsPacket.ListCRItemCode.Count);
                                for (int k = 0; k < objDownloadedInsPacket.ListCRItemCode.Count; k++)
                                {
                                    try
                                    {
                                        objCRItemcodeBL.DeviceInsert(objDownloadedInsPacket.ListCRItemCode[k]);
                                    }
                                    catch (Exception ex)
                                    {
                                        DoNotAllowNavagation(ex.Message);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                DoNotAllowNavagation(ex.Message);
                            }
                            finally
                            {
                                objCRItemcodeBL = null;
                                objDownloadedInsPacket.ListCRItemCode = null;
                            }
                        }
                        #endregion
                        #region TxtAttach
                        if (objDownloadedInsPacket.ListTxtAttach != null && objDownloadedInsPacket.ListTxtAttach.Count > 0)
                        {
                            RemoteInspection.BL.TxtAttachBL objTxtattachBL = new RemoteInspection.BL.TxtAttachBL();
                            try
                            {
                                WriteLog("Inserting ListTxtAttach & Count is:" + objDownloadedInsPacket.ListTxtAttach.Count);
                                for (int k = 0; k < objDownloadedInsPacket.ListTxtAttach.Count; k++)
                                {
                                    try
                                    {
                                        // Attachments without a FolderName are skipped.
                                        if (!string.IsNullOrEmpty(objDownloadedInsPacket.ListTxtAttach[k].FolderName))
                                        {
                                            objTxtattachBL.InsertServerAttachment(objDownloadedInsPacket.ListTxtAttach[k]);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        DoNotAllowNavagation(ex.Message);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                DoNotAllowNavagation(ex.Message);
                            }
                            finally
                            {
                                objTxtattachBL = null;
                                objDownloadedInsPacket.ListTxtAttach = null;
                            }
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        ZENDATROLog.Error(ex);
                        DoNotAllowNavagation(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                DoNotAllowNavagation(ex.Message);
            }
            finally
            {
                // Because the parameter is passed by ref, this clears the caller's variable too.
                objDownloadedInsPacket = null;
                objInspectionPacketBL = null;
            }
        }
        /// <summary>
        /// Deletes from db.
        /// </summary>
        /// <param name="objDownloadedInsPacket">Object downloaded ins packet.</param>
        public void DeleteFromDB(ref InspectionPacket objDownloadedInsPacket)
        {
            try
            {
                short iIsDeviceDB = ((AppGlobal.DBVersion == true) ? Convert.ToInt16(1) : Convert.ToInt16(0));
                objInspectionPacketBL = new InspectionPacketBL();
                objInspectionPacketBL.ManageDeleteRegistration(objDownloadedInsPacket.ListInsMaster[0].RegID, false, false, iIsDeviceDB);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                DoNotAllowNavagation(ex.Message);
            }
        }


        /// <summary>
        /// Tells the view that the inspector lookup results in objInsCodedList or PFDesc are ready.
        /// </summary>
        private void NotifyToLookUp()
        {
            InvokeOnMainThread(new Action(() =>
            {
                if (evtLookUpDataReceived != null)
                    evtLookUpDataReceived();
            }));
        }

        /// <summary>
        /// Raised before the session check, so the view can show progress while the download runs.
        /// </summary>
        private void NotifyDownloadStarted()
        {
            InvokeOnMainThread(new Action(() =>
            {
                if (evtDownloadFutureDueStarted != null)
                    evtDownloadFutureDueStarted();
            }));
        }
        /// <summary>
        /// Raised after the dues are re-read, or at once when the packet had no registration data.
        /// </summary>
        private void NotifyDownloadCompleted()
        {

            InvokeOnMainThread(new Action(() =>
            {
                if (evtDownloadFutureDueCompleted != null)
                    evtDownloadFutureDueCompleted();
            }));
        }


        #endregion

        public IMvxCommand cmdNavagateToRegDtls
        {
            get
            {
                return new MvxCommand(DoNavagateToRegDtls);
            }
        }
        /// <summary>
        /// Opens the registration details screen; the due selection and history check are left as
        /// they are.
        /// </summary>
        private void DoNavagateToRegDtls()
        {
            try
            {
                _navigationService.Navigate<RegistrationViewModel>();
            }
            catch (Exception ex)
            {
                DoNotAllowNavagation(ex.Message);
            }

        }
        /// <summary>
        /// Writes a debug entry under this screen's log category; a failure while logging is itself
        /// logged.
        /// </summary>
        public void WriteLog(string Message)
        {
            try
            {
                ZENDATROLog.Debug("Selct Inspection Screen", Message);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug("Selct Inspection Screen", ex);
            }

        }

        /// <summary>
        /// Debug entry under its own category for the parameter and violation steps; a logging
        /// failure is logged as an error.
        /// </summary>
        public void Debug(string Info)
        {
            try
            {
                ZENDATROLog.Debug("Select Inspection", Info);
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }
    }
}
