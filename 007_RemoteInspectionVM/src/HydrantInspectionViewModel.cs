/*
 * Runs the hydrant test screen. On construction it loads the selected hydrant's header and then
 * either the saved test being edited or defaults for a new test. Save checks the bound form
 * fields, builds a HydrantTest, and writes it and its related records through the BL classes
 * inside BeginAsync. Upload saves first when needed, then checks the client session, sends the
 * completed inspection packet through the web service, clears the local hydrant data and returns
 * to the inquiry screen. Screens share state through AppGlobal statics: SelectedRegistration picks
 * the hydrant, HydrantTestID and IsEditHydrantInspection pick the test and the edit mode, and
 * CurrentAnsMaterID holds the QA answer master. Progress and errors reach the view through
 * parameterless events raised on the main thread, with the text left in ErrorMsg.
 */
using System;
using System.Collections.Generic;
using MvvmCross.ViewModels;
using RemoteInspection.WSInterface;
using RemoteInspection.BL;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Navigation;
using MvvmCross.Commands;

namespace RemoteInspection.VM
{
    /// <summary>
    /// Form values are held as bindable properties, most of them strings. Dates and times stay as
    /// text until save, when CreateHydrantTestObject parses them, so bad input only shows up at
    /// that point.
    /// </summary>
    public class HydrantInspectionViewModel : BaseViewModel
    {
        #region Private Member
        /// <summary>
        /// Resolved from the MvvmCross container in the constructor and used for every move to
        /// another screen.
        /// </summary>
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Created in the constructor and used only by the upload path, which subscribes to and
        /// unsubscribes from its completion event on this same instance.
        /// </summary>
        private FireRemoteService objFRS_WSInt;
        /// <summary>
        /// Both statics are written only by DoShowQAForm before it opens the QA form. Being static,
        /// one copy is shared by every instance and outlives this view model.
        /// </summary>
        public static ZENDATRO.Phoenix.Object.Inspection.Hydrant _TempHydrantInspection;
        public static ZENDATRO.Phoenix.Object.Inspection.HydrantTest _TempHydrantTestInspection;
        /// <summary>
        /// Replaced by the header record that FnHydrantLoad reads for
        /// AppGlobal.SelectedRegistration.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.Hydrant objHydrant;
        /// <summary>
        /// Holds the QA form lookup result in DoShowQAForm. Its HydrantID field carries the form
        /// ID.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.Hydrant objHydrant1;
        private CodedVM objCodedVM;
        /// <summary>
        /// Built by CreateHydrantTestObject and written by HydrantLoad. It is set to null whenever
        /// validation or parsing fails, and DoSaveHydrantTest only goes on when the object is not
        /// null.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.HydrantTest objHydrantTest;
        private ZENDATRO.Phoenix.Object.Inspection.BelriniaQAAnsList objBelriniaQAAnsList;
        private ZENDATRO.Phoenix.Object.Inspection.BelriniaQAAnsMaster objBelriniaQAAnsMaster;
        private RemoteInspection.BL.BelriniaQAQnsBL objBelriniaQAQnsBL;
        private RemoteInspection.BL.BelriniaQAAnsBL objBelriniaQAAnBL;
        private ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQnsList objBelriniaQAQnsWithAnsList;
        private RemoteInspection.BL.HydrantTestBL objHydrantTestBL;
        private RemoteInspection.BL.PersonnelBL objPersonnelBL;
        private RemoteInspection.BL.BelriniaQAAnsMasterBL objBelriniaQAAnsMasterBL;
        /// <summary>
        /// The events carry no arguments, so each helper that raises one first leaves its status or
        /// error text here.
        /// </summary>
        public string ErrorMsg;
        /// <summary>
        /// Set to true by InsertQAForm once any answer is non-empty. This class never sets it back
        /// to false.
        /// </summary>
        public bool IsAnswer = false;
        /// <summary>
        /// Set to true after a save and to false by DoNewInspection. DoHydrantInspectionUpload
        /// reads it to decide whether the form must be saved before uploading.
        /// </summary>
        public bool IsHydrantInspectionSaved = false;
        private InspectionPacketBL objInspectionPacketBL;
        /// <summary>
        /// Once set by DoHydrantInspectionUpload it stays true for this instance. From then on,
        /// every successful save goes straight into the upload instead of resetting the form.
        /// </summary>
        private bool IsUploadClicked = false;
        public string UploadStatus;
        /// <summary>
        /// After a save, a false value sends the user back to the inquiry screen. This class only
        /// ever sets it to false.
        /// </summary>
        public bool IsNewInspection = false;
        private string _Inspector;
        /// <summary>
        /// Month count as text, read in FnHydrantLoad and parsed with Convert.ToInt32 by
        /// CreateNextDueDate. When it is empty, no next due date can be computed.
        /// </summary>
        private string NextDueinMonth;
        #endregion
        /// <summary>
        /// Order matters here: the display fields come from AppGlobal first, then the header load
        /// starts, then the web service client is created. An exception anywhere is reported
        /// through the error event rather than thrown, so the view model is still created.
        /// </summary>
        public HydrantInspectionViewModel()
        {
            _navigationService = MvvmCross.Mvx.Resolve<IMvxNavigationService>();
            try
            {

                Inspector = AppGlobal.PFName;
                Division = AppGlobal.FireDeptName;
                InstanceDBName = AppGlobal.InstanceDBName;
                // This call hands the loading to BeginAsync and returns before the fields are
                // filled. The view learns the load is done through evtLoadHydrantHeaderFinish.
                DoLoadHydrantHeader();
                
                if (objFRS_WSInt == null)
                {
                    objFRS_WSInt = new FireRemoteService(AppGlobal.BelriniaFireRMSWebService);
                }

            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        #region Events
        //HydrantHeader
        public event BelriniaNotification evtLoadHydrantHeaderStart;
        /// <summary>
        /// Each pair of events is raised by the matching Start and Finish helper in the Methods
        /// region, which sets ErrorMsg first and raises the event on the main thread.
        /// </summary>
        public event BelriniaNotification evtLoadHydrantHeaderFinish;
        //Error
        public event BelriniaNotification evtHydrantInsError;

        //LoadHydrant
        public event BelriniaNotification evtLoadHydrantLoadStart;
        public event BelriniaNotification evtLoadHydrantLoadFinish;

        //LoadHydrantCommonValues
        public event BelriniaNotification evtLoadHydrantCommonValStart;
        public event BelriniaNotification evtLoadHydrantCommonValFinish;

        //Saving Hydrant
        public event BelriniaNotification evtDoSaveHydrantStart;
        public event BelriniaNotification evtDoSaveHydrantFinish;

        //HydrantUploading
        public event BelriniaNotification evtHydrantUploadingStart;
        public event BelriniaNotification evtHydrantUploadingFinish;

        #endregion
        #region Properties
        /// <summary>
        /// Filled from AppGlobal.PFName in the constructor. It is display text, separate from the
        /// ActivityPF fields that go into the saved test.
        /// </summary>
        public String Inspector
        {
            get { return _Inspector; }
            set
            {
                _Inspector = value;
                RaisePropertyChanged(() => Inspector);
            }
        }

        private string _InstanceDBName;
        public string InstanceDBName
        {
            get { return _InstanceDBName; }
            set
            {
                _InstanceDBName = value;
                RaisePropertyChanged(() => InstanceDBName);
            }
        }
        private string _Division;
        public String Division
        {
            get { return _Division; }
            set
            {
                _Division = value;
                RaisePropertyChanged(() => Division);
            }
        }
        private string _HydrandID;
        public string HydrandID
        {
            get { return _HydrandID; }
            set
            {
                _HydrandID = value;
                RaisePropertyChanged(() => HydrandID);
            }
        }
        private string _Model;
        public string Model
        {
            get { return _Model; }
            set
            {
                _Model = value;
                RaisePropertyChanged(() => Model);
            }
        }
        private string _NearestAddress;
        public string NearestAddress
        {
            get { return _NearestAddress; }
            set
            {
                _NearestAddress = value;
                RaisePropertyChanged(() => NearestAddress);
            }
        }
        private string _CrossStreet;
        public string CrossStreet
        {
            get { return _CrossStreet; }
            set
            {
                _CrossStreet = value;
                RaisePropertyChanged(() => CrossStreet);
            }
        }
        private string _Details;
        public string Details
        {
            get { return _Details; }
            set
            {
                _Details = value;
                RaisePropertyChanged(() => Details);
            }
        }
        private string _ActivityType;
        public string ActivityType
        {
            get { return _ActivityType; }
            set
            {
                _ActivityType = value;
                RaisePropertyChanged(() => ActivityType);
            }
        }
        private string _ActivityTypeDesc;
        public string ActivityTypeDesc
        {
            get { return _ActivityTypeDesc; }
            set
            {
                _ActivityTypeDesc = value;
                RaisePropertyChanged(() => ActivityTypeDesc);
            }
        }
        private short _IsFPB;

        /// <summary>
        /// Unlike the other properties, its setter raises no change notification. It is loaded from
        /// the saved test in DoLoadHydrant and copied into both the test object and the history
        /// object on save.
        /// </summary>
        public short IsFPB
        {
            get { return _IsFPB; }

            set { _IsFPB = value; }

        }

        private DateTime _ActivityDtm;
        /// <summary>
        /// Its setter also calls CreateNextDueDate, but that method reads the ActivityDttm string,
        /// not this DateTime.
        /// </summary>
        public DateTime ActivityDtm
        {
            get { return _ActivityDtm; }
            set
            {
                _ActivityDtm = value;
                RaisePropertyChanged(() => ActivityDtm);
                CreateNextDueDate(); //to compute the next due date
            }
        }
        private DateTime _ActivityFromDttm = DateTime.Now;
        public DateTime ActivityFromDttm
        {
            get { return _ActivityFromDttm; }
            set
            {
                _ActivityFromDttm = value;
                RaisePropertyChanged(() => ActivityFromDttm);
            }
        }

        private DateTime _ActivityToDttm;
        public DateTime ActivityToDttm
        {
            get { return _ActivityToDttm; }
            set
            {
                _ActivityToDttm = value;
                RaisePropertyChanged(() => ActivityToDttm);
            }
        }

        private string _ActivityDttm;
        /// <summary>
        /// Holds only the date of the activity. New tests use the "MM-dd-yy" format and loaded
        /// tests use "MM/dd/yyyy". Both are parsed with Convert.ToDateTime under the current
        /// culture, and each assignment recomputes NextDueDttm.
        /// </summary>
        public string ActivityDttm
        {
            get { return _ActivityDttm; }
            set
            {
                _ActivityDttm = value;
                RaisePropertyChanged(() => ActivityDttm);
                CreateNextDueDate(); //to compute the next due date
            }
        }

        private string _ActivityFrmDttm = DateTime.Now.ToString("HH:mm");
        /// <summary>
        /// Start time as "HH:mm". It defaults to the time the instance was created, and on save it
        /// is joined to ActivityDttm.
        /// </summary>
        public string ActivityFrmDttm
        {
            get { return _ActivityFrmDttm; }
            set
            {
                _ActivityFrmDttm = value;
                RaisePropertyChanged(() => ActivityFrmDttm);
            }
        }

        private string _ActivityToDtm;
        /// <summary>
        /// End time as "HH:mm". It is required on save and must not be earlier than ActivityFrmDttm
        /// on the same date.
        /// </summary>
        public string ActivityToDtm
        {
            get { return _ActivityToDtm; }
            set
            {
                _ActivityToDtm = value;
                RaisePropertyChanged(() => ActivityToDtm);
            }
        }

        private string _NextDueDttm;
        /// <summary>
        /// Written by CreateNextDueDate or loaded from a saved test. On save, an empty value
        /// becomes DateTime.MinValue and any other value is parsed with Convert.ToDateTime.
        /// </summary>
        public string NextDueDttm
        {
            get { return _NextDueDttm; }
            set
            {
                _NextDueDttm = value;
                RaisePropertyChanged(() => NextDueDttm);
            }
        }
        //Inspector
        private long _ActivityPFID;
        /// <summary>
        /// CreateHydrantTestObject treats Int64.MinValue as "no inspector" and rejects the save in
        /// that case.
        /// </summary>
        public long ActivityPFID
        {
            get { return _ActivityPFID; }
            set
            {
                _ActivityPFID = value;
                RaisePropertyChanged(() => ActivityPFID);
            }
        }
        private string _ActivityPFCode;
        public string ActivityPFCode
        {
            get { return _ActivityPFCode; }
            set
            {
                _ActivityPFCode = value;
                RaisePropertyChanged(() => ActivityPFCode);
            }
        }

        private string _ActivityPFName;
        public string ActivityPFName
        {
            get { return _ActivityPFName; }
            set
            {
                _ActivityPFName = value;
                RaisePropertyChanged(() => ActivityPFName);
            }
        }
        private string _StaticPressure;
        public string StaticPressure
        {
            get { return _StaticPressure; }
            set
            {
                _StaticPressure = value;
                RaisePropertyChanged(() => StaticPressure);
            }
        }
        private string _ResidualPressure;
        public string ResidualPressure
        {
            get { return _ResidualPressure; }
            set
            {
                _ResidualPressure = value;
                RaisePropertyChanged(() => ResidualPressure);
            }
        }
        private string _PitotPressure;
        public string PitotPressure
        {
            get { return _PitotPressure; }
            set
            {
                _PitotPressure = value;
                RaisePropertyChanged(() => PitotPressure);
            }
        }
        private string _MeasuredFlow = "0";
        /// <summary>
        /// Starts as "0" and is reset to "0" for each new inspection. On save an empty value
        /// becomes 0, and text that is not a number throws inside the try, which makes the save
        /// fail with that message.
        /// </summary>
        public string MeasuredFlow
        {
            get { return _MeasuredFlow; }
            set
            {
                _MeasuredFlow = value;
                RaisePropertyChanged(() => MeasuredFlow);
            }
        }
        private string _Color;
        public string Color
        {
            get { return _Color; }
            set
            {
                _Color = value;
                RaisePropertyChanged(() => Color);
            }
        }
        private string _ColorDesc;
        public string ColorDesc
        {
            get { return _ColorDesc; }
            set
            {
                _ColorDesc = value;
                RaisePropertyChanged(() => ColorDesc);
            }
        }
        private string _TestNotes;
        public string TestNotes
        {
            get { return _TestNotes; }
            set
            {
                _TestNotes = value;
                RaisePropertyChanged(() => TestNotes);
            }
        }

        /// <summary>
        /// The nine question texts Qn1 to Qn9 are matched by DoSaveQaForm against stored questions
        /// after upper-casing and trimming, so a change in wording can stop a question from
        /// matching.
        /// </summary>
        private string _Qn1 = "Pressure test complete?";
        public string Qn1
        {
            get { return _Qn1; }
            set
            {
                _Qn1 = value;
                RaisePropertyChanged(() => Qn1);
            }
        }
        private string _Qn2 = "Are all caps cleaned and greased?";
        public string Qn2
        {
            get { return _Qn2; }
            set
            {
                _Qn2 = value;
                RaisePropertyChanged(() => Qn2);
            }
        }
        private string _Qn3 = "Does the hydrant drain?";
        public string Qn3
        {
            get { return _Qn3; }
            set
            {
                _Qn3 = value;
                RaisePropertyChanged(() => Qn3);
            }
        }
        private string _Qn4 = "Is the condition of the paint satisfactory?";
        public string Qn4
        {
            get { return _Qn4; }
            set
            {
                _Qn4 = value;
                RaisePropertyChanged(() => Qn4);
            }
        }
        private string _Qn5 = "Does the Hydrant lock?";
        public string Qn5
        {
            get { return _Qn5; }
            set
            {
                _Qn5 = value;
                RaisePropertyChanged(() => Qn5);
            }
        }
        private string _Qn6 = "Were the weed removed?";
        public string Qn6
        {
            get { return _Qn6; }
            set
            {
                _Qn6 = value;
                RaisePropertyChanged(() => Qn6);
            }
        }
        private string _Qn7 = "Color of Body";
        public string Qn7
        {
            get { return _Qn7; }
            set
            {
                _Qn7 = value;
                RaisePropertyChanged(() => Qn7);
            }
        }
        private string _Qn8 = "Cap?";
        public string Qn8
        {
            get { return _Qn8; }
            set
            {
                _Qn8 = value;
                RaisePropertyChanged(() => Qn8);
            }
        }
        private string _Qn9 = "Comments";
        public string Qn9
        {
            get { return _Qn9; }
            set
            {
                _Qn9 = value;
                RaisePropertyChanged(() => Qn9);
            }
        }

        /// <summary>
        /// The answers An1 to An9 pair with Qn1 to Qn9 by position when DoSaveQaForm builds its
        /// question and answer lists. SetAnswer fills them by question number.
        /// </summary>
        private string _An1;
        public string An1
        {
            get { return _An1; }
            set
            {
                _An1 = value;
                RaisePropertyChanged(() => An1);
            }
        }
        private string _An2;
        public string An2
        {
            get { return _An2; }
            set
            {
                _An2 = value;
                RaisePropertyChanged(() => An2);
            }
        }
        private string _An3;
        public string An3
        {
            get { return _An3; }
            set
            {
                _An3 = value;
                RaisePropertyChanged(() => An3);
            }
        }
        private string _An4;
        public string An4
        {
            get { return _An4; }
            set
            {
                _An4 = value;
                RaisePropertyChanged(() => An4);
            }
        }
        private string _An5;
        public string An5
        {
            get { return _An5; }
            set
            {
                _An5 = value;
                RaisePropertyChanged(() => An5);
            }
        }
        private string _An6;
        public string An6
        {
            get { return _An6; }
            set
            {
                _An6 = value;
                RaisePropertyChanged(() => An6);
            }
        }
        private string _An7;
        public string An7
        {
            get { return _An7; }
            set
            {
                _An7 = value;
                RaisePropertyChanged(() => An7);
            }
        }
        private string _An8;
        public string An8
        {
            get { return _An8; }
            set
            {
                _An8 = value;
                RaisePropertyChanged(() => An8);
            }
        }
        private string _An9;
        public string An9
        {
            get { return _An9; }
            set
            {
                _An9 = value;
                RaisePropertyChanged(() => An9);
            }
        }

        private string _An10PromptID;
        public string An10PromptID
        {
            get { return _An10PromptID; }
            set
            {
                _An10PromptID = value;
                RaisePropertyChanged(() => An10PromptID);
            }
        }

        #endregion
        #region Commands
        /// <summary>
        /// Each of these getters is expression-bodied, so every read creates a new MvxCommand that
        /// wraps the same method.
        /// </summary>
        public IMvxCommand cmdLoadHydrantHeader => new MvxCommand(DoLoadHydrantHeader);
        public IMvxCommand cmdLoadHydrantCommonVal => new MvxCommand(DoLoadHydrantCommonVal);
        public IMvxCommand cmdQuitHydrant => new MvxCommand(DoQuitHydrant);
        public IMvxCommand cmdLoadHydrant => new MvxCommand(DoLoadHydrant);
        public IMvxCommand cmdSaveHydrantTestClicked => new MvxCommand(DoSaveHydrantTest);
        public IMvxCommand cmdBack => new MvxCommand(DoCancel);
        public IMvxCommand cmdDoNavigateToHydrantDetails => new MvxCommand(DoNavigateToHydrantDetails);
        public IMvxCommand cmdDoHydrantInspectionUpload => new MvxCommand(DoHydrantInspectionUpload);

        public IMvxCommand cmdDoActivityLog => new MvxCommand(DoActivityLog);
        public IMvxCommand cmdQAFormClicked => new MvxCommand(DoShowQAForm);
       

        /// <summary>
        /// The ID returned by the most recent DeviceInsert. HydrantLoad copies it into
        /// AppGlobal.HydrantTestID.
        /// </summary>
        public long HydarantTestID { get; private set; }
       
        #endregion

        #region Events Methods

        /// <summary>
        /// Resets the shared test ID, answer master ID and edit flag, just as the quit, save and
        /// upload paths do. Navigation is started without awaiting it.
        /// </summary>
        private void DoCancel()
        {
            try
            {
                AppGlobal.HydrantTestID = Int64.MinValue;
                AppGlobal.CurrentAnsMaterID = Int64.MinValue;
                AppGlobal.IsEditHydrantInspection = false;
                _navigationService.Navigate<HydrantInquiryViewModel>();

            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Creates fresh BL instances before starting the background work, because FnHydrantLoad
        /// uses objHydrantTestBL. The catch here only covers errors raised while scheduling, since
        /// FnHydrantLoad catches its own.
        /// </summary>
        public async void DoLoadHydrantHeader()
        {
            objHydrant = new ZENDATRO.Phoenix.Object.Inspection.Hydrant();
            objHydrantTestBL = new HydrantTestBL();
            objPersonnelBL = new RemoteInspection.BL.PersonnelBL();
            this.LoadHydranHeaderStart();
            try
            {
                BeginAsync(() => {
                    FnHydrantLoad();
                });
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }
       
        /// <summary>
        /// Fills the header fields for AppGlobal.SelectedRegistration, then fills the test fields
        /// from either the saved test or the defaults, depending on
        /// AppGlobal.IsEditHydrantInspection. If any step throws, the header finish event is not
        /// raised and only the error event fires.
        /// </summary>
        private async void FnHydrantLoad()
        {
            try
            {
                objHydrant = objHydrantTestBL.SelectHydrantInsHeader(AppGlobal.SelectedRegistration);
                HydrandID = objHydrant.HydrantNbr;
                Model = objHydrant.Model;
                NearestAddress = objHydrant.Location;
                CrossStreet = objHydrant.CrossStreet;
                // A non-negative Flow is shown on its own. Otherwise the text starts with a comma.
                // For example, Flow -1, MainSize 6 and OrificeType A give ",6,A".
                Details = objHydrant.Flow >= 0 ? objHydrant.Flow.ToString() : ("," + objHydrant.MainSize + "," + objHydrant.OrificeType);
                // This must be read before either branch below runs, because both set
                // ActivityDttm, and that setter computes NextDueDttm from this value.
                NextDueinMonth = objHydrantTestBL.GetNextHydrantDueDttm();
                if (AppGlobal.IsEditHydrantInspection)
                {
                    DoLoadHydrant();
                }
                else
                {
                    DoLoadHydrantCommonVal();
                }
                LoadHydrantHeaderFinish();
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Sets the shared hydrant number and location, then looks up the QA form for the logged-on
        /// jurisdiction. It opens QAFormViewModel only when the lookup returns an object whose
        /// HydrantID is not Int64.MinValue. In any other case nothing happens and no message is
        /// shown.
        /// </summary>
        private void DoShowQAForm()
        {
            try
            {
                _TempHydrantInspection = new ZENDATRO.Phoenix.Object.Inspection.Hydrant();
                _TempHydrantInspection.HydrantNbr = HydrandID;
                _TempHydrantInspection.Location = NearestAddress;
                _TempHydrantTestInspection = new ZENDATRO.Phoenix.Object.Inspection.HydrantTest();

                // This new object is replaced straight away by the lookup result on the next line.
                objHydrant1 = new ZENDATRO.Phoenix.Object.Inspection.Hydrant();
                objHydrant1 = this.objHydrantTestBL.SelectQAFormIDforHydrant(AppGlobal.objCurLogOn.iJurisID);
                if (objHydrant1 != null && objHydrant1.HydrantID != Int64.MinValue)
                {
                    QAFormViewModel.QAFormTypeID = objHydrant1.HydrantID;
                    _navigationService.Navigate<QAFormViewModel>();
                }
            }
            catch(Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Sets the defaults for a new test: the logged-on user as inspector and today's date.
        /// Setting the date also computes the next due date. Only the finish event is raised here.
        /// </summary>
        public void DoLoadHydrantCommonVal()
        {
            objHydrantTestBL = new HydrantTestBL();
            objPersonnelBL = new RemoteInspection.BL.PersonnelBL();

            try
            {
                ActivityPFID = AppGlobal.objCurLogOn.PFID;
                ZENDATRO.Phoenix.Object.Inspection.Personnel objPersonnel = objPersonnelBL.GetInspectorCodeAndName(ActivityPFID);
                ActivityPFCode = objPersonnel.PFCode;
                // Joined with a comma and no space. For example, "Ann" and "Lee" give "Ann,Lee".
                ActivityPFName = objPersonnel.FirstName + "," + objPersonnel.LastName;
                ActivityDttm = DateTime.Now.ToString("MM-dd-yy");
                LoadHydrantCommonValFinish();
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }
        /// <summary>
        /// Adds NextDueinMonth months to ActivityDttm. For example, "01-31-24" plus "1" gives
        /// "02-29-24", because AddMonths clamps the day to the end of a shorter month. An empty
        /// date does nothing. An empty month value raises the error alert on every call, and that
        /// includes the call made when a date is cleared.
        /// </summary>
        public void CreateNextDueDate()
        {
            try
            {
                if (!string.IsNullOrEmpty(NextDueinMonth))
                {
                    if (!string.IsNullOrEmpty(ActivityDttm))
                    {
                        DateTime dtNxtDttm = Convert.ToDateTime(ActivityDttm).AddMonths(Convert.ToInt32(NextDueinMonth));
                        NextDueDttm = dtNxtDttm.ToString("MM-dd-yy");
                    }
                }
                else
                {
                    HydrantInsErrorAlert("System Parameter 526 is not set, please set in RMS and try again ");
                }
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Validation runs before BeginAsync. When CreateHydrantTestObject returns null it has
        /// already reported why, and no database work is scheduled.
        /// </summary>
        public void DoSaveHydrantTest()
        {
            objHydrantTestBL = new RemoteInspection.BL.HydrantTestBL();

            try
            {

                if (CreateHydrantTestObject() != null)
                {
                    try
                    {
                        BeginAsync(() =>
                        {
                            HydrantLoad();

                        });
                    }
                    catch (Exception ex)
                    {
                        HydrantInsErrorAlert(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }

        }

        /// <summary>
        /// Writes objHydrantTest to the device database. In edit mode it first calls QuitHydrant on
        /// the stored test ID, inserts the form again, and passes the old and new IDs to the QA
        /// update calls. A new test is inserted once and the screen then switches to edit mode.
        /// Both paths end with the same history, due date and result updates, followed by either a
        /// reset or an upload.
        /// </summary>
        private async void HydrantLoad()
        {
            try {
                if (AppGlobal.IsEditHydrantInspection)
                {
                    try
                    {
                        // A failure here is reported but does not stop the insert that follows.
                        objHydrantTestBL.QuitHydrant(AppGlobal.HydrantTestID, AppGlobal.SelectedRegistration);
                    }
                    catch(Exception ex)
                    {
                        HydrantInsErrorAlert(ex.Message);

                    }
                    try
                    {
                        objBelriniaQAAnsMasterBL = new BelriniaQAAnsMasterBL();
                        objBelriniaQAAnBL = new BelriniaQAAnsBL();
                        // Its return value is not kept here; only the later UpdateRefID and
                        // UpdateBelriniaQAAnsID calls use the old ID. They must run after DeviceInsert,
                        // because the new ID only exists from that point.
                        objBelriniaQAAnsMasterBL.CheckIsQACompleted(AppGlobal.HydrantTestID);
                        HydarantTestID = objHydrantTestBL.DeviceInsert(objHydrantTest);
                        objBelriniaQAAnsMasterBL.UpdateRefID(AppGlobal.HydrantTestID, HydarantTestID, AppGlobal.objCurLogOn.iJurisID);
                        objBelriniaQAAnsMasterBL.UpdateBelriniaQAAnsID(AppGlobal.HydrantTestID, HydarantTestID, AppGlobal.objCurLogOn.iJurisID);
                        // Updated only after both Update calls, because those read the old ID from
                        // this same global.
                        AppGlobal.HydrantTestID = HydarantTestID;
                        // Only activity type code "37" creates an in-progress history row and
                        // updates the hydrant's due record. Every saved test updates the hydrant
                        // result.
                        if (objHydrantTest.ActivityType == "37")
                        {
                            long InspectionHistoryid = Int64.MinValue;
                            InspectionHistoryid = new InsHistoryBL().InsertInProgressIns(CreateHydrantHistoryObject(HydarantTestID, objHydrantTest), 0); //0 mean not follow up inspection)
                            new InsDueBL().UpdateHydrantDue(InspectionHistoryid, AppGlobal.SelectedRegistration);
                        }
                        new RemoteInspection.BL.HydrantBL().UpdateHydrantInsResult(objHydrantTest);
                        IsHydrantInspectionSaved = true;
                        if (!IsUploadClicked)
                        {
                            AppGlobal.CurrentAnsMaterID = Int64.MinValue;
                            AppGlobal.HydrantTestID = Int64.MinValue;
                            AppGlobal.IsEditHydrantInspection = false;
                            DoNewInspection();
                            SavingHydrantFinish();
                            // Without an upload, the shared state and the form are cleared here.
                            // The user returns to the inquiry screen unless IsNewInspection has
                            // been set to true from outside this class.
                            if (!IsNewInspection)
                            {
                                await _navigationService.Navigate<HydrantInquiryViewModel>();
                            }

                        }
                        else
                        {
                            // The save finish event is raised before the upload begins, so the
                            // view receives the save and upload notifications in that order.
                            SavingHydrantFinish();
                            CallHydrantInspectionUpload();
                        }
                    }
                    catch(Exception ex)
                    {
                        HydrantInsErrorAlert(ex.Message);

                    }

                }
                else
                {
                    // After this first insert, IsEditHydrantInspection becomes true, so pressing
                    // Save again takes the edit path with the stored ID instead of inserting a
                    // second test. The form keeps its values.
                    HydarantTestID = objHydrantTestBL.DeviceInsert(objHydrantTest);
                    AppGlobal.HydrantTestID = HydarantTestID;
                    if (objHydrantTest.ActivityType == "37")
                    {
                        long InspectionHistoryid = Int64.MinValue;
                        InspectionHistoryid = new InsHistoryBL().InsertInProgressIns(CreateHydrantHistoryObject(HydarantTestID, objHydrantTest), 0); //0 mean not follow up inspection)
                        new InsDueBL().UpdateHydrantDue(InspectionHistoryid, AppGlobal.SelectedRegistration);
                    }
                    new RemoteInspection.BL.HydrantBL().UpdateHydrantInsResult(objHydrantTest);
                    IsHydrantInspectionSaved = true;
                    AppGlobal.IsHydrantTestSaved = true;
                    if (!IsUploadClicked)
                    {
                        AppGlobal.IsEditHydrantInspection = true;
                        SavingHydrantFinish();

                    }
                    else
                    {
                        SavingHydrantFinish();
                        CallHydrantInspectionUpload();
                    }
                }

                // Reached after either path, so AppGlobal.CurrentHydrantTest holds the object just
                // built from the form.
                AppGlobal.CurrentHydrantTest = objHydrantTest;
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }

        }

        /// <summary>
        /// Builds the inspection history row from the saved test. Location and IsFPB come from the
        /// current view model properties, and RefID is set to the new test ID.
        /// </summary>
        private ZENDATRO.Phoenix.Object.Inspection.InsHistory CreateHydrantHistoryObject(long HydarantTestID, ZENDATRO.Phoenix.Object.Inspection.HydrantTest objHydrantTest)
        {
            ZENDATRO.Phoenix.Object.Inspection.InsHistory objInsHistory = new ZENDATRO.Phoenix.Object.Inspection.InsHistory();
            objInsHistory.JurisID = objHydrantTest.JurisID;
            objInsHistory.InsPFID = objHydrantTest.ActivityPFID;
            objInsHistory.CreatedPFID = objHydrantTest.CreatedPFID;
            objInsHistory.CreatedDttm = objHydrantTest.CreatedDttm;
            objInsHistory.InsBeginDttm = objHydrantTest.ActivityFromDttm;
            objInsHistory.InsEndDttm = objHydrantTest.ActivityToDttm;
            objInsHistory.IsNoViolation = 1; // For Hydrant this is always true
            objInsHistory.IsLatest = 1;
            objInsHistory.Location = NearestAddress;
            objInsHistory.IsFPB = IsFPB;
            objInsHistory.InsType = "8"; //refer insObjectType code table in instance for Hydrant its always 8
            objInsHistory.NoticeToID = objHydrantTest.ActivityPFID;
            objInsHistory.RefID = HydarantTestID;
            objInsHistory.IsDeviceDB = 1;

            return objInsHistory;
        }

        /// <summary>
        /// Returns the built test, or null after raising one alert. The required fields are
        /// ActivityType, ActivityPFID other than Int64.MinValue, the date, the start time and the
        /// end time. For example, "03-15-24" with start "09:30" and end "09:15" is rejected, while
        /// equal times are accepted.
        /// </summary>
        private ZENDATRO.Phoenix.Object.Inspection.HydrantTest CreateHydrantTestObject()
        {
            bool CreateObj;
            DateTime ActivityFrmDt;
            DateTime ActivityTillDt;
            try
            {
                CreateObj = false;
                ActivityFrmDt = DateTime.MinValue;
                ActivityTillDt = DateTime.MinValue;
                if (!string.IsNullOrEmpty(ActivityType) && ActivityPFID != Int64.MinValue && !string.IsNullOrEmpty(ActivityDttm)
                    && !string.IsNullOrEmpty(ActivityFrmDttm) && !string.IsNullOrEmpty(ActivityToDtm))
                {
                    // Both times use the single ActivityDttm date, so a test cannot cross
                    // midnight. An end time earlier in the day than the start is always rejected.
                    ActivityFrmDt = Convert.ToDateTime(ActivityDttm + " " + ActivityFrmDttm);
                    ActivityTillDt = Convert.ToDateTime(ActivityDttm + " " + ActivityToDtm);

                    if (ActivityTillDt >= ActivityFrmDt)
                    {
                        CreateObj = true;
                    }
                    else
                    {
                        CreateObj = false;
                        HydrantInsErrorAlert("Test Activity To Date and Time should be greater than From Date and Time");
                        objHydrantTest = null;
                        return null;
                    }
                }
                if (CreateObj)
                {
                    objHydrantTest = new ZENDATRO.Phoenix.Object.Inspection.HydrantTest();
                    objHydrantTest.JurisID = AppGlobal.objCurLogOn.iJurisID;
                    objHydrantTest.HydrantID = AppGlobal.SelectedRegistration;
                    objHydrantTest.ActivityType = ActivityType;
                    objHydrantTest.ActivityFromDttm = ActivityFrmDt;
                    objHydrantTest.ActivityToDttm = ActivityTillDt;
                    objHydrantTest.NextDueDttm = !string.IsNullOrEmpty(NextDueDttm) ? Convert.ToDateTime(NextDueDttm) : DateTime.MinValue;
                    if (ActivityPFID != Int64.MinValue) { objHydrantTest.ActivityPFID = ActivityPFID; }
                    objHydrantTest.StaticPres = StaticPressure;
                    objHydrantTest.ResidPres = ResidualPressure;
                    objHydrantTest.PitotPres = PitotPressure;
                    objHydrantTest.MeasureFlow = !string.IsNullOrEmpty(MeasuredFlow) ? Convert.ToDecimal(MeasuredFlow) : 0;
                    objHydrantTest.Color = Color;
                    objHydrantTest.TestNotes = TestNotes;
                    objHydrantTest.IsDeviceDB = 1;
                    //IsFPB will get From fn: LoadHydrant
                    objHydrantTest.IsFPB = IsFPB;

                }
                else
                {
                    // Every failed required-field check also clears IsNewInspection.
                    IsNewInspection = false;
                    HydrantInsErrorAlert("Required entry missing!");
                    objHydrantTest = null;
                    return null;
                }
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
                objHydrantTest = null;
                return null;
            }

            return objHydrantTest;
        }

        /// <summary>
        /// Loads the test stored under AppGlobal.HydrantTestID into the form. Dates become
        /// "MM/dd/yyyy" and times become "HH:mm". A value flagged as null becomes an empty string.
        /// </summary>
        public void DoLoadHydrant()
        {
            try
            {
                objHydrantTestBL = new RemoteInspection.BL.HydrantTestBL();
                objPersonnelBL = new RemoteInspection.BL.PersonnelBL();
                BelriniaQAAnsMasterBL objQAAnsMasterBL = new BelriniaQAAnsMasterBL();
                objBelriniaQAQnsBL = new BelriniaQAQnsBL();

                // This local variable hides the field of the same name, so loading leaves the
                // field untouched until the next save builds a new one.
                ZENDATRO.Phoenix.Object.Inspection.HydrantTest objHydrantTest = objHydrantTestBL.DeviceSelect(AppGlobal.HydrantTestID);
                ActivityType = objHydrantTest.ActivityType;
                ActivityTypeDesc = objHydrantTest.ActivityTypeDesc;
                ActivityDttm = objHydrantTest.ActivityFromDttmIsNull ? "" : objHydrantTest.ActivityFromDttm.ToString("MM/dd/yyyy");
                ActivityFrmDttm = objHydrantTest.ActivityFromDttmIsNull ? "" : objHydrantTest.ActivityFromDttm.ToString("HH:mm");
                ActivityToDtm = objHydrantTest.ActivityToDttmIsNull ? "" : objHydrantTest.ActivityToDttm.ToString("HH:mm");
                // Set after ActivityDttm, whose setter has already computed a due date. This line
                // replaces that computed value with the stored one.
                NextDueDttm = objHydrantTest.NextDueDttmIsNull ? "" : objHydrantTest.NextDueDttm.ToString("MM/dd/yyyy");
                ActivityPFID = objHydrantTest.ActivityPFID;

                ZENDATRO.Phoenix.Object.Inspection.Personnel personnel = objPersonnelBL.GetInspectorCodeAndName(ActivityPFID);
                ActivityPFCode = personnel.PFCode;
                ActivityPFName = personnel.FirstName + "," + personnel.LastName;

                StaticPressure = objHydrantTest.StaticPres;
                ResidualPressure = objHydrantTest.ResidPres;
                PitotPressure = objHydrantTest.PitotPres;
                MeasuredFlow = Convert.ToString(objHydrantTest.MeasureFlow);
                Color = objHydrantTest.Color;
                ColorDesc = objHydrantTest.ColorDesc;
                TestNotes = objHydrantTest.TestNotes;
                IsFPB = objHydrantTest.IsFPB;

                // A value above zero means QA answers already exist for this test.
                // AppGlobal.IsQASaved is set to match.
                AppGlobal.CurrentAnsMaterID = objQAAnsMasterBL.CheckIsQACompleted(AppGlobal.HydrantTestID);
                if (AppGlobal.CurrentAnsMaterID > 0)
                {
                    AppGlobal.IsQASaved = true;
                }
                else
                {
                    AppGlobal.IsQASaved = false;
                }
                LoadHydranLoadFinish();

            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Numbers 1 to 9 set An1 to An9. Any other number changes nothing.
        /// </summary>
        private void SetAnswer(int QuestionNo, string Ans)
        {
            switch (QuestionNo)
            {
                case 1:
                    {
                        An1 = Ans;
                        break;
                    }
                case 2:
                    {
                        An2 = Ans;
                        break;
                    }
                case 3:
                    {
                        An3 = Ans;
                        break;
                    }
                case 4:
                    {
                        An4 = Ans;
                        break;
                    }
                case 5:
                    {
                        An5 = Ans;
                        break;
                    }
                case 6:
                    {
                        An6 = Ans;
                        break;
                    }
                case 7:
                    {
                        An7 = Ans;
                        break;
                    }
                case 8:
                    {
                        An8 = Ans;
                        break;
                    }
                case 9:
                    {
                        An9 = Ans;
                        break;
                    }

            }
        }
        /// <summary>
        /// Returns the coded list for the logged-on jurisdiction, or null after an alert. The
        /// finally block clears objCodedVM, so that field only holds an instance during a call. The
        /// two methods below work the same way with other list codes.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.CodedList LoadActivityType()
        {
            objCodedVM = new CodedVM();
            try
            {
                return objCodedVM.GetCodeList("HYDRANTACTIVITYTYPE", AppGlobal.objCurLogOn.iJurisID);
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
                return null;
            }
            finally
            {
                objCodedVM = null;
            }
        }
        public ZENDATRO.Phoenix.Object.Inspection.CodedList LoadInspectorCodedList()
        {
            objCodedVM = new CodedVM();
            try
            {
                return objCodedVM.GetCodeList("110", AppGlobal.objCurLogOn.iJurisID);
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
                return null;
            }
            finally
            {
                objCodedVM = null;
            }
        }
        public ZENDATRO.Phoenix.Object.Inspection.CodedList LoadPaintColorCoded()
        {
            objCodedVM = new CodedVM();
            try
            {
                return objCodedVM.GetCodeList("3077", AppGlobal.objCurLogOn.iJurisID);
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
                return null;
            }
            finally
            {
                objCodedVM = null;
            }
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, and turns
        /// null into an empty string. For example, "it's" becomes "it''s".
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds a quoted, comma-separated list of the nine question texts for SelectByQn, such as
        /// "'Pressure test complete?','Are all caps cleaned and greased?',...". It stores the
        /// question and answer lists on AppGlobal, builds the master and answer objects, and then
        /// calls InsertQAForm whether or not any questions were found.
        /// </summary>
        private void DoSaveQaForm(long HydarantTestID)
        {
            try
            {
                string strIn = "'" + EscapeSqlLiteral(Qn1) + "','" + EscapeSqlLiteral(Qn2) + "','" + EscapeSqlLiteral(Qn3) + "','" + EscapeSqlLiteral(Qn4) + "','" + EscapeSqlLiteral(Qn5) + "','" + EscapeSqlLiteral(Qn6) + "','" + EscapeSqlLiteral(Qn7) + "','" +
                    EscapeSqlLiteral(Qn8) + "','" + EscapeSqlLiteral(Qn9) + "'";
                List<string> ListQn = new List<string>();
                ListQn.Add(Qn1);
                ListQn.Add(Qn2);
                ListQn.Add(Qn3);
                ListQn.Add(Qn4);
                ListQn.Add(Qn5);
                ListQn.Add(Qn6);
                ListQn.Add(Qn7);
                ListQn.Add(Qn8);
                ListQn.Add(Qn9);
                AppGlobal.QuestionList = ListQn;
                List<string> ListAns = new List<string>();
                ListAns.Add(An1);
                ListAns.Add(An2);
                ListAns.Add(An3);
                ListAns.Add(An4);
                ListAns.Add(An5);
                ListAns.Add(An6);
                ListAns.Add(An7);
                ListAns.Add(An8);
                ListAns.Add(An9);
                AppGlobal.AnswerList = ListAns;
                objBelriniaQAQnsBL = new BelriniaQAQnsBL();
                objBelriniaQAAnsList = new ZENDATRO.Phoenix.Object.Inspection.BelriniaQAAnsList();
                try
                {
                    ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQnsList objBelriniaQAQnsList = objBelriniaQAQnsBL.SelectByQn(strIn);
                    if (objBelriniaQAQnsList != null && objBelriniaQAQnsList.Count > 0)
                    {
                        // The master takes its QAFormID from the first returned row and links to
                        // the given test ID.
                        CreateMasterObject(objBelriniaQAQnsList[0].QAFormID, HydarantTestID);

                        for (int r = 0; r < AppGlobal.QuestionList.Count; r++)
                        {
                            for (int q = 0; q < objBelriniaQAQnsList.Count; q++)
                            {
                                // Every returned row that matches the question is checked. If the
                                // answer equals the row's ChoicePrompt, that choice is recorded.
                                // If it does not and AnsType is above 2, the typed answer is
                                // recorded instead. Otherwise that row adds nothing.
                                if (AppGlobal.QuestionList[r].ToUpper().Trim().Equals(objBelriniaQAQnsList[q].Qn.ToUpper().Trim()))
                                {
                                    if (AppGlobal.AnswerList[r] == objBelriniaQAQnsList[q].ChoicePrompt)
                                    {
                                        CreateAnsObject(objBelriniaQAQnsList[q]);
                                    }
                                    else if (objBelriniaQAQnsList[q].AnsType > 2)
                                    {
                                        // Overwrites ChoicePrompt on the returned row so that
                                        // CreateAnsObject stores the typed text as Txt.
                                        objBelriniaQAQnsList[q].ChoicePrompt = AppGlobal.AnswerList[r];
                                        CreateAnsObject(objBelriniaQAQnsList[q]);
                                    }
                                }
                            }
                        }

                    }
                    InsertQAForm();
                }
                catch (Exception ex)
                {
                    HydrantInsErrorAlert(ex.Message);

                }
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Replaces objBelriniaQAAnsMaster, which InsertQAForm later passes to InsertDeviceQA. The
        /// logged-on user is set as both officer and creator.
        /// </summary>
        public void CreateMasterObject(long QaFomID, long HydrantTestID)
        {
            objBelriniaQAAnsMaster = new ZENDATRO.Phoenix.Object.Inspection.BelriniaQAAnsMaster();
            try
            {
                objBelriniaQAAnsMaster.JurisID = AppGlobal.objCurLogOn.iJurisID;
                objBelriniaQAAnsMaster.QAFormID = QaFomID;
                objBelriniaQAAnsMaster.RefID = HydrantTestID;
                objBelriniaQAAnsMaster.OffPFID = AppGlobal.objCurLogOn.PFID;
                objBelriniaQAAnsMaster.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                objBelriniaQAAnsMaster.RepositoryID = 2142;
                objBelriniaQAAnsMaster.isDeviceDB = 1;
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);

            }
        }

        /// <summary>
        /// Appends the new answer to objBelriniaQAAnsList. A null argument still appends an answer
        /// that has only default values.
        /// </summary>
        public void CreateAnsObject(ZENDATRO.Phoenix.Object.Inspection.BelriniaQAQns objBelriniaQAQns)
        {
            ZENDATRO.Phoenix.Object.Inspection.BelriniaQAAns objBelriniaQAAns = new ZENDATRO.Phoenix.Object.Inspection.BelriniaQAAns();
            try
            {
                if (objBelriniaQAQns != null)
                {
                    objBelriniaQAAns.QnID = objBelriniaQAQns.QnID;
                    objBelriniaQAAns.QnPromptID = objBelriniaQAQns.QnPromptID;
                    objBelriniaQAAns.Txt = objBelriniaQAQns.ChoicePrompt;
                    objBelriniaQAAns.JurisID = AppGlobal.objCurLogOn.iJurisID;
                    objBelriniaQAAns.CreatedPFID = AppGlobal.objCurLogOn.PFID;
                    objBelriniaQAAns.isDeviceDB = 1;
                }
                objBelriniaQAAnsList.Add(objBelriniaQAAns);
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Inserts the QA answers only when at least one answer in AppGlobal.AnswerList is
        /// non-empty. It then ends the same way as HydrantLoad: it either resets the form and
        /// navigates, or starts the upload.
        /// </summary>
        public void InsertQAForm()
        {
            try
            {
                BelriniaQAAnsBL objQAAnsBL = new BelriniaQAAnsBL();
                if (AppGlobal.AnswerList != null && AppGlobal.AnswerList.Count > 0)
                {
                    for (int i = 0; i < AppGlobal.AnswerList.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(AppGlobal.AnswerList[i]))
                        {
                            IsAnswer = true;
                            break;
                        }
                    }
                }
                if (IsAnswer)
                {
                    objQAAnsBL.InsertDeviceQA(objBelriniaQAAnsList, objBelriniaQAAnsMaster, AppGlobal.CurrentAnsMaterID);
                }

                IsHydrantInspectionSaved = true;
                if (!IsUploadClicked)
                {
                    AppGlobal.CurrentAnsMaterID = Int64.MinValue;
                    AppGlobal.HydrantTestID = Int64.MinValue;
                    AppGlobal.IsEditHydrantInspection = false;
                    DoNewInspection();
                    SavingHydrantFinish();

                    if (!IsNewInspection)
                    {
                        _navigationService.Navigate<HydrantInquiryViewModel>();
                    }
                    
                }
                else
                {
                    SavingHydrantFinish();
                    CallHydrantInspectionUpload();
                }
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Schedules HydrantInq through BeginAsync. The catch here only sees errors raised while
        /// scheduling.
        /// </summary>
        private void DoQuitHydrant()
        {
            objHydrantTestBL = new RemoteInspection.BL.HydrantTestBL();

            try
            {
                BeginAsync(() =>
                {
                    HydrantInq();

                });
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }

        }

        /// <summary>
        /// If QuitHydrant throws, the shared state is not reset, navigation does not happen, and
        /// only the error alert is shown.
        /// </summary>
        private async void HydrantInq()
        {
            try
            {
                objHydrantTestBL.QuitHydrant(AppGlobal.HydrantTestID, AppGlobal.SelectedRegistration);
                AppGlobal.HydrantTestID = Int64.MinValue;
                AppGlobal.CurrentAnsMaterID = Int64.MinValue;
                AppGlobal.IsEditHydrantInspection = false;
                await _navigationService.Navigate<HydrantInquiryViewModel>();
            }
            catch (Exception ex)
            {

                HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Returns the form fields to their starting values, with the start time set to now and the
        /// flow set to "0". The header fields and the inspector fields keep their values. Clearing
        /// ActivityDttm also runs CreateNextDueDate.
        /// </summary>
        private void DoNewInspection()
        {
            try
            {
                IsHydrantInspectionSaved = false;
                ActivityType = "";
                ActivityType = "";
                ActivityTypeDesc = "";
                ActivityDttm = "";
                ActivityFrmDttm = DateTime.Now.ToString("HH:mm");
                ActivityToDtm = "";
                NextDueDttm = "";
                StaticPressure = "";
                ResidualPressure = "";
                PitotPressure = "";
                MeasuredFlow = "0";
                Color = "";
                ColorDesc = "";
                An1 = "";
                An2 = "";
                An3 = "";
                An4 = "";
                An5 = "";
                An6 = "";
                An8 = "";
                An9 = "";
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Leaves inspection edit mode and marks the hydrant for editing before opening the details
        /// screen. Any exception is ignored without a message.
        /// </summary>
        private void DoNavigateToHydrantDetails()
        {
            try
            {
                AppGlobal.IsEditHydrantInspection = false;
                AppGlobal.IsEditHydrant = true;
                _navigationService.Navigate<HydrantDetailsViewModel>();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Upload saves first when the current form has not been saved, or when it edits a saved
        /// test whose fields may have changed since. HydrantLoad then sees
        /// IsUploadClicked and starts the upload itself, so it does not need to be called here.
        /// </summary>
        private void DoHydrantInspectionUpload()
        {
            try
            {
                // Set before saving, so that HydrantLoad or InsertQAForm can see it and start the
                // upload once the save finishes.
                IsUploadClicked = true;
                if (!IsHydrantInspectionSaved || AppGlobal.IsEditHydrantInspection)
                {
                    DoSaveHydrantTest();
                }
                else
                {
                    CallHydrantInspectionUpload();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The upload runs in two asynchronous steps. The handler is subscribed before the session
        /// check is requested so that the response cannot arrive unhandled, and
        /// HandleClientSessionResponseForHydrantInspectionUpload carries on from there.
        /// </summary>
        private void CallHydrantInspectionUpload()
        {
            try
            {
                UploadStatus = "Uploading Hydrant inspection...";
                UploadingHydrantStart();
                AppGlobal._appGlobal.evtIsSessionActiveDelegate += new IsSessionActiveDelegate(this.HandleClientSessionResponseForHydrantInspectionUpload);
                AppGlobal._appGlobal.IsClientSessionActive();

            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);

            }
        }

        private void HandleClientSessionResponseForHydrantInspectionUpload(bool IsActive, Exception objErr)
        {
            // Unsubscribing a new delegate instance works because C# delegates with the same
            // target and method compare equal. This keeps the handler to one call per request.
            AppGlobal._appGlobal.evtIsSessionActiveDelegate -= new IsSessionActiveDelegate(this.HandleClientSessionResponseForHydrantInspectionUpload);

            if (IsActive)
            {
                try
                {
                    objFRS_WSInt.frwsHydrantInspectionUploadCompleted += new frwsHydrantInspectionUploadCompletedDelegate(this.HandlefrwsHydrantInspectionUploadCompleted);
                    // The packet is the completed inspection for SelectedRegistration.
                    // GetHydrantPacket returns null instead of throwing when it fails.
                    objFRS_WSInt.UploadHydrantInspection(GetHydrantPacket(AppGlobal.SelectedRegistration), AppGlobal.InstanceDBName, AppGlobal.objCurLogOn.sSessionID);

                }
                catch (Exception ex)
                {
                    HydrantInsErrorAlert(ex.Message);
                }

            }
            else
            {
                HydrantInsErrorAlert(objErr.Message);
            }
        }

        /// <summary>
        /// Item1 is the success flag, Item2 the error and Item3 the result, which is cast to
        /// InsResultPacket. If the cast fails, the catch reports it. Only a successful call with a
        /// non-null result goes on to reset the local data.
        /// </summary>
        private void HandlefrwsHydrantInspectionUploadCompleted(Tuple<bool, Exception, Object> args)
        {
            try
            {
                objFRS_WSInt.frwsHydrantInspectionUploadCompleted -= new frwsHydrantInspectionUploadCompletedDelegate(this.HandlefrwsHydrantInspectionUploadCompleted);
                if (!args.Item1 || args.Item2 != null)
                {
                    UploadingHydrantFinish();
                    HydrantInsErrorAlert(args.Item2.Message);
                }
                else
                {
                    if ((InsResultPacket)args.Item3 != null)
                    {
                        BeginAsync(() =>
                        {
                            ResetUploadHydrant();

                        });
                    }
                    else
                    {
                        UploadingHydrantFinish();
                        HydrantInsErrorAlert(" Error uploading Hydrant inspection");
                    }
                }

            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Clears the uploaded hydrant's local data. A failure there is reported, but the shared
        /// state is still reset and navigation still happens. The success message goes through the
        /// error alert, which is the only channel this class has for text.
        /// </summary>
        private async void ResetUploadHydrant()
        {
            try
            {
                try
                {
                    ResetHydrantData(AppGlobal.SelectedRegistration);
                }
                catch (Exception ex)
                {
                    HydrantInsErrorAlert(ex.Message);
                }
                AppGlobal.CurrentAnsMaterID = Int64.MinValue;
                AppGlobal.HydrantTestID = Int64.MinValue;
                AppGlobal.IsEditHydrantInspection = false;

                UploadingHydrantFinish();
                HydrantInsErrorAlert("All data uploaded to server");
                await _navigationService.Navigate<HydrantInquiryViewModel>();
            }

            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        public void DoActivityLog()
        {
            try
            {
                _navigationService.Navigate<ActivityLogViewModel>();
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }

        }
        /// <summary>
        /// Any failure is swallowed and null is returned without an alert.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InspectionPacket GetHydrantPacket(long RefID)
        {
            try
            {
                objInspectionPacketBL = new InspectionPacketBL();
                return objInspectionPacketBL.GetCompletedHydrantInspectionByRefID(RefID);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Errors are reported through the error alert. They do not reach the caller.
        /// </summary>
        private void ResetHydrantData(long RefID)
        {
            try
            {
                objInspectionPacketBL = new InspectionPacketBL();
                objInspectionPacketBL.ResetHydrantData(RefID);
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Each helper in this region follows one pattern: store the text in ErrorMsg, then raise
        /// the event on the main thread. The null check runs inside the dispatched call, so it sees
        /// the subscribers present at that moment.
        /// </summary>
        public void SavingHydrantStart()
        {
            try
            {
                ErrorMsg = "Save Hydrant Inspection Inprogress...";
                InvokeOnMainThread(() =>
                {
                    if (evtDoSaveHydrantStart != null)
                    {
                        evtDoSaveHydrantStart();
                    }
                });
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }
        public void SavingHydrantFinish()
        {
            try
            {
                ErrorMsg = "Saving Hydrant Inspection Completed";
                InvokeOnMainThread(() =>
                {
                    if (evtDoSaveHydrantFinish != null)
                    {
                        evtDoSaveHydrantFinish();
                    }
                });
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }
        public void UploadingHydrantStart()
        {
            try
            {
                ErrorMsg = "Uploading Hydrant inspection...";
                InvokeOnMainThread(() =>
                {
                    if (evtHydrantUploadingStart != null)
                    {
                        evtHydrantUploadingStart();
                    }
                });
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }
        public void UploadingHydrantFinish()
        {
            try
            {
                ErrorMsg = "Uploading Hydrant inspection...";
                InvokeOnMainThread(() =>
                {
                    if (evtHydrantUploadingFinish != null)
                    {
                        evtHydrantUploadingFinish();
                    }
                });
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        public void LoadHydrantCommonValStart()
        {
            try
            {
                ErrorMsg = "Loading hydrant in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtLoadHydrantCommonValStart != null)
                    {
                        evtLoadHydrantCommonValStart();
                    }
                });
            }
            catch (Exception ex)
            {

                HydrantInsErrorAlert(ex.Message);
            }
        }

        /// <summary>
        /// Leaves ErrorMsg unchanged, unlike the Start helpers.
        /// </summary>
        public void LoadHydrantCommonValFinish()
        {
            try
            {

                InvokeOnMainThread(() =>
                {
                    if (evtLoadHydrantCommonValFinish != null)
                    {
                        evtLoadHydrantCommonValFinish();
                    }
                });
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }

        public void LoadHydranLoadStart()
        {
            try
            {
                ErrorMsg = "Loading hydrant inspection is in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtLoadHydrantLoadStart != null)
                    {
                        evtLoadHydrantLoadStart();
                    }
                });
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }
        public void LoadHydranLoadFinish()
        {
            try
            {
                // Clears ErrorMsg, so the text set by the load start does not remain once the load
                // finishes.
                ErrorMsg = "";
                InvokeOnMainThread(() =>
                {
                    if (evtLoadHydrantLoadFinish != null)
                    {
                        evtLoadHydrantLoadFinish();
                    }
                });
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }
        public void LoadHydranHeaderStart()
        {
            try
            {
                ErrorMsg = "Loading hydrant inspection is in progress...";
                InvokeOnMainThread(() =>
                {
                    if (evtLoadHydrantHeaderStart != null)
                    {
                        evtLoadHydrantHeaderStart();
                    }
                });
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }
        public void LoadHydrantHeaderFinish()
        {
            try
            {
                InvokeOnMainThread(() =>
                {
                    if (evtLoadHydrantHeaderFinish != null)
                    {
                        evtLoadHydrantHeaderFinish();
                    }
                });
            }
            catch (Exception ex)
            {
                HydrantInsErrorAlert(ex.Message);
            }
        }  

        /// <summary>
        /// Used for both errors and status messages. The text is stored in ErrorMsg, logged through
        /// Debug, and signalled by evtHydrantInsError. A failure while doing this is logged and
        /// never rethrown, so the catch blocks that call this method do not throw from it.
        /// </summary>
        public void HydrantInsErrorAlert(String Message)
        {
            try
            {
                ErrorMsg = Message;
                Debug(Message);
                InvokeOnMainThread(() =>
                {
                    if (evtHydrantInsError != null)
                    {
                        evtHydrantInsError();
                    }
                });
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
            }
        }

        /// <summary>
        /// Writes the text to the device log under the "HydrantInspection" category. Any logging
        /// error is itself logged as an error.
        /// </summary>
        public void Debug(String Info)
        {
            try
            {
                Belrinia.Global.Device.State.ZENDATROLog.Debug("HydrantInspection", Info);
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Error(ex);
            }
        }
        #endregion
    }
}
