/*
 * Runs the app's view models through their commands over a fresh device database per test, with
 * Navigation recording which view model each command asked to show. SignedInWithRegistration seeds
 * registration 10 with dues 20 and 21, signs in and picks it; SelectDues then loads Select
 * Inspections and puts the chosen dues in AppGlobal.CurrentDueList, so the two run in that order
 * before an inspection starts. Work that ends on another thread is awaited with SpinWait.SpinUntil
 * on an event flag or property. Web tests point the settings at a local HttpServer loaded from
 * seed.xml, or at a port with nothing listening, and swap SynchronizationContext to control where
 * replies run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Belrinia.Global.Device.DAL;
using InspectionServer;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using RemoteInspection.BL;
using RemoteInspection.DB;
using RemoteInspection.VM;
using ZENDATRO.Phoenix.Object.CAD;
using ZENDATRO.Phoenix.Object.Inspection;
using Xunit;

namespace RemoteInspection.Tests.VM
{
    /// <summary>
    /// The view models (007) as their screens use them: properties set, a command run, the alert
    /// text and the navigation read back, over the real BL/DB on a database from TestDB.Create().
    /// </summary>
    // Where the view models asked to go; starting the activity is the device host's part. The view model tests share it.
    class Navigation : IMvxNavigationService
    {
        /// <summary>
        /// Each Navigate call appends its view model type in call order; tests clear the list
        /// between steps so index 0 is the next screen asked for.
        /// </summary>
        public readonly List<Type> Shown = new List<Type>();

        /// <summary>
        /// Returns a completed task, so a view model awaiting navigation carries on at once and
        /// nothing is presented.
        /// </summary>
        public Task Navigate<TViewModel>(object presentationBundle = null) where TViewModel : MvxViewModel
        {
            Shown.Add(typeof(TViewModel));
            return Task.CompletedTask;
        }
    }

    [Collection("In process")]
    public class ViewModelTests
    {
        readonly Navigation navigation = new Navigation();

        /// <summary>
        /// xUnit builds the class per test, so every test has its own database file and its own
        /// Navigation registered as the service.
        /// </summary>
        public ViewModelTests()
        {
            TestDB.Create();
            Mvx.RegisterSingleton<IMvxNavigationService>(navigation);
            AppGlobal.GetInstance();
        }

        // What the download leaves on the device and the login sets (registration 10 with dues 20
        // and 21), then the registration picked on the View Inspections screen.
        static void SignedInWithRegistration()
        {
            DALUtil dal = new DALUtil();
            // Seeds the counter row that GetCounterID reads and advances when new ids are made.
            dal.Execute("INSERT INTO BigCounter (CounterID) VALUES (1)");
            new InsMasterDB().Insert(ref dal, new InsMaster { RegID = 10, JurisID = 1001, RegNo = 500, BusinessName = "Corner Cafe", Location = "1 Main St" });
            foreach (InsDue due in new[] {
                new InsDue { InsDueID = 20, RegID = 10, JurisID = 1001, InsType = "1", RefID = 10, IsInspected = 0, InsDueDttm = DateTime.Today, AssignedPFID = 501 },
                new InsDue { InsDueID = 21, RegID = 10, JurisID = 1001, InsType = "2", RefID = 10, IsInspected = 0, InsDueDttm = DateTime.Today, AssignedPFID = 501 } })
            {
                new InsDueDB().Insert(ref dal, due);
                new InsDueDB().InsertInsDueTemp(ref dal, due);
            }
            AppGlobal.objCurLogOn = new LogOnResponse { PFID = 501, iJurisID = 1001, sSessionID = "S1" };
            AppGlobal.DBVersion = true;
            // Due building inspections, not hydrant ones, so the screens below take the building
            // path.
            AppGlobal.IsDueInspection = true;
            AppGlobal.IsHydrantInspection = false;
            ViewInspectionsViewModel view = new ViewInspectionsViewModel();
            AppGlobal.SelectedRegistration = 10;
            // The registration is set first, as the screen does before running its command.
            view.cmdSetGlobalDataCalled.Execute(null);
        }

        // The Select Inspections screen: its due list loaded, the dues with the given ids ticked.
        static SelectInspectionsViewModel SelectDues(params long[] dueIDs)
        {
            // StartDttm gives the inspection started from this screen its start time.
            SelectInspectionsViewModel select = new SelectInspectionsViewModel { StartDttm = DateTime.Now };
            select.cmdLoadData.Execute(null);
            // The due list loads asynchronously and stays null until it is filled; waits up to 10
            // s.
            Assert.True(SpinWait.SpinUntil(() => select.objInsDueList != null, 10000));
            // A new list on each call keeps ticks from an earlier call out; no ids leaves it
            // empty.
            AppGlobal.CurrentDueList = new InsDueList();
            for (int i = 0; i < select.objInsDueList.Count; i++)
                if (Array.IndexOf(dueIDs, select.objInsDueList[i].InsDueID) >= 0)
                    AppGlobal.CurrentDueList.Add(select.objInsDueList[i]);
            return select;
        }

        [Fact]
        public void Settings_KeepServerAddress_ThenLoginNeedsUserName()
        {
            SettingViewModel setting = new SettingViewModel { URL = "127.0.0.1:8080", InstanceDBName = "FireDB", TerminalName = "" };
            setting.cmdXmitClicked.Execute(null);
            // The empty terminal name stops the save with this message and no navigation.
            Assert.Equal("Terminal Name should not be empty...", setting.NavagationErrorMsg);
            Assert.Empty(navigation.Shown);

            setting.TerminalName = "T1";
            setting.cmdXmitClicked.Execute(null);
            Assert.Equal("http://127.0.0.1:8080/BelriniaSecurity.asmx", AppGlobal.BelriniaFireRMSWebService);
            Assert.Equal("FireDB", AppGlobal.InstanceDBName);
            Assert.Equal(typeof(LoginViewModel), navigation.Shown[0]);

            LoginViewModel login = new LoginViewModel { UserName = "", Password = "fire2026" };
            login.cmdLoginClicked.Execute(null);
            // An empty user name is rejected even with a password.
            Assert.Equal("User Name & Password required.", login.StatusMsg);
        }

        [Fact]
        public void Login_DataVersion202002ReadFromTheDeviceSetsTheSameLayoutAsTheWebLogon()
        {
            // DBVersionn is the version as read from the device.
            AppGlobal.DBVersionn = 202002;
            try
            {
                new LoginViewModel().CheckDBStatus();
                // CheckDBStatus is expected to map 202002 to the PartialNJ2020 layout.
                Assert.Equal((int)AppData.Is2018.PartialNJ2020, AppGlobal.Is2018);
            }
            finally
            {
                // Is2018 is static, so it goes back to 0 for the tests that follow.
                AppGlobal.Is2018 = 0;
            }
        }

        [Fact]
        public void AddRegistration_ThePickedDateIsReadAsMonthDayYearOnADayMonthDevice()
        {
            AppGlobal.objCurLogOn = new LogOnResponse { PFID = 501, iJurisID = 1001, sSessionID = "S1" };
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under en-GB a plain parse would read "12/25/2026" as month 25 and fail; the test
            // pins month-day-year reading whatever the culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                Assert.Equal(new DateTime(2026, 12, 25), new AddNewRegistrationViewModel { RegDate = "12/25/2026" }.CreateInsMasterObject().RegDttm);
            }
            finally
            {
                // Restored in finally so a failure does not leave the thread in en-GB.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void StartInspection_NeedsADue_ThenMarksItInProgress()
        {
            SignedInWithRegistration();
            // No ids gives an empty CurrentDueList, the case the start command must refuse.
            SelectInspectionsViewModel select = SelectDues();
            select.cmdStartInspectionClicked.Execute(null);
            Assert.Equal("No Inspection Selected ! Pick minimum one to start", select.NavagationErrorMsg);
            Assert.Empty(navigation.Shown);

            select = SelectDues(20);
            select.cmdStartInspectionClicked.Execute(null);
            // Starting marks due 20 with 2 while unselected due 21 stays at 0.
            Assert.Equal(2, new InsDueBL().Select(20).IsInspected);
            Assert.Equal(0, new InsDueBL().Select(21).IsInspected);
            InsHistory history = new InsHistoryBL().Select(AppGlobal.CurrentHistoryID);
            // The new history takes status "2" and due 20's type "1".
            Assert.Equal("2", history.InsStatus);
            Assert.Equal("1", history.InsType);
            Assert.Equal(typeof(PerformInspectionsViewModel), navigation.Shown[0]);
        }

        [Fact]
        public void SaveViolation_NeedsNatureOrCode_ThenSavesItOnTheDevice()
        {
            SignedInWithRegistration();
            SelectDues(20).cmdStartInspectionClicked.Execute(null);
            // Cleared so index 0 below is the screen the save asks for.
            navigation.Shown.Clear();
            AppGlobal.IsEditViolation = 0;
            AppGlobal.IsViolationSaved = false;

            ViolationDtlsViewModel violation = new ViolationDtlsViewModel { InspectionTypeCode = "1", LocationCode = "Kitchen" };
            violation.cmdSaveNRtnClicked.Execute(null);
            // A location alone, with neither nature of action nor code, stops the save.
            Assert.Equal("Required entry missing!", violation.NavagationErrorMsg);

            violation.NatureOrAction = "Keep the exit clear";
            violation.cmdSaveNRtnClicked.Execute(null);
            // The save finishes in the background; the error text is shown if it never navigates.
            Assert.True(SpinWait.SpinUntil(() => navigation.Shown.Count > 0, 10000), violation.NavagationErrorMsg);
            InsViolationList saved = new InsViolationBL().GetAllViolationList(10, "1");
            Assert.Equal(1, saved.Count);
            Assert.Equal("Keep the exit clear", saved[0].ActionPrint);
            // IsDeviceDB 1 marks the violation as made on the device.
            Assert.Equal(1, saved[0].IsDeviceDB);
            Assert.Equal(typeof(PerformInspectionsViewModel), navigation.Shown[0]);
        }

        [Fact]
        public void ActivityLog_AnEntrySavedWithoutHoursKeepsNoHoursOfTheEntryBefore()
        {
            new DALUtil().Execute("INSERT INTO BigCounter (CounterID) VALUES (1)");
            AppGlobal.objCurLogOn = new LogOnResponse { PFID = 501, iJurisID = 1001, sSessionID = "S1" };
            ActivityLogViewModel log = new ActivityLogViewModel();
            foreach (string[] entry in new[] { new[] { "First", "1.5" }, new[] { "Second", "" } })
            {
                log.CategoryCode = "01";
                log.ActivtyTypeCode = "02";
                // Day, time and entry are set again on every pass, as the screen leaves them.
                log.ActivityStartDt = "03-04-26";
                log.ActivityStartTime = "09:00";
                log.ActivityDetails = entry[0];
                log.Hours = entry[1];
                log.cmdSaveActivity.Execute(null);
                // The screen clears ActivityDetails once a save is done, which ends the wait.
                Assert.True(SpinWait.SpinUntil(() => log.ActivityDetails == "", 10000), log.ErrorMsg);
            }
            BelriniaActivityList saved = new BelriniaActivityBL().SelectDeviceActivityLog();
            Assert.Equal(2, saved.Count);
            for (int i = 0; i < saved.Count; i++)
                Assert.Equal(saved[i].Subject == "First" ? 90 : int.MinValue, saved[i].Hours);
        }

        [Fact]
        public void Elevator_ARoomCodeThatIsNoNumberIsReportedAndNoPartlyFilledElevatorSaved()
        {
            SignedInWithRegistration();
            AppGlobal.IsEditSystem = false;
            // "R1" is not a number, so it cannot be stored as a room id.
            AddElevatorViewModel elevator = new AddElevatorViewModel { ElevatorLocation = "Shaft A", ElevatorRoomCode = "R1", ElevatorRegNo = "E-77" };
            bool done = false, error = false;
            elevator.evtLoadElevatorFinished += () => done = true;
            elevator.evtElevatorError += () => error = true;
            elevator.cmdXmitClicked.Execute(null);
            Assert.True(SpinWait.SpinUntil(() => done, 10000));
            // The error event fires and the finished event still arrives.
            Assert.True(error);
            InsElevList saved = new InsElevatorBL().SelectAllElevByList(10, 1001);
            // The list may come back null or empty; either shows nothing was saved.
            Assert.True(saved == null || saved.Count == 0);
        }

        [Fact]
        public void Elevator_OneWithoutARoomOrDatePickedAfterOneWithThemIsSavedWithoutThem()
        {
            SignedInWithRegistration();
            DALUtil dal = new DALUtil();
            // Elevator 1 has room 5 and a last inspection date; elevator 2 has neither.
            new InsElevatorDB().Insert(ref dal, new InsElevator { ElevatorID = 1, RegID = 10, JurisID = 1001, SeqNo = 1, ElevLocation = "Shaft A", ElevRoomID = 5, InsLastDttm = new DateTime(2024, 5, 1) });
            new InsElevatorDB().Insert(ref dal, new InsElevator { ElevatorID = 2, RegID = 10, JurisID = 1001, SeqNo = 2, ElevLocation = "Shaft B" });
            AddElevatorViewModel elevator = new AddElevatorViewModel();
            bool done = false;
            elevator.evtLoadElevatorFinished += () => done = true;
            elevator.cmdGetElevatorList.Execute(null);
            Assert.True(SpinWait.SpinUntil(() => done, 10000));
            // Shaft A picked from the list, then Shaft B, which is saved as it is
            AppGlobal.IsEditSystem = true;
            // Picking index 0 first fills the screen with Shaft A's room and date before Shaft B
            // is picked.
            foreach (int i in new[] { 0, 1 })
            {
                elevator.CurrentElevatorIndex = i;
                elevator.cmdEditElevatorRoom.Execute(null);
            }
            done = false;
            elevator.cmdXmitClicked.Execute(null);
            Assert.True(SpinWait.SpinUntil(() => done, 10000));
            InsElevList saved = new InsElevatorBL().SelectAllElevByList(10, 1001);
            Assert.Equal("Shaft B", saved[1].ElevLocation);
            // Shaft B keeps the long.MinValue and DateTime.MinValue markers, not Shaft A's values.
            Assert.Equal(long.MinValue, saved[1].ElevRoomID);
            Assert.Equal(DateTime.MinValue, saved[1].InsLastDttm);
        }

        [Fact]
        public void HydrantMap_AHydrantAddedWithItsLocationAloneIsSavedWithoutCoordinates()
        {
            new DALUtil().Execute("INSERT INTO BigCounter (CounterID) VALUES (1)");
            AppGlobal.objCurLogOn = new LogOnResponse { PFID = 502, iJurisID = 1001, sSessionID = "S1" };
            AppGlobal.IsEditHydrant = false;
            // Only a location is given; no latitude or longitude is set.
            HydrantMapViewModel map = new HydrantMapViewModel { Location = "Oak St and Elm St" };
            bool done = false;
            map.evtUpdateRegLocFinish += () => done = true;
            try
            {
                map.cmdUpdateHydrantClicked.Execute(null);
                Assert.True(SpinWait.SpinUntil(() => done, 10000));
            }
            finally
            {
                // The save switches the app to hydrant edit mode; the other tests start without it.
                AppGlobal.IsEditHydrant = false;
            }
            // The saved hydrant is read back through the registration AppGlobal holds after the
            // save.
            Hydrant saved = new HydrantBL().GetupdatedHydrantList(AppGlobal.SelectedRegistration);
            Assert.Equal("Oak St and Elm St", saved.Location);
            // Both coordinates read as null instead of a number.
            Assert.True(saved.LatitudeIsNull);
            Assert.True(saved.LongitudeIsNull);
        }

        static int FreePort()
        {
            // Binding to port 0 lets the system choose a free port, read here before the listener
            // stops.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public void PermitCertificate_AServerThatDoesNotAnswerIsReported()
        {
            SignedInWithRegistration();
            SynchronizationContext context = SynchronizationContext.Current;
            // With no context, web replies run on pool threads, so the alert can arrive while the
            // test spins.
            SynchronizationContext.SetSynchronizationContext(null);
            // Nothing listens on this port.
            new SettingViewModel { URL = "127.0.0.1:" + FreePort(), InstanceDBName = "FireDB", TerminalName = "T1" }.cmdXmitClicked.Execute(null);
            ViewInspectionsViewModel view = new ViewInspectionsViewModel();
            bool alert = false;
            view.evtPageNavagationAlert += () => alert = true;
            view.GetPermitCertificate();
            // The alert event must fire within 20 s once the request gets no answer.
            Assert.True(SpinWait.SpinUntil(() => alert, 20000));
            SynchronizationContext.SetSynchronizationContext(context);
        }

        // The app's UI loop: web replies are posted to it and run when the test runs them.
        class UiLoop : SynchronizationContext
        {
            /// <summary>
            /// Callbacks the app posts wait here until the test takes and runs them.
            /// </summary>
            public readonly BlockingCollection<Action> Posted = new BlockingCollection<Action>();
            /// <summary>
            /// Queues instead of running, so a reply runs only when the test's loop invokes it on
            /// its own thread.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) { Posted.Add(() => d(state)); }
            /// <summary>
            /// Returns itself, so code that copies the context still posts to this queue.
            /// </summary>
            public override SynchronizationContext CreateCopy() { return this; }
        }

        [Fact]
        public void Notes_LeavingTheScreenWhileTheDownloadIsOnItsWayDoesNotCrashWhenItArrives()
        {
            SignedInWithRegistration();
            int port = FreePort();
            string data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            SynchronizationContext context = SynchronizationContext.Current;
            UiLoop loop = new UiLoop();
            // Made current before the server and view model start, so their replies go into this
            // queue.
            SynchronizationContext.SetSynchronizationContext(loop);
            try
            {
                using (HttpServer server = new HttpServer(port, Store.Load(Path.Combine(TestDB.Root, "stubs", "InspectionServer", "seed.xml"), data), null))
                {
                    server.Start();
                    new SettingViewModel { URL = "127.0.0.1:" + port, InstanceDBName = "FireDB", TerminalName = "T1" }.cmdXmitClicked.Execute(null);
                    AppGlobal.IsNetworkReachable = true;
                    AppGlobal.UserName = "inspector";
                    AppGlobal.Pwd = "fire2026";
                    NotesViewModel notes = new NotesViewModel();
                    bool done = false;
                    notes.evtLoadingNotesFinished += () => done = true;
                    notes.InitializeWSEvents();
                    notes.cmdGetNotesList.Execute(null);
                    // The screen pauses (NotesView.OnPause) just after the download was asked for.
                    IsSessionActiveDelegate paused = null;
                    // The handler is declared null first so it can unsubscribe itself; when the
                    // session check reports, it also calls RemoveWSEvents, as the paused screen
                    // would.
                    paused = (active, err) => { AppGlobal._appGlobal.evtIsSessionActiveDelegate -= paused; notes.RemoveWSEvents(); };
                    AppGlobal._appGlobal.evtIsSessionActiveDelegate += paused;
                    Action reply;
                    // Each spin runs at most one queued reply on the test thread, until the notes
                    // load reports finished; the reply arriving after RemoveWSEvents must not
                    // throw.
                    Assert.True(SpinWait.SpinUntil(() => { if (loop.Posted.TryTake(out reply)) reply(); return done; }, 20000), notes.ErrorMessage);
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
                // Deletes the data directory the server's Store was loaded into.
                Directory.Delete(data, true);
            }
        }

        [Fact]
        public void Upload_LeavesAnInspectionInProgress()
        {
            SignedInWithRegistration();
            // Due 20 is started but never completed.
            SelectDues(20).cmdStartInspectionClicked.Execute(null);

            MenuViewModel menu = new MenuViewModel();
            menu.cmdGetCompletedInspection.Execute(null);
            Assert.Equal("", menu.NavagationErrorMsg);
            // An inspection in progress is not counted as completed.
            Assert.Equal("0", menu.CompletedInspection);
            menu.cmdUploadInsClicked.Execute(null);
            // With nothing completed the upload stops with this message.
            Assert.Equal("No Inspections Completed  to Upload ! ", menu.NavagationErrorMsg);
            // Due 20 stays at 2, still in progress.
            Assert.Equal(2, new InsDueBL().Select(20).IsInspected);
        }
    }
}
