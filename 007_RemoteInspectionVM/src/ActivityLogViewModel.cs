/*
 * Backs an activity log screen. Bound properties hold one activity. Commands load the stored
 * activity list, save or update the entry with its crew records, delete it, convert between "H:M"
 * hours and stored minutes, open the QA form, and upload every stored activity to the web service.
 * Most work runs through BeginAsync, and results reach the view as argument-less events raised on
 * the main thread after ErrorMsg is set. Fields such as objBelriniaActivityBL, BelriniaActivityID
 * and IsEditActivityLog, together with AppGlobal, link the steps. The list must be loaded before
 * edit or upload, and a save must come before QA navigation.
 */
using System;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Linq;
using RemoteInspection.BL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.WSInterface;
using static Belrinia.Global.Device.State;
using MvvmCross.Commands;
using MvvmCross;
using MvvmCross.Navigation;
using System.Runtime.CompilerServices;

namespace RemoteInspection.VM
{
    /// <summary>
    /// Holds the form state for a single activity. It reports progress, errors and status changes
    /// through the events below, and handlers read ErrorMsg and the bound properties because the
    /// events carry no arguments.
    /// </summary>
    public class ActivityLogViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once in the constructor; DoBack and NavigateQAForm use it to change screens.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;

        #region Global Variables 

        /// <summary>
        /// Many methods replace this with a new instance before use. LoadActivityLog and
        /// BelriniaAnswerMaster call it without creating one, so an earlier call such as
        /// LoadActivityLogList or CheckQAFormAvailable must have set it.
        /// </summary>
        public BelriniaActivityBL objBelriniaActivityBL;
        /// <summary>
        /// Read only by SaveQAForm in this class. The parameter of LoadActivityLog and a local in
        /// CreateBelriniaActivityObject share this name, so writes in those methods do not reach
        /// this field.
        /// </summary>
        public BelriniaActivity objBelriniaActivity;
        /// <summary>
        /// Filled by LoadActivityLogList. DoEditActivityLog indexes it with CurrentActivityIndex,
        /// and UploadCompletedActivity walks every entry to build upload pockets.
        /// </summary>
        public BelriniaActivityList objBelriniaActivityList;
        private BelriniaActPF objBelriniaActPF;
        /// <summary>
        /// In the edit branch, CreateBelriniaActivityObject writes the form values into this object
        /// and returns it for the update.
        /// </summary>
        public BelriniaActivity objIsEditBelriniaActivity; //Used to check wether an activity is edited
        private CodedBL objCodedBL;
        /// <summary>
        /// Holds the QA form codes for the current activity type. CodedListQA and
        /// BelriniaAnswerMaster refresh it, and DoClearActivity sets it to null.
        /// </summary>
        public CodedList objCodedList;
        /// <summary>
        /// Returned by InspectorCodedList; if the lookup throws, the value from the previous call
        /// is returned.
        /// </summary>
        public CodedList objCodedListPF;
        /// <summary>
        /// The crew chosen for the activity. LoadActivityLog fills it from the stored crew records,
        /// and CreateBelriniaActPFObject turns each entry into a crew record. Null or empty means
        /// no inspector is selected.
        /// </summary>
        public InsInspectorList objInsInspectorList;
        /// <summary>
        /// DoClearActivity resets this to Int32.MinValue, which makes the next DoEditActivityLog
        /// fail on the indexer.
        /// </summary>
        public int CurrentActivityIndex = int.MinValue; //is index of flag, determines wether isedit or save, also used in delete
        /// <summary>
        /// Each notification helper writes its message here before raising its event, so handlers
        /// read the text from this field.
        /// </summary>
        public string ErrorMsg = "";
        /// <summary>
        /// Copied from the loaded record and written back on every save. CheckQAForm treats
        /// Int16.MinValue as no status and 2 as the yes case.
        /// </summary>
        public short ApprovalStatus;
        /// <summary>
        /// Set in GetFireDeptName from the logged-on user's jurisdiction; InspectorCodedList passes
        /// it to the personnel lookup.
        /// </summary>
        public int _JurisID = Int16.MinValue;
        /// <summary>
        /// When true, DoSaveActivityLog shows its success message after an insert or update.
        /// ActivityCheck sets it to true before saving, and SetTasks sets it to false before its
        /// save.
        /// </summary>
        bool SaveActivityinBackground;

        //These are used to preserved the data gotten from the ActivitylogList during editActivity
        public long BelriniaActivityID = Int64.MinValue;
        public long BelriniaApprovalID = Int64.MinValue;
        public long ApprovalHistID = Int64.MinValue;
        public string Msg = "";
        /// <summary>
        /// Chooses update over insert in DoSaveActivityLog and both Create methods, and allows
        /// ActivityCheck1 to delete. DoClearActivity resets it to false.
        /// </summary>
        public bool IsEditActivityLog = false;
        /// <summary>
        /// Created in the constructor from AppGlobal.BelriniaFireRMSWebService. The upload itself
        /// goes through AppGlobal._appGlobal.objFireRemoteService_WSInt instead.
        /// </summary>
        public FireRemoteService objFireRemoteService_WSInt;
        // Used to load BelriniaQAMater while checking if CurrentActivity QA is saved
        public long CurrentMasterID = Int64.MinValue; //to save current ansmasterid
        public List<BelriniaQARepLink> objBelriniaQARepLinkList;
        private BelriniaQAAnsMasterBL objBelriniaQAAnsMasterBL;

        private CodedVM objCodedVM;

        /// <summary>
        /// Overwritten for every activity during upload, and set to null when building a pocket
        /// fails.
        /// </summary>
        public BelriniaActPocket objUplodBelriniaActPocket;//To POST BelriniaActPocket
        private BelriniaQAAnsBL objBelriniaQAAnsBL;

        /// <summary>
        /// Crew records for the activity. LoadActivityLog reads them from storage,
        /// CreateBelriniaActPFObject rebuilds them from objInsInspectorList, the insert and update
        /// calls receive them, and DoClearActivity sets them to null.
        /// </summary>
        public BelriniaActPFList objBelriniaActPFList;
        /// <summary>
        /// FormBelriniaActPocketObjects also stores each pocket it builds here.
        /// </summary>
        private BelriniaActPocket objBelriniaActPocket;
        /// <summary>
        /// Collects every pocket built in UploadCompletedActivity.
        /// HandleClientSessionResponseForActivityUpload sends the whole list in one call.
        /// </summary>
        private List<BelriniaActPocket> objBelriniaActPocketLists;
        private int TotalBelriniaActCount;
        private int ActivityUploadCount;

        public static long QAFormTypeID = Int64.MinValue;

        #endregion

        #region Events

        /// <summary>
        /// All events below take no arguments. The helpers in the Event Firing region raise them on
        /// the main thread, and only when a handler is attached.
        /// </summary>
        public event BelriniaNotification evtLoadActivityLogStart;
        public event BelriniaNotification evtLoadActivityLogFinish;
        public event BelriniaNotification evtHoursActivityLogFinish;
        public event BelriniaNotification evtSaveActivityLogStart;
        public event BelriniaNotification evtSaveActivityLogFinish;
        public event BelriniaNotification evtClearActivityLogStart;
        public event BelriniaNotification evtClearActivityLogFinish;
        public event BelriniaNotification evtDeleteActivityLogStart;
        public event BelriniaNotification evtDeleteActivityLogFinish;
        public event BelriniaNotification evtUploadActivityLogStart;
        public event BelriniaNotification evtUploadActivityLogFinish;
        /// <summary>
        /// Raised for errors and also for success texts such as the saved, updated and deleted
        /// messages, so handlers show whatever ErrorMsg holds.
        /// </summary>
        public event BelriniaNotification evtActivityLogErrorAlert;
        /// <summary>
        /// Raised after objCodedList and AppGlobal.IsQASaved are refreshed, so handlers can read
        /// both to set up the QA form button.
        /// </summary>
        public event BelriniaNotification evtEnableQAFormButton;
        /// <summary>
        /// StatusYes and StatusNo are raised by CheckQAForm, depending on whether ApprovalStatus is
        /// 2.
        /// </summary>
        public event BelriniaNotification evtStatusYes;
        public event BelriniaNotification evtStatusNo;
        /// <summary>
        /// DoStatusCheck raises enable or disable from the approval lookup, and DoClearActivity
        /// always raises disable.
        /// </summary>
        public event BelriniaNotification evtActivityStatusEnable;
        public event BelriniaNotification evtActivityStatusDisable;

        #endregion

        #region Properties

        /// <summary>
        /// Backing fields for the bound properties. Most setters raise PropertyChanged; ActivityID,
        /// Hours, TotalMinutes and FormTypeID do not.
        /// </summary>
        private string _Inspector;
        private string _Division;
        private long _ActivityID;
        private string _CategoryCode;
        private string _CategoryDesc;
        private string _ActivtyTypeCode;
        private string _ActivtyTypeDesc;
        /// <summary>
        /// The DateTime properties are not read by the load, save or hours code in this class,
        /// which all work on the string fields ActivityStartDt, ActivityStartTime, ActivityEndDt
        /// and ActivityEndTime.
        /// </summary>
        private DateTime _ActivityStartDate;
        private DateTime _ActivityEndDate;
        private DateTime _ActivityStartTm;
        private DateTime _ActivityEndTm;
        private string _ActivityStartDt;
        private string _ActivityEndDt;
        private string _ActivityStartTime;
        private string _ActivityEndTime;
        /// <summary>
        /// Display form of the duration, usually "H:M" (for example "3:25"). _TotalMinutes holds
        /// the same duration as a whole number of minutes, which is what the save stores.
        /// </summary>
        private string _Hours;
        private string _TotalMinutes;
        private string _UnitCode;
        private string _UnitDesc;
        private string _FleetCode;
        private string _FleetDesc;
        private string _ActivityDetails;
        private long _FormTypeID;

        /// <summary>
        /// Used by the crew loop in LoadActivityLog to look up each inspector's code and name.
        /// </summary>
        private PersonnelBL objPersonnelBL;
        private Personnel objPersonnel;
        private InsInspector[] objInsInspectorCount;

        /// <summary>
        /// Scratch values for ShowHoursEdit. Its finally block resets them so each call starts from
        /// empty minutes.
        /// </summary>
        private double EditHours;
        private double EditMinutes;
        private string strEditMinutes;
        /// <summary>
        /// CalculateHoursOnChanged sets this to false when it finishes, whether or not it
        /// succeeded.
        /// </summary>
        public bool EditingChanged;
        /// <summary>
        /// Despite the name, CalculateHoursOnChanged builds a number of minutes here and then
        /// resets it to double.MinValue.
        /// </summary>
        private double TotalHours;
        /// <summary>
        /// Filled in BelriniaAnswerMaster with the answer master IDs of the current activity, each
        /// of which is then deleted.
        /// </summary>
        private List<long> AnsMasterIDList;

        /// <summary>
        /// GetFireDeptName fills this from AppGlobal.PFName.
        /// </summary>
        public string Inspector
        {
            get
            {
                return _Inspector;
            }
            set
            {
                _Inspector = value;
                RaisePropertyChanged(() => Inspector);
            }
        }

        /// <summary>
        /// GetFireDeptName fills this from AppGlobal.FireDeptName.
        /// </summary>
        public string Division
        {
            get
            {
                return _Division;
            }
            set
            {
                _Division = value;
                RaisePropertyChanged(() => Division);
            }
        }

        /// <summary>
        /// On edit, CreateBelriniaActPFObject copies this into the user's crew record as
        /// BelriniaActivityID. DoClearActivity resets it to Int64.MinValue, and its setter does not
        /// notify the view.
        /// </summary>
        public long ActivityID
        {
            get
            {
                return _ActivityID;
            }
            set
            {
                _ActivityID = value;
            }
        }

        /// <summary>
        /// LoadActivityLog also copies this into AppGlobal.CategoryID, and DoStatusCheck passes it
        /// to the approval lookup.
        /// </summary>
        public string CategoryCode
        {
            get
            {
                return _CategoryCode;
            }
            set
            {
                _CategoryCode = value;
                RaisePropertyChanged(() => CategoryCode);
            }
        }

        public string CategoryDesc
        {
            get
            {
                return _CategoryDesc;
            }
            set
            {
                _CategoryDesc = value;
                RaisePropertyChanged(() => CategoryDesc);
            }
        }

        /// <summary>
        /// Decides which QA form codes CheckQAFormAvailable fetches and is part of the approval
        /// lookup in DoStatusCheck.
        /// </summary>
        public string ActivtyTypeCode
        {
            get
            {
                return _ActivtyTypeCode;
            }
            set
            {
                _ActivtyTypeCode = value;
                RaisePropertyChanged(() => ActivtyTypeCode);
            }
        }

        public string ActivtyTypeDesc
        {
            get
            {
                return _ActivtyTypeDesc;
            }
            set
            {
                _ActivtyTypeDesc = value;
                RaisePropertyChanged(() => ActivtyTypeDesc);
            }
        }

        public DateTime ActivityStartDate
        {
            get
            {
                return _ActivityStartDate;
            }
            set
            {
                _ActivityStartDate = value;
                RaisePropertyChanged(() => ActivityStartDate);
            }
        }

        public DateTime ActivityEndDate
        {
            get
            {
                return _ActivityEndDate;
            }
            set
            {
                _ActivityEndDate = value;
                RaisePropertyChanged(() => ActivityEndDate);
            }
        }

        public DateTime ActivityStartTm
        {
            get
            {
                return _ActivityStartTm;
            }
            set
            {
                _ActivityStartTm = value;
                RaisePropertyChanged(() => ActivityStartTm);
            }
        }

        public DateTime ActivityEndTm
        {
            get
            {
                return _ActivityEndTm;
            }
            set
            {
                _ActivityEndTm = value;
                RaisePropertyChanged(() => ActivityEndTm);
            }
        }

        /// <summary>
        /// Held as "MM-dd-yyyy" text. Saving joins it with ActivityStartTime and a space, then
        /// parses the result.
        /// </summary>
        public string ActivityStartDt
        {
            get
            {
                return _ActivityStartDt;
            }
            set
            {
                _ActivityStartDt = value;
                RaisePropertyChanged(() => ActivityStartDt);
            }
        }

        public string ActivityEndDt
        {
            get
            {
                return _ActivityEndDt;
            }
            set
            {
                _ActivityEndDt = value;
                RaisePropertyChanged(() => ActivityEndDt);
            }
        }

        /// <summary>
        /// Held as "HH:mm" text.
        /// </summary>
        public string ActivityStartTime
        {
            get
            {
                return _ActivityStartTime;
            }
            set
            {
                _ActivityStartTime = value;
                RaisePropertyChanged(() => ActivityStartTime);
            }
        }

        public string ActivityEndTime
        {
            get
            {
                return _ActivityEndTime;
            }
            set
            {
                _ActivityEndTime = value;
                RaisePropertyChanged(() => ActivityEndTime);
            }
        }

        /// <summary>
        /// Setting Hours does not raise PropertyChanged, so assignments made by the hours methods
        /// do not, on their own, notify a binding.
        /// </summary>
        public string Hours
        {
            get
            {
                return _Hours;
            }
            set
            {
                _Hours = value;
            }
        }

        /// <summary>
        /// Whole minutes as text. CreateBelriniaActivityObject and CreateBelriniaActPFObject parse
        /// it with Convert.ToInt32, so it must hold an integer or be empty; empty is stored as
        /// Int32.MinValue.
        /// </summary>
        public string TotalMinutes
        {
            get
            {
                return _TotalMinutes;
            }
            set
            {
                _TotalMinutes = value;
            }
        }

        public string UnitCode
        {
            get
            {
                return _UnitCode;
            }
            set
            {
                _UnitCode = value;
                RaisePropertyChanged(() => UnitCode);
            }
        }

        public string UnitDesc
        {
            get
            {
                return _UnitDesc;
            }
            set
            {
                _UnitDesc = value;
                RaisePropertyChanged(() => UnitDesc);
            }
        }

        public string FleetCode
        {
            get
            {
                return _FleetCode;
            }
            set
            {
                _FleetCode = value;
                RaisePropertyChanged(() => FleetCode);
            }
        }

        public string FleetDesc
        {
            get
            {
                return _FleetDesc;
            }
            set
            {
                _FleetDesc = value;
                RaisePropertyChanged(() => FleetDesc);
            }
        }

        public string ActivityDetails
        {
            get
            {
                return _ActivityDetails;
            }
            set
            {
                _ActivityDetails = value;
                RaisePropertyChanged(() => ActivityDetails);
            }
        }

        /// <summary>
        /// Not raised to the view. SetTasks copies it to QAFormViewModel.QAFormTypeID before
        /// navigating and then resets it to Int64.MinValue.
        /// </summary>
        public long FormTypeID
        {
            get
            {
                return _FormTypeID;
            }
            set
            {
                _FormTypeID = value;
            }
        }

        #endregion

        #region Command Property

        /// <summary>
        /// Each command getter builds a new MvxCommand on every read, so no command state is kept
        /// between executions.
        /// </summary>
        public IMvxCommand cmdLoadActivityLog
        {
            get
            {
                return new MvxCommand(() => { DoLoadActivityLog(); });
            }
        }


        public IMvxCommand cmdSaveActivity //Used for both Save and Edit
        {
            get
            {
                return new MvxCommand(() => { DoSaveActivity(); });
            }
        }

        /// <summary>
        /// Runs DoClearActivity at once on the calling thread.
        /// </summary>
        public IMvxCommand cmdClear
        {
            get
            {
                return new MvxCommand(() => { DoClearActivity(); });
            }
        }

        /// <summary>
        /// Starts the delete in the background; only the entry loaded for edit can be deleted.
        /// </summary>
        public IMvxCommand cmdDeleteActivity
        {
            get
            {
                return new MvxCommand(() => { DoDeleteActivity(); });
            }
        }

        /// <summary>
        /// Uploads every activity in objBelriniaActivityList, not just the one shown.
        /// </summary>
        public IMvxCommand cmdUploadActivity
        {
            get
            {
                return new MvxCommand(() => { DoUploadActivity(); });
            }
        }

        /// <summary>
        /// Loads the row at CurrentActivityIndex into the form, synchronously.
        /// </summary>
        public IMvxCommand cmdEditActivityLog
        {
            get
            {
                return new MvxCommand(() => { DoEditActivityLog(); });
            }
        }

        public IMvxCommand cmdBack
        {
            get
            {
                return new MvxCommand(() => { DoBack(); });
            }
        }

        /// <summary>
        /// Also executed by SaveQAForm and CheckQAForm after an entry is loaded.
        /// </summary>
        public IMvxCommand cmdCheckQAFormAvailable
        {
            get
            {
                return new MvxCommand(() => { CheckQAFormAvailable(); });
            }
        }

        /// <summary>
        /// Raises the upload-start event with a single space as its message, creates a new
        /// objBelriniaActivityBL, and then fetches the QA form codes in the background through
        /// CodedListQA.
        /// </summary>
        public async void CheckQAFormAvailable()
        {
            try
            {
                UploadingActivityLogStart(" ");
                // Created before the background step because CodedListQA calls this instance
                // without creating its own.
                objBelriniaActivityBL = new BelriniaActivityBL();

                BeginAsync(() =>
                {
                    CodedListQA();
                });
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Runs on the background task started by CheckQAFormAvailable, with no catch of its own.
        /// Once objCodedList holds the codes for ActivtyTypeCode, the button event lets the view
        /// read them.
        /// </summary>
        private async void CodedListQA()
        {           
             objCodedList = objBelriniaActivityBL.CheckQAFormAvailable(ActivtyTypeCode);
             EnableQAFormButton();
        }

        public IMvxCommand cmdQAFormClicked
        {
            get
            {
                return new MvxCommand(() => { DoQAForm(); });
            }
        }

        public IMvxCommand cmdStatusCheck
        {
            get
            {
                return new MvxCommand(() => { DoStatusCheck(); });
            }
        }

        /// <summary>
        /// Needs the same five fields as a normal save: category, type, start date, start time and
        /// details. End date, end time and hours may be empty. The save and navigation run in
        /// SetTasks on a background task.
        /// </summary>
        public async void DoQAForm()
        {
            try
            {
                if (!String.IsNullOrEmpty(CategoryCode) && !String.IsNullOrEmpty(ActivtyTypeCode) && !String.IsNullOrEmpty(ActivityStartDt) && !String.IsNullOrEmpty(ActivityStartTime) && !String.IsNullOrEmpty(ActivityDetails))
                {
                    LoadingActivityLogStart("Saving ActivityLog in progress...");

                    BeginAsync(() =>
                    {
                        SetTasks();
                    });

                }
                else
                {
                    ActivityLogErrorAlert("Required entries are missing for performing QA Form");
                }
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Converts Hours to minutes, saves the activity, and opens the QA form for the saved ID.
        /// TotalMinutes is emptied before the conversion, so an unparsable Hours such as "5:"
        /// leaves it empty instead of stale, and the record is saved with Int32.MinValue hours.
        /// </summary>
        private async void SetTasks()
        {
            if (!String.IsNullOrEmpty(Hours))
            {
                TotalMinutes = "";
                CalculateHoursOnChanged();//To change from HH:MM to minutes
            }

            // With the flag false, the save below shows no success message.
            SaveActivityinBackground = false;

            // The save must come first, because the QA form is keyed by BelriniaActivityID and this
            // call sets it.
            DoSaveActivityLog(); //To save or update the master activity

            // Navigation happens only when BelriniaActivityID holds a positive ID.
            if (BelriniaActivityID > 0)
            {
                // QAFormViewModel receives the form type through a static field, and AppGlobal
                // carries the activity ID and the from-activity-log flag to it.
                QAFormViewModel.QAFormTypeID = FormTypeID;
                AppGlobal.SelectedRegistration = BelriniaActivityID;
                AppGlobal.IsfromRegistration = true; //To identify that the QAForm is from ActivityLog
                SaveActivityinBackground = false;               
                FormTypeID = Int64.MinValue;
                SaveActivityinBackground = true;
                NavigateQAForm();
            }
            
        }

        /// <summary>
        /// Looks up the approval setting for the user's jurisdiction, activity type and category.
        /// "0" disables the status control and any other non-empty value enables it. A null or
        /// empty result only shows "Status Not Found".
        /// </summary>
        private void DoStatusCheck()
        {
            try
            {
                // To check the ApprovalStatus for Activitylog or QAForm depending on Current Status           
                CodedBL objCodedBL = new CodedBL();
                string Approval = objCodedBL.GetApprovalStatus(AppGlobal.objCurLogOn.iJurisID, ActivtyTypeCode, CategoryCode);

                if (Approval != string.Empty && Approval != null)
                {
                    if (Approval.Equals("0"))
                    {
                        ActivityLogStatusDisable();
                    }
                    else
                    {
                        ActivityLogStatusEnable();
                    }
                }
                else
                {
                    ActivityLogErrorAlert("Status Not Found");
                    return;
                }

            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Fills the header fields and _JurisID from the logged-on user. The inner catch handles
        /// the lookup, so a failed lookup leaves objInsDue as the new empty InsDue, and its
        /// FireDeptName is still copied to AppGlobal and Division.
        /// </summary>
        public void GetFireDeptName()
        {
            InsDue objInsDue = new InsDue();
            try
            {
                try
                {
                    objInsDue = new InsDueBL().SelectFireDepartment(AppGlobal.objCurLogOn.iJurisID);
                }
                catch (Exception ex)
                {
                    ActivityLogErrorAlert(ex.Message);
                }
                AppGlobal.FireDeptName = objInsDue.FireDeptName;  //global variable for firedeptname
                Division = AppGlobal.FireDeptName;
                Inspector = AppGlobal.PFName;

                // InspectorCodedList depends on this value.
                _JurisID = AppGlobal.objCurLogOn.iJurisID;
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }


        }

        #endregion

        /// <summary>
        /// Runs GetFireDeptName synchronously, so the fire department lookup happens during
        /// construction, before the view binds.
        /// </summary>
        public ActivityLogViewModel()
        {
            // Resolved first so navigation works even if the steps below raise alerts.
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            GetFireDeptName();
            objFireRemoteService_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService); // Called here for intial credentials
        }

        /// <summary>
        /// CurrentActivityIndex must be a valid row of objBelriniaActivityList. After a clear it is
        /// Int32.MinValue, so the indexer throws and the exception is shown as an alert. This
        /// method does not set IsEditActivityLog, and the save updates only when that flag is true.
        /// </summary>
        public void DoEditActivityLog()
        {
            try
            {
                objIsEditBelriniaActivity = objBelriniaActivityList[CurrentActivityIndex];
                BelriniaActivityID = objBelriniaActivityList[CurrentActivityIndex].BelriniaActivityID;
                LoadActivityLog(objIsEditBelriniaActivity); // To Load Values on the Screen for edit
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Preconditions: objBelriniaActivityBL must already exist (LoadActivityLogList creates it), and
        /// BelriniaActivityID must be this activity's ID, because the crew is read by that field, not
        /// from the parameter. The parameter hides the field objBelriniaActivity, which SaveQAForm
        /// reads.
        /// </summary>
        public void LoadActivityLog(BelriniaActivity objBelriniaActivity) // Called during Edit and List row selection
        {
            try
            {
                // This method raises loading start; nothing in it raises loading finish.
                LoadingActivityLogStart("Loading Activity log details in progress...");

                CategoryCode = objBelriniaActivity.Category;
                // Published globally so other screens can read the selected category.
                AppGlobal.CategoryID = CategoryCode;
                CategoryDesc = objBelriniaActivity.CategoryDesc;
                ActivtyTypeCode = objBelriniaActivity.ActivityType;
                ActivtyTypeDesc = objBelriniaActivity.ActivityDesc;
                // Int64.MinValue marks a missing unit or vehicle and becomes an empty string; the
                // save turns an empty string back into Int64.MinValue.
                UnitCode = objBelriniaActivity.UnitID != Int64.MinValue ? objBelriniaActivity.UnitID.ToString() : "";
                UnitDesc = objBelriniaActivity.UnitDesc;
                FleetCode = objBelriniaActivity.VehID != Int64.MinValue ? objBelriniaActivity.VehID.ToString() : "";
                FleetDesc = objBelriniaActivity.Fleet;
                ActivityDetails = objBelriniaActivity.Subject;
                // The stored Hours value is in minutes. Zero or less becomes "", which makes
                // ShowHoursEdit set Hours to null.
                TotalMinutes = objBelriniaActivity.Hours > 0 ? objBelriniaActivity.Hours.ToString() : "";

                ApprovalStatus = objBelriniaActivity.ApprovalRequest;

                // Dates are written as "MM-dd-yyyy" and times as "HH:mm". Saving joins the two and
                // parses them with the invariant culture, which reads the month first.
                ActivityStartDt = !objBelriniaActivity.ActivityDttmIsNull ? objBelriniaActivity.ActivityDttm.ToString("MM-dd-yyyy") : "";
                ActivityStartTime = !objBelriniaActivity.ActivityDttmIsNull ? objBelriniaActivity.ActivityDttm.ToString("HH:mm") : "";
                ActivityEndDt = !objBelriniaActivity.ActivityToDttmIsNull ? objBelriniaActivity.ActivityToDttm.ToString("MM-dd-yyyy") : "";
                ActivityEndTime = !objBelriniaActivity.ActivityToDttmIsNull ? objBelriniaActivity.ActivityToDttm.ToString("HH:mm") : "";

                // The crew is read by the BelriniaActivityID field. objInsInspectorList is reset
                // to null first, so an activity without crew does not keep the previous activity's
                // selection.
                objBelriniaActPFList = objBelriniaActivityBL.SelectDevicePFList(BelriniaActivityID);
                objInsInspectorList = null;
                if (objBelriniaActPFList != null && objBelriniaActPFList.Count > 0)
                {
                    objInsInspectorList = new InsInspectorList();
                    objPersonnelBL = new PersonnelBL();
                    // One InsInspector per crew record. Each is also added to objInsInspectorList,
                    // which CreateBelriniaActPFObject reads on the next save.
                    objInsInspectorCount = new InsInspector[objBelriniaActPFList.Count];

                    for (int i = 0; i < objBelriniaActPFList.Count; i++)
                    {
                        objInsInspectorCount[i] = new InsInspector();
                        // One personnel lookup per crew member, which supplies the code and the
                        // "LastName , FirstName" display name.
                        objPersonnel = objPersonnelBL.Select(objBelriniaActPFList[i].PFID);
                        objInsInspectorCount[i].JurisID = objBelriniaActPFList[i].JurisID;
                        objInsInspectorCount[i].PFID = objBelriniaActPFList[i].PFID;
                        objInsInspectorCount[i].CreatedPFID = objBelriniaActPFList[i].CreatedPFID;
                        objInsInspectorCount[i].PFCode = objPersonnel.PFCode;
                        objInsInspectorCount[i].Name = objPersonnel.LastName + " , " + objPersonnel.FirstName;

                        objInsInspectorList.Add(objInsInspectorCount[i]);
                    }
                }

                // Turns the minutes just loaded into the "H:MM" text in Hours.
                ShowHoursEdit();//added for activity hours

                // Both background tasks end by executing cmdCheckQAFormAvailable, so the QA
                // availability check runs twice for each loaded entry.
                BeginAsync(() =>
                {
                    SaveQAForm();
                });

                BeginAsync(() =>
                {
                    CheckQAForm();
                });
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Writes no data. When the objBelriniaActivity field holds an ID, it selects that ID as
        /// the current registration and refreshes the QA-saved state, then runs the availability
        /// check.
        /// </summary>
        private async void SaveQAForm()
        {
            try
            {
                // This reads the field objBelriniaActivity, not the object passed to LoadActivityLog.
                if (objBelriniaActivity != null && objBelriniaActivity.BelriniaActivityID != Int64.MinValue)
                {
                    AppGlobal.SelectedRegistration = objBelriniaActivity.BelriniaActivityID;
                    CurrentMasterID = Int64.MinValue; //Identity becomes 1st time. FOr activitylog list it should be new identity
                    CheckQAFormSaved();
                }

                cmdCheckQAFormAvailable.Execute();
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// ApprovalStatus 2 raises StatusYes and any other set value raises StatusNo.
        /// Int16.MinValue raises neither, and the availability check runs in every case.
        /// </summary>
        private async void CheckQAForm()
        {
            if (ApprovalStatus != Int16.MinValue)
            {
                if (ApprovalStatus == 2)
                {
                    StatusYes();
                }
                else
                {
                    StatusNo();
                }
            }

            cmdCheckQAFormAvailable.Execute();
        }

        /// <summary>
        /// Only schedules ActivityQAFormCheck; exceptions thrown on the background task are not
        /// caught here.
        /// </summary>
        public void DoLoadActivityLog()
        {
            try
            {
                BeginAsync(() =>
                {
                    ActivityQAFormCheck();
                });
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }

        }

        /// <summary>
        /// Raises start, reloads the list, refreshes the saved state for
        /// AppGlobal.SelectedRegistration, then raises finish, in that order.
        /// </summary>
        private async void ActivityQAFormCheck()
        {

            LoadingActivityLogStart("Loading ActivityLog in progress.....");

            LoadActivityLogList();
            CheckQAFormSaved();
            LoadingActivityLogFinish();
        }     

        public void CheckQAFormSaved()
        {
            // This method is used to identify QA for currently selected Activity/Registration is already saved or not
            // If not as per the Save Or Update Case , the Save Or Update Details has to be saved before Navigating to QAForm page
            // AppGlobal.IsQASaved is used to ensure that the current registration is already saved or not more generic
            try
            {
                objBelriniaQAAnsMasterBL = new BelriniaQAAnsMasterBL();
                // Any result of 0 or less, including a missing-value marker, counts as not saved.
                CurrentMasterID = objBelriniaQAAnsMasterBL.CheckIsQACompleted(AppGlobal.SelectedRegistration);

                if (CurrentMasterID > 0)
                {
                    AppGlobal.IsQASaved = true;
                }
                else
                {
                    AppGlobal.IsQASaved = false;
                }
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }

        }

        #region Calculate Hours
        /// <summary>
        /// Works on the full start and end timestamps. It builds "H:M" from the TimeSpan's whole
        /// total hours and Minutes component without padding, e.g. 2 h 30 min → "2:30". A span of zero or less
        /// gives "0". All four fields must be filled, otherwise Hours is left alone.
        /// </summary>
        public void DoCalculateHours()
        {
            try
            {
                if (!string.IsNullOrEmpty(ActivityStartDt) && !string.IsNullOrEmpty(ActivityStartTime) && !string.IsNullOrEmpty(ActivityEndDt) && !string.IsNullOrEmpty(ActivityEndTime))
                {
                    // Convert.ToDateTime parses with the current culture here, while the save
                    // parses the same text with the invariant culture.
                    DateTime dStarttime = Convert.ToDateTime(ActivityStartDt + " " + ActivityStartTime);
                    DateTime dEndTime = Convert.ToDateTime(ActivityEndDt + " " + ActivityEndTime);

                    TimeSpan totTime = dEndTime - dStarttime;

                    if (totTime.TotalHours > 0)
                    {
                        Hours = ((int)totTime.TotalHours).ToString() + ":" + totTime.Minutes.ToString();
                    }
                    else
                    {
                        Hours = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Fills Hours from the four date and time strings and leaves it unchanged unless all four
        /// are set. A single-day activity is measured clock to clock with zero-padded output, for
        /// example 09:00 to 17:30 gives "08:30". A multi-day activity takes the branch below.
        /// </summary>
        public void CalculateHours()
        {
            try
            {
                if (!string.IsNullOrEmpty(ActivityStartDt) && !string.IsNullOrEmpty(ActivityStartTime) && !string.IsNullOrEmpty(ActivityEndDt) && !string.IsNullOrEmpty(ActivityEndTime))
                {
                    if (Convert.ToDateTime(ActivityStartDt) == Convert.ToDateTime(ActivityEndDt))
                    {
                        // Parsing a time-only string gives that time on the current day, so only
                        // the clock difference counts.
                        DateTime dStarttime = Convert.ToDateTime(ActivityStartTime);
                        DateTime dEndTime = Convert.ToDateTime(ActivityEndTime);
                        double Mins = Convert.ToDateTime(ActivityEndTime).Subtract(Convert.ToDateTime(ActivityStartTime)).TotalMinutes;
                        Hours = Convert.ToString(CalculateHoursWorked(ref dStarttime, ref dEndTime));
                    }
                    else
                    {
                        try
                        {
                            // Across dates, the daily clock span is counted once per calendar day
                            // with both end dates included. Example: 09:00 to 17:00 from the 1st
                            // to the 3rd is 480 min × 3 days ÷ 60 = 24 → "24:0". If the end date is
                            // before the start date, Hours keeps its previous value.
                            if (DateTime.Parse(ActivityEndDt) > DateTime.Parse(ActivityStartDt))
                            {
                                TimeSpan totTime = Convert.ToDateTime(ActivityEndTime) - Convert.ToDateTime(ActivityStartTime);
                                TimeSpan totDayTime = Convert.ToDateTime(ActivityEndDt) - Convert.ToDateTime(ActivityStartDt);
                                double totTimeMins = totTime.TotalHours;
                                double totMins = totTime.TotalMinutes;
                                double totDays = totDayTime.TotalDays + 1;
                                // The rounded total is used only to test whether it is positive;
                                // the text below is recomputed from the unrounded minutes.
                                double totTimeTemp = (Convert.ToDouble(totTime.TotalMinutes * totDays)) / 60;
                                totTimeTemp = Math.Round(totTimeTemp, 2);
                                // The total is written as whole hours and leftover minutes, "H:M".
                                // Zero or less gives "".
                                Hours = totTimeTemp > 0 ? ((int)(totTime.TotalMinutes * totDays / 60)).ToString() + ":" + ((int)(totTime.TotalMinutes * totDays % 60)).ToString() : "";
                            }
                        }
                        catch (Exception ex)
                        {
                            ActivityLogErrorAlert(ex.Message);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Turns a tick difference into zero-padded "HH:MM". Ticks are 100 ns, so ticks × 100 ÷
        /// 10^9 gives seconds and ÷ 60 gives whole minutes. For example, 8 h 30 min is
        /// 306,000,000,000 ticks, which gives 30,600 s and 510 min, then 8 remainder 30, so
        /// "08:30". The ref arguments are only read.
        /// </summary>
        public string CalculateHoursWorked(ref DateTime dStartTime, ref DateTime dEndTime)
        {
            long lTicksDiff = dEndTime.Ticks - dStartTime.Ticks;

            int iMinTotal = 0;
            long lTemp = 0;
            int iHour = 0;
            // Returned only when the conversion throws; note that it uses a period, while the
            // other results use a colon.
            string sReturn = "00.00";
            try
            {
                if (lTicksDiff > 0)
                {
                    // Compute Minutes
                    iMinTotal = (int)(lTicksDiff * 100 / (long)Math.Pow(10, 9) / 60);
                    // Under an hour only the minutes are padded, for example 45 → "00:45". A
                    // difference of zero or less gives "00:00".
                    if (iMinTotal < 60)
                    {
                        sReturn = "00:" + iMinTotal.ToString().PadLeft(2, '0');
                    }
                    else
                    {
                        // DivRem gives the whole hours and puts the leftover minutes in lTemp, so
                        // 125 min → 2 and 5 → "02:05".
                        iHour = Convert.ToInt32(Math.DivRem((long)iMinTotal, 60L, out lTemp));
                        sReturn = iHour.ToString().PadLeft(2, '0') + ":" + lTemp.ToString().PadLeft(2, '0');
                    }
                }
                else
                {
                    sReturn = "00:00";
                }
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
                sReturn = "00.00";
            }
            return sReturn;
        }

        /// <summary>
        /// Turns TotalMinutes back into the "H:MM" text shown in Hours. For example, 205 min gives
        /// whole hours 3 (from 3.4166…) and a minutes part of 25, so "3:25". 183 min gives "3:03".
        /// 180 min has no minutes part and gives "3". Empty or whitespace-only TotalMinutes sets
        /// Hours to null.
        /// </summary>
        public void ShowHoursEdit()
        {
            try
            {
                if (!string.IsNullOrEmpty(TotalMinutes) && !string.IsNullOrWhiteSpace(TotalMinutes))
                {
                    TimeSpan totalTimeToCalc = TimeSpan.FromMinutes(Convert.ToDouble(TotalMinutes));
                    EditHours = Convert.ToDouble(TotalMinutes) / 60;//converting minutes to hours

                    // Whole hours come from the text before the decimal point of the hour
                    // quotient, for example "3.4166…" → 3.
                    string[] strHours = Convert.ToString(EditHours).Split('.');
                    if (strHours[0] != null)
                    {
                        EditHours = Convert.ToDouble(strHours[0]);
                    }
                    if (Convert.ToString(EditHours).Length == 1) // ex: 3 => 03
                    {
                        EditHours = Convert.ToDouble(EditHours.ToString().PadLeft(Convert.ToString(EditHours).Length, '0'));
                    }

                    // TimeSpan.Minutes is the leftover within the hour, so it is 0–59 no matter
                    // how many hours there are; 1500 min gives 25 hours and 0, so "25".
                    if (totalTimeToCalc.Minutes > 0)
                    {
                        // The minutes part is a whole number from 1 to 59, so two digits are kept
                        // as they are and one digit is padded: 7 → "07".
                        EditMinutes = Math.Round(((double)totalTimeToCalc.Minutes / 1), 2);
                        if (Convert.ToString(EditMinutes).Length >= 2)
                        {
                            strEditMinutes = Convert.ToString(EditMinutes).Substring(0, 2);//For 20.999
                        }
                        else
                        {
                            strEditMinutes = Convert.ToString(EditMinutes).PadLeft(2, '0');//For 03
                        }
                    }
                    // strEditMinutes is null whenever the minutes part is 0, because the finally
                    // block cleared it after the previous call.
                    if (!string.IsNullOrEmpty(strEditMinutes)) //while editing
                    {
                        Hours = EditHours.ToString() + ":" + strEditMinutes;
                    }
                    else
                    {
                        Hours = EditHours.ToString();
                    }
                }
                else
                {
                    Hours = null;
                }
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
            finally
            {
                // Without this reset, the minutes from the previous call would be appended to an
                // hour value with no minutes.
                strEditMinutes = null;
                EditHours = EditMinutes = double.MinValue;
            }
        }

        /// <summary>
        /// Turns the Hours text into whole minutes in TotalMinutes. "H:M" gives H × 60 + M, and a
        /// value without a colon is read as decimal hours, for example "1.5" → 90. A result of 0 or
        /// less gives "". If parsing fails, an alert is shown and TotalMinutes is left unchanged.
        /// </summary>
        public void CalculateHoursOnChanged()
        {
            try
            {
                if (!string.IsNullOrEmpty(Hours) && Hours.Contains(":"))
                {
                    string[] arrTotalTimeToCalc = Hours.Split(':');
                    if (arrTotalTimeToCalc[0] != null)
                    {
                        TotalHours = Convert.ToDouble(arrTotalTimeToCalc[0]);//Converting string value in textbox to double    
                        TotalHours = TotalHours * 60;//converting hours to minutse for a value of H:mm
                    }
                    if (arrTotalTimeToCalc[1] != null)
                    {
                        TotalHours = TotalHours + Convert.ToDouble(arrTotalTimeToCalc[1]);//converting H:mm to minutes, ex: 3:25 = 180+25 = 205
                    }
                    double totalTime = TotalHours;
                    TotalMinutes = totalTime > 0 ? totalTime.ToString() : "";
                }
                else
                {
                    TotalHours = Convert.ToDouble(Hours) * 60;//converting hours to minutse
                    TotalMinutes = TotalHours > 0 ? Convert.ToString(TotalHours) : "";
                }
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
            finally
            {
                // Both resets run even after a parse failure.
                EditingChanged = false;
                TotalHours = double.MinValue;
            }
        }
        #endregion

        /// <summary>
        /// Creates a new objBelriniaActivityBL, which other methods then reuse. If the query
        /// throws, the previous list is kept and an alert is shown.
        /// </summary>
        public void LoadActivityLogList() //used for both LoadActivity and save activity
        {
            try
            {
                objBelriniaActivityBL = new BelriniaActivityBL();
                objBelriniaActivityList = objBelriniaActivityBL.SelectDeviceActivityLog(); // Get the list from database or offline database
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }

        }

        #region Save
        /// <summary>
        /// Only schedules ActivityCheck. DoSaveActivityLog raises the loading start itself, and
        /// ActivityCheck raises the finish.
        /// </summary>
        public async void DoSaveActivity()
        {
            try
            {
                BeginAsync(() =>
                {
                    ActivityCheck();
                });
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Checks the same five required fields as DoQAForm. It then converts Hours to minutes,
        /// saves, reloads the list, clears the form and closes progress, in that order. Clearing
        /// resets IsEditActivityLog, so the next save is an insert unless an entry is loaded for
        /// edit again.
        /// </summary>
        private async void ActivityCheck()
        {
            if (!String.IsNullOrEmpty(CategoryCode) && !String.IsNullOrEmpty(ActivtyTypeCode) && !String.IsNullOrEmpty(ActivityStartDt) && !String.IsNullOrEmpty(ActivityStartTime) && !String.IsNullOrEmpty(ActivityDetails))
            {
                SaveActivityinBackground = true;//This flag is set to to avoid the success message while AutoSave.
                if (!String.IsNullOrEmpty(Hours))
                {
                    TotalMinutes = "";
                    CalculateHoursOnChanged();//To change from HH:MM to minutes format during save from ActivityLog
                }

                //To update if an entry already exists for selected activity or save if it is first time
                DoSaveActivityLog(); //To Save into the database direct
                // Insert and update failures are alerted inside DoSaveActivityLog and not thrown,
                // so the reload and clear run even after a failed save.
                LoadActivityLogList();//To show the updated activity To dataGrid             
                DoClearActivity();  // To Clear
                LoadingActivityLogFinish();
            }
            else
            {
                ActivityLogErrorAlert("Required entry missing!");
            }
        }

        public CodedList InspectorCodedList()
        {
            try
            {
                objCodedBL = new CodedBL();
                // Every filter after the jurisdiction and code is an empty string.
                objCodedListPF = objCodedBL.SelectCodedValue(_JurisID, "110", "", "", "", ""); // To retrieve Personnel list
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
            return objCodedListPF;
        }

        /// <summary>
        /// Builds the activity and crew records from the form and stores them through a new
        /// objBelriniaActivityBL. If the activity record cannot be built, the alert from
        /// CreateBelriniaActivityObject is the only message and nothing is stored.
        /// </summary>
        public void DoSaveActivityLog()
        {
            BelriniaActivity belriniaActivity = null;
            BelriniaActPF ActPF = null;

            try
            {
                objBelriniaActivityBL = new BelriniaActivityBL();
                LoadingActivityLogStart("Saving ActivityLog in progress...");
                belriniaActivity = CreateBelriniaActivityObject();
                if (belriniaActivity == null)
                {
                    return;
                }
                // Besides returning the user's record, CreateBelriniaActPFObject rebuilds
                // objBelriniaActPFList from the selected inspectors. It must run before that list is
                // passed to the insert or update below.
                ActPF = CreateBelriniaActPFObject();


                // IsEditActivityLog alone chooses update over insert. Both paths store the
                // returned ID in BelriniaActivityID, which SetTasks and delete read.
                if (IsEditActivityLog == true)
                {
                    try
                    {
                        BelriniaActivityID = objBelriniaActivityBL.DeviceUpdateActivityLog(belriniaActivity, ActPF);
                        // On update, the crew list is written by a separate call after the
                        // activity, using the returned ID. On insert, the crew list goes into the
                        // same call.
                        objBelriniaActivityBL.InsertActPFListtoDevice(BelriniaActivityID, ActPF, objBelriniaActPFList);
                        if (SaveActivityinBackground == true) //if else is used to avoid the message while Auto saving
                        {
                            ActivityLogErrorAlert("Updated Activity Log Successfully");
                        }                        
                    }
                    catch (Exception ex)
                    {
                        ActivityLogErrorAlert(ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        BelriniaActivityID = objBelriniaActivityBL.InsertDeviceActivityLog(belriniaActivity, ActPF, objBelriniaActPFList);//To insert into the database
                        if (SaveActivityinBackground == true) //if else is used to avoid the message while Auto saving
                        {
                            ActivityLogErrorAlert("Saved Activity Log Successfully");
                        }
                    }
                    catch (Exception ex)
                    {
                        ActivityLogErrorAlert(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Maps the form to a BelriniaActivity. The edit branch reuses objIsEditBelriniaActivity
        /// and also sets ActivityNo from its ID, and the other branch starts from a new object.
        /// Dates are built as "MM-dd-yyyy HH:mm" and parsed with the invariant culture. An empty
        /// end date or time gives DateTime.MinValue, empty minutes give Int32.MinValue, and an
        /// empty unit or fleet gives Int64.MinValue. Any parse failure, or a missing edit object,
        /// is alerted and returns null.
        /// </summary>
        public BelriniaActivity CreateBelriniaActivityObject()
        {
            BelriniaActivity objBelriniaActivity = null;
            try
            {
                if (IsEditActivityLog)
                {
                    objBelriniaActivity = objIsEditBelriniaActivity;
                    objBelriniaActivity.ActivityNo = objIsEditBelriniaActivity.BelriniaActivityID;
                    objBelriniaActivity.Category = CategoryCode;
                    objBelriniaActivity.ActivityDttm = Convert.ToDateTime(ActivityStartDt + " " + ActivityStartTime, CultureInfo.InvariantCulture);
                    objBelriniaActivity.ActivityToDttm = (!string.IsNullOrEmpty(ActivityEndDt) && !string.IsNullOrEmpty(ActivityEndTime)) ? Convert.ToDateTime(ActivityEndDt + " " + ActivityEndTime, CultureInfo.InvariantCulture) : DateTime.MinValue;
                    objBelriniaActivity.Subject = (!String.IsNullOrEmpty(ActivityDetails)) ? ActivityDetails : "";
                    objBelriniaActivity.ActivityType = (!String.IsNullOrEmpty(ActivtyTypeCode)) ? ActivtyTypeCode : "";
                    objBelriniaActivity.Hours = (!String.IsNullOrEmpty(TotalMinutes)) ? Convert.ToInt32(TotalMinutes) : Int32.MinValue;
                    objBelriniaActivity.UnitID = (!String.IsNullOrEmpty(UnitCode)) ? Convert.ToInt64(UnitCode) : Int64.MinValue;
                    objBelriniaActivity.VehID = (!String.IsNullOrEmpty(FleetCode)) ? Convert.ToInt64(FleetCode) : Int64.MinValue;
                    // Both the creator and the reporter are the logged-on user, on edit as well as
                    // on insert.
                    objBelriniaActivity.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objBelriniaActivity.ReportedPFID = AppGlobal.objCurLogOn.PFID;
                    objBelriniaActivity.JurisID = AppGlobal.objCurLogOn.iJurisID;
                    objBelriniaActivity.ActivityStatus = "04";
                    objBelriniaActivity.ApprovalRequest = ApprovalStatus;
                }
                else
                {
                    // A new record has no ID set here; the insert call returns one.
                    objBelriniaActivity = new BelriniaActivity();
                    objBelriniaActivity.Category = CategoryCode;
                    objBelriniaActivity.ActivityDttm = Convert.ToDateTime(ActivityStartDt + " " + ActivityStartTime, CultureInfo.InvariantCulture);
                    objBelriniaActivity.ActivityToDttm = (!string.IsNullOrEmpty(ActivityEndDt) && !string.IsNullOrEmpty(ActivityEndTime)) ? Convert.ToDateTime(ActivityEndDt + " " + ActivityEndTime, CultureInfo.InvariantCulture) : DateTime.MinValue;
                    objBelriniaActivity.Subject = (!String.IsNullOrEmpty(ActivityDetails)) ? ActivityDetails : "";
                    objBelriniaActivity.ActivityType = (!String.IsNullOrEmpty(ActivtyTypeCode)) ? ActivtyTypeCode : "";
                    objBelriniaActivity.Hours = (!String.IsNullOrEmpty(TotalMinutes)) ? Convert.ToInt32(TotalMinutes) : Int32.MinValue;
                    objBelriniaActivity.UnitID = (!String.IsNullOrEmpty(UnitCode)) ? Convert.ToInt64(UnitCode) : Int64.MinValue;
                    objBelriniaActivity.VehID = (!String.IsNullOrEmpty(FleetCode)) ? Convert.ToInt64(FleetCode) : Int64.MinValue;
                    objBelriniaActivity.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objBelriniaActivity.ReportedPFID = AppGlobal.objCurLogOn.PFID;
                    objBelriniaActivity.JurisID = AppGlobal.objCurLogOn.iJurisID;
                    objBelriniaActivity.ActivityStatus = "04";
                    objBelriniaActivity.ApprovalRequest = ApprovalStatus;
                }
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
                objBelriniaActivity = null;
            }

            return objBelriniaActivity;
        }

        /// <summary>
        /// Returns the record for the logged-on user. Each selected inspector gets its own record
        /// in objBelriniaActPFList with the same start, end and minutes. When no inspector is selected,
        /// objBelriniaActPFList keeps whatever it held before.
        /// </summary>
        public BelriniaActPF CreateBelriniaActPFObject()
        {
            BelriniaActPF objBelriniaActPF = null;
            BelriniaActPF objBelriniaActPF2 = null;

            try
            {
                if (IsEditActivityLog == true)
                {
                    objBelriniaActPF = new BelriniaActPF();
                    // Only the edit branch sets the activity ID on the user's record; on insert
                    // the ID comes from the insert call.
                    objBelriniaActPF.BelriniaActivityID = ActivityID;
                    objBelriniaActPF.JurisID = AppGlobal.objCurLogOn.iJurisID;
                    objBelriniaActPF.PFID = AppGlobal.objCurLogOn.PFID;
                    objBelriniaActPF.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objBelriniaActPF.StartTime = Convert.ToDateTime(ActivityStartDt + " " + ActivityStartTime, CultureInfo.InvariantCulture);
                    objBelriniaActPF.EndTime = (!string.IsNullOrEmpty(ActivityEndDt) && !string.IsNullOrEmpty(ActivityEndTime)) ? Convert.ToDateTime(ActivityEndDt + " " + ActivityEndTime, CultureInfo.InvariantCulture) : DateTime.MinValue;
                    objBelriniaActPF.HoursWrk = (!String.IsNullOrEmpty(TotalMinutes)) ? Convert.ToInt32(TotalMinutes) : Int32.MinValue;
                }
                else
                {
                    objBelriniaActPF = new BelriniaActPF();
                    objBelriniaActPF.JurisID = AppGlobal.objCurLogOn.iJurisID;
                    objBelriniaActPF.PFID = AppGlobal.objCurLogOn.PFID;
                    objBelriniaActPF.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objBelriniaActPF.StartTime = Convert.ToDateTime(ActivityStartDt + " " + ActivityStartTime, CultureInfo.InvariantCulture);
                    objBelriniaActPF.EndTime = (!string.IsNullOrEmpty(ActivityEndDt) && !string.IsNullOrEmpty(ActivityEndTime)) ? Convert.ToDateTime(ActivityEndDt + " " + ActivityEndTime, CultureInfo.InvariantCulture) : DateTime.MinValue;
                    objBelriniaActPF.HoursWrk = (!String.IsNullOrEmpty(TotalMinutes)) ? Convert.ToInt32(TotalMinutes) : Int32.MinValue;
                }

                //For multiselect PFNames *******************************************************************************

                if (objInsInspectorList != null && objInsInspectorList.Count > 0)
                {
                    // A new list is created before the loop, so if a parse throws partway through,
                    // the list holds only the records built up to that point.
                    objBelriniaActPFList = new BelriniaActPFList();
                    for (int i = 0; i < objInsInspectorList.Count; i++) // objInsInspectorList is the multiselected PFNames
                    {
                        objBelriniaActPF2 = new BelriniaActPF();
                        objBelriniaActPF2.JurisID = AppGlobal.objCurLogOn.iJurisID;
                        objBelriniaActPF2.PFID = objInsInspectorList[i].PFID;
                        objBelriniaActPF2.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                        objBelriniaActPF2.StartTime = Convert.ToDateTime(ActivityStartDt + " " + ActivityStartTime, CultureInfo.InvariantCulture);
                        objBelriniaActPF2.EndTime = (!string.IsNullOrEmpty(ActivityEndDt) && !string.IsNullOrEmpty(ActivityEndTime)) ? Convert.ToDateTime(ActivityEndDt + " " + ActivityEndTime, CultureInfo.InvariantCulture) : DateTime.MinValue;
                        objBelriniaActPF2.HoursWrk = (!String.IsNullOrEmpty(TotalMinutes)) ? Convert.ToInt32(TotalMinutes) : Int32.MinValue;
                        objBelriniaActPFList.Add(objBelriniaActPF2);
                    }
                }

                //*******************************************************************************
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }

            return objBelriniaActPF; // objBelriniaActPF is the first PFName from dropdown
        }

        #endregion

        /// <summary>
        /// Builds a CodedVM for this one lookup and drops it in finally. A failed lookup is alerted
        /// and returns null.
        /// </summary>
        public CodedList GetCodedList(string CodeID)
        {
            objCodedVM = new CodedVM();
            try
            {
                return objCodedVM.GetCodeList(CodeID, AppGlobal.objCurLogOn.iJurisID);
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
                return null;
            }
            finally
            {
                objCodedVM = null;
            }
        }

        /// <summary>
        /// Empties the form and resets every edit and QA marker, so the next save inserts a new
        /// activity. It ends by raising the status-disable event.
        /// </summary>
        public void DoClearActivity()
        {
            try
            {
                CategoryCode = "";
                CategoryDesc = "";
                ActivtyTypeCode = "";
                ActivtyTypeDesc = "";
                ActivityStartDt = "";
                ActivityStartTime = "";
                ActivityEndDt = "";
                ActivityEndTime = "";
                Hours = "";
                TotalMinutes = "";
                UnitCode = "";
                UnitDesc = "";
                FleetCode = "";
                FleetDesc = "";
                ActivityDetails = "";
                CurrentActivityIndex = Int32.MinValue;  // very important thing is IsEditActivity flag has to be removed once clear is done.
                CurrentMasterID = Int64.MinValue; // Very important step, this has to be reset if its not the case
                IsEditActivityLog = false;
                ActivityID = Int64.MinValue;
                objCodedList = null;
                IsEditActivityLog = false;
                FormTypeID = Int64.MinValue; //to determine the saved activitylog from list
                AppGlobal.CategoryID = "";
                objInsInspectorList = null;
                // After a clear, a new entry saved with no inspectors chosen passes a null crew
                // list to the insert.
                objBelriniaActPFList = null;
                ActivityLogStatusDisable();
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Raises progress start here. ActivityCheck1 raises the finish only when it actually
        /// deletes.
        /// </summary>
        public async void DoDeleteActivity()
        {
            try
            {
                LoadingActivityLogStart("Deleting ActivityLog in progress..");

                BeginAsync(() =>
                {
                    ActivityCheck1();
                });
               
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        private async void ActivityCheck1()
        {
            try
            {
                // Runs both for a user delete and after a successful upload reply. It deletes only
                // when an entry is loaded for edit and has a positive ID. It then reloads, clears,
                // closes progress and reports, in that order.
                if (IsEditActivityLog)//wether Delete on Edit or not has to check.
                {
                    if (BelriniaActivityID > 0)
                    {
                        objBelriniaActivityBL = new BelriniaActivityBL();
                        objBelriniaActivityBL.DeleteDeviceActivityLog(BelriniaActivityID);

                        LoadActivityLogList();//to reflect the updated list in the DataGrid

                        DoClearActivity(); // will call the clear function                        

                        LoadingActivityLogFinish();

                        ActivityLogErrorAlert("Deleted Activity Log Successfully");
                    }
                }
                else
                {
                    ActivityLogErrorAlert("Please select any Activity to proceed");
                }
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Any exception from navigation is shown as an alert.
        /// </summary>
        public void DoBack()
        {
            try
            {
                _navigationService.Navigate<MenuViewModel>();
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Raises upload start, then builds and sends the pockets on a background task.
        /// </summary>
        public async void DoUploadActivity()
        {
            try
            {
                UploadingActivityLogStart("Uploading is in progress...");

                BeginAsync(() =>
                {
                    UploadComplete();
                });

            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        public async void UploadComplete()
        {
            UploadCompletedActivity(); //Called here to Invoke UI thread  after upload
        }

        /// <summary>
        /// Builds one upload pocket per activity in objBelriniaActivityList, so that list must be loaded
        /// first. A null pocket is skipped, and a failure on one activity is alerted and the loop
        /// goes on. All pockets are then sent in one call, and only when the network is reachable.
        /// </summary>
        private void UploadCompletedActivity()
        {
            try
            {
                objBelriniaActPocket = new BelriniaActPocket();//To POST BelriniaActPocket
                objBelriniaActPocketLists = new List<BelriniaActPocket>();

                // An empty or unloaded list shows "No Completed ActivityLog to Upload", and no web
                // call is made.
                if (objBelriniaActivityList != null && objBelriniaActivityList.Count > 0)
                {
                    objBelriniaActPocket = new BelriniaActPocket();
                    objBelriniaActPocket.ObjBelriniaActivity = new BelriniaActivity();
                    objBelriniaActPocket.ListBelriniaQAAnsList = new List<BelriniaQAAns>();
                    objBelriniaActPocket.ListBelriniaQAAnsMaster = new List<BelriniaQAAnsMaster>();
                    for (int i = 0; i < objBelriniaActivityList.Count; i++) //List of BelriniaActPocket as each Activitylog has to be uploaded,
                    {
                        try
                        {
                            // Each activity's pocket is built by ID through a new BL instance; a
                            // null result is left out of the upload.
                            objUplodBelriniaActPocket = FormBelriniaActPocketObjects(objBelriniaActivityList[i].BelriniaActivityID);
                            if (objUplodBelriniaActPocket != null)
                            {
                                objBelriniaActPocketLists.Add(objUplodBelriniaActPocket);
                            }
                        }
                        catch (Exception ex)
                        {
                            ActivityLogErrorAlert(ex.Message);
                        }
                    }
                    if (objBelriniaActPocketLists != null && objBelriniaActPocketLists.Count > 0)
                    {
                        // The network check runs only after all pockets are built; when the
                        // network is unreachable the pockets are dropped and only the alert is
                        // shown.
                        if (AppGlobal.IsNetworkReachable == true)
                        {
                            // The session check and the web call are started from the main thread.
                            InvokeOnMainThread(() =>
                            {
                                CallAddorEditActivityUpload();//Upload synchronousy 
                            });
                        }
                        else
                        {
                            ActivityLogErrorAlert("Network not reachable !");
                        }
                       
                    }
                }
                else
                {
                    ActivityLogErrorAlert("No Completed ActivityLog to Upload");
                }
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Builds the upload pocket for one activity ID and also leaves it in objBelriniaActPocket.
        /// It returns null when building throws.
        /// </summary>
        private BelriniaActPocket FormBelriniaActPocketObjects(long RefID)//To form BelriniaActPocket datamodel for upload
        {
            try
            {
                objBelriniaActivityBL = new BelriniaActivityBL();
                objBelriniaActPocket = objBelriniaActivityBL.CreateBelriniaActPocketObjects(RefID);
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
                return null;
            }
            return objBelriniaActPocket;
        }

        /// <summary>
        /// The handler is attached before the session check starts, so the reply is not missed. The
        /// handler then detaches itself.
        /// </summary>
        private void CallAddorEditActivityUpload()
        {
            try
            {
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(HandleClientSessionResponseForActivityUpload);
                AppGlobal._appGlobal.IsClientSessionActive();
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        private void HandleClientSessionResponseForActivityUpload(bool IsActive, Exception objErr)
        {
            // Detaching first means each session check triggers this handler once. Removal by a
            // new delegate works because delegates with the same target and method compare equal.
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(HandleClientSessionResponseForActivityUpload);
            if (IsActive == true)
            {
                try
                {
                    // As with the session check, the completion handler is attached before the
                    // call and detaches itself on entry.
                    AppGlobal._appGlobal.objFireRemoteService_WSInt.frwsInsertDeviceActivityLogCompleted += new frwsInsertDeviceActivityLogCompletedDelegate(HandlefrwsInsertDeviceActivityLogCompleted);
                    // Sends every pocket in one request, along with AppGlobal.InstanceDBName and
                    // the user's session ID.
                    AppGlobal._appGlobal.objFireRemoteService_WSInt.InsertDeviceActivity(objBelriniaActPocketLists, AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID);
                }
                catch (Exception ex)
                {
                    ActivityLogErrorAlert(ex.Message);
                    ZENDATROLog.Error(ex);
                }
            }
            else
            {
                ActivityLogErrorAlert(objErr.Message);
                return;
            }
        }

        /// <summary>
        /// Item1 is the call's success flag, Item2 any exception, and Item3 the service's result
        /// cast to bool. If Item3 is not a bool, the cast throws and the outer catch alerts.
        /// </summary>
        private void HandlefrwsInsertDeviceActivityLogCompleted(Tuple<bool, Exception, object> args)
        {
            AppGlobal._appGlobal.objFireRemoteService_WSInt.frwsInsertDeviceActivityLogCompleted -= new frwsInsertDeviceActivityLogCompletedDelegate(HandlefrwsInsertDeviceActivityLogCompleted);

            try
            {
                // A failed upload deletes nothing: the progress is finished and the error shown.
                if (!args.Item1 || args.Item2 != null || !(bool)args.Item3)
                {
                    UploadingActivityLogFinish("");
                    ActivityLogErrorAlert(args.Item2 != null ? args.Item2.Message : " Upload failed ");
                    return;
                }
                // A successful upload runs the same step as a user delete, which removes only the
                // entry loaded for edit.
                BeginAsync(() =>
                {
                    ActivityCheck1();
                });               
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Removes all stored activity logs through a new BL instance; a failure is alerted.
        /// </summary>
        public void ResetAllActivity()
        {
            try
            {
                objBelriniaActivityBL = new BelriniaActivityBL();
                objBelriniaActivityBL.ResetActivityLog();//Deleting all activitylog after showing Upload Success Message
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the answer masters and answers held in objUplodBelriniaActPocket. After
        /// UploadCompletedActivity, that field holds the pocket of the last activity processed.
        /// Before any upload it is null, and the resulting exception ends in the outer catch.
        /// </summary>
        public void ResetQAAnswersAfterUpload()
        {
            try
            {
                objBelriniaQAAnsMasterBL = new BelriniaQAAnsMasterBL();
                objBelriniaQAAnsBL = new BelriniaQAAnsBL();

                //Delete all MasterID after Inserting
                if (objUplodBelriniaActPocket.ListBelriniaQAAnsMaster != null && objUplodBelriniaActPocket.ListBelriniaQAAnsMaster.Count > 0)
                {
                    try
                    {
                        for (int i = 0; i < objUplodBelriniaActPocket.ListBelriniaQAAnsMaster.Count; i++)
                        {
                            objBelriniaQAAnsMasterBL.Delete(objUplodBelriniaActPocket.ListBelriniaQAAnsMaster[i].AnsMasterID);
                        }
                    }
                    catch (Exception ex)
                    {
                        ActivityLogErrorAlert(ex.Message);
                    }
                }

                //Delete all AnsID after Inserting
                if (objUplodBelriniaActPocket.ListBelriniaQAAnsList != null && objUplodBelriniaActPocket.ListBelriniaQAAnsList.Count > 0)
                {
                    try
                    {
                        for (int i = 0; i < objUplodBelriniaActPocket.ListBelriniaQAAnsList.Count; i++)
                        {
                            objBelriniaQAAnsBL.Delete(objUplodBelriniaActPocket.ListBelriniaQAAnsList[i].AnsID);
                        }
                    }
                    catch (Exception ex)
                    {
                        ActivityLogErrorAlert(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        public IMvxCommand cmdResetQAAnswersOnEdit
        {
            get
            {
                return new MvxCommand(() => { ResetQAAnswersOnEdit(); });
            }
        }

        /// <summary>
        /// Creates the two QA BL instances that BelriniaAnswerMaster uses, raises loading start
        /// with an empty message, and does the deletions on a background task.
        /// </summary>
        public async void ResetQAAnswersOnEdit()
        {
            try
            {
                objBelriniaQAAnsMasterBL = new BelriniaQAAnsMasterBL();
                objBelriniaQAAnsBL = new BelriniaQAAnsBL();
                AnsMasterIDList = new List<long>();
                LoadingActivityLogStart("");

                BeginAsync(() =>
                {
                    BelriniaAnswerMaster();
                });
               
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Deletes every answer master of BelriniaActivityID and the answers under CurrentMasterID,
        /// then refreshes the QA codes, the saved state and the button. The answers are deleted by
        /// CurrentMasterID as it was before the refresh, so CheckQAFormSaved must have set it
        /// first.
        /// </summary>
        private async void BelriniaAnswerMaster()
        {
            try
            {
                AnsMasterIDList = objBelriniaQAAnsMasterBL.AnsMasterIDListsIDs(BelriniaActivityID);
                if (AnsMasterIDList != null && AnsMasterIDList.Count > 0)
                {
                    for (int i = 0; i < AnsMasterIDList.Count; i++)
                    {
                        objBelriniaQAAnsMasterBL.Delete(AnsMasterIDList[i]);
                    }
                }
                objBelriniaQAAnsBL.DeleteByAnsMasterID(CurrentMasterID);

                // Needs objBelriniaActivityBL to exist already, and reads
                // AppGlobal.SelectedRegistration for the refreshed saved state.
                objCodedList = objBelriniaActivityBL.CheckQAFormAvailable(ActivtyTypeCode);
                CurrentMasterID = objBelriniaQAAnsMasterBL.CheckIsQACompleted(AppGlobal.SelectedRegistration);
                if (CurrentMasterID > 0)
                {
                    AppGlobal.IsQASaved = true;
                }
                else
                {
                    AppGlobal.IsQASaved = false;
                }
                EnableQAFormButton();
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        #region Event Firing

        /// <summary>
        /// Each helper below raises its event on the main thread and skips it when no handler is
        /// attached. Most also write ErrorMsg first, so the handler can read the message.
        /// </summary>
        public void SavingActivityLogStart()
        {
            try
            {
                ErrorMsg = "Saving ActivityLog in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtSaveActivityLogStart != null)
                    {
                        evtSaveActivityLogStart();
                    }
                });
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        public void SavingActivityLogFinish()
        {
            try
            {
                ErrorMsg = "Saved Activity Log Successfully";
                InvokeOnMainThread(() =>
                {
                    if (evtSaveActivityLogFinish != null)
                    {
                        evtSaveActivityLogFinish();
                    }
                });
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// The message passed in becomes ErrorMsg; DoSaveActivityLog and DoQAForm use this to show
        /// progress text.
        /// </summary>
        public void LoadingActivityLogStart(string Msg)
        {
            try
            {
                ErrorMsg = Msg;
                InvokeOnMainThread(() =>
                {
                    if (evtLoadActivityLogStart != null)
                    {
                        evtLoadActivityLogStart();
                    }
                });
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Empties ErrorMsg so a finished load shows no leftover message.
        /// </summary>
        public void LoadingActivityLogFinish()
        {
            try
            {
                ErrorMsg = "";
                InvokeOnMainThread(() =>
                {
                    if (evtLoadActivityLogFinish != null)
                    {
                        evtLoadActivityLogFinish();
                    }
                });
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        public void DeleteActivityLogStart()
        {
            try
            {
                ErrorMsg = "Deleting ActivityLog in progress..";
                InvokeOnMainThread(() =>
                {
                    if (evtDeleteActivityLogStart != null)
                    {
                        evtDeleteActivityLogStart();
                    }
                });
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        public void DeleteActivityLogFinish()
        {
            try
            {
                ErrorMsg = "Deleted Activity Log Successfully";
                InvokeOnMainThread(() =>
                {
                    if (evtDeleteActivityLogFinish != null)
                    {
                        evtDeleteActivityLogFinish();
                    }
                });
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// A failure here is only logged and not reported through this method again, which avoids
        /// endless recursion.
        /// </summary>
        public void ActivityLogErrorAlert(string Message)
        {
            try
            {
                ErrorMsg = Message;
                InvokeOnMainThread(() =>
                {
                    if (evtActivityLogErrorAlert != null)
                    {
                        evtActivityLogErrorAlert();
                    }
                });
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
            }
        }

        /// <summary>
        /// Used for upload progress and also, with a blank message, by CheckQAFormAvailable.
        /// </summary>
        public void UploadingActivityLogStart(string Message)
        {
            try
            {
                ErrorMsg = Message;
                InvokeOnMainThread(() =>
                {
                    if (evtUploadActivityLogStart != null)
                    {
                        evtUploadActivityLogStart();
                    }
                });
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// HandlefrwsInsertDeviceActivityLogCompleted calls this with an empty message before
        /// showing an upload error.
        /// </summary>
        public void UploadingActivityLogFinish(string Message)
        {
            try
            {
                ErrorMsg = Message;
                InvokeOnMainThread(() =>
                {
                    if (evtUploadActivityLogFinish != null)
                    {
                        evtUploadActivityLogFinish();
                    }
                });
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Raised by DoStatusCheck when the approval setting is anything other than "0".
        /// </summary>
        private void ActivityLogStatusEnable()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtActivityStatusEnable != null)
                    {
                        evtActivityStatusEnable();
                    }
                });
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Raised by DoStatusCheck for "0" and by every DoClearActivity.
        /// </summary>
        private void ActivityLogStatusDisable()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtActivityStatusDisable != null)
                    {
                        evtActivityStatusDisable();
                    }
                });
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        private void StatusNo()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtStatusNo != null)
                    {
                        evtStatusNo();
                    }
                });
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        private void StatusYes()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtStatusYes != null)
                    {
                        evtStatusYes();
                    }
                });
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Called after objCodedList is refreshed, from CodedListQA and BelriniaAnswerMaster.
        /// </summary>
        public void EnableQAFormButton()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtEnableQAFormButton != null)
                    {
                        evtEnableQAFormButton();
                    }
                });
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// SetTasks sets AppGlobal.SelectedRegistration, AppGlobal.IsfromRegistration and
        /// QAFormViewModel.QAFormTypeID before it calls this.
        /// </summary>
        public void NavigateQAForm()
        {
            try
            {
                _navigationService.Navigate<QAFormViewModel>();
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Empties ErrorMsg before raising the hours event.
        /// </summary>
        public void HoursActivityLogFinish()
        {
            try
            {
                ErrorMsg = "";
                InvokeOnMainThread(() =>
                {
                    if (evtHoursActivityLogFinish != null)
                    {
                        evtHoursActivityLogFinish();
                    }
                });
            }
            catch (Exception ex)
            {
                ActivityLogErrorAlert(ex.Message);
            }
        }

        #endregion
    }
}
