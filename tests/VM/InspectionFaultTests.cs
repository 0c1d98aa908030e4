using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using Belrinia.Global.Device.DAL;
using InspectionServer;
using MvvmCross;
using MvvmCross.Navigation;
using RemoteInspection.BL;
using RemoteInspection.DB;
using RemoteInspection.VM;
using ZENDATRO.Phoenix.Object.CAD;
using ZENDATRO.Phoenix.Object.Inspection;
using Xunit;

namespace RemoteInspection.Tests.VM
{
    /// <summary>
    /// The faults that jobs 5 and 7 rest on: a violation without a time extension is loaded again and
    /// reaches the server, one upload tap sends every completed inspection, a started inspection's
    /// due is stamped with its own history, and its minutes are counted across the hour mark; save and
    /// duplicate drops the saved photo, a new violation, also from the checklist, takes its own due and
    /// a violation screen keeps the type the penalty screen hands it.
    /// </summary>
    [Collection("In process")]
    public class InspectionFaultTests
    {
        readonly Navigation navigation = new Navigation();

        public InspectionFaultTests()
        {
            TestDB.Create();
            Mvx.RegisterSingleton<IMvxNavigationService>(navigation);
            AppGlobal.GetInstance();
            DALUtil dal = new DALUtil();
            dal.Execute("INSERT INTO BigCounter (CounterID) VALUES (1)");
            foreach (long reg in new long[] { 10, 11 })
            {
                new InsMasterDB().Insert(ref dal, new InsMaster { RegID = reg, JurisID = 1001, RegNo = reg + 490, BusinessName = "Shop " + reg, Location = reg + " Main St" });
                InsDue due = new InsDue { InsDueID = reg + 10, RegID = reg, JurisID = 1001, InsType = "1", RefID = reg, IsInspected = 0, InsDueDttm = DateTime.Today, AssignedPFID = 501 };
                new InsDueDB().Insert(ref dal, due);
                new InsDueDB().InsertInsDueTemp(ref dal, due);
            }
            AppGlobal.objCurLogOn = new LogOnResponse { PFID = 501, iJurisID = 1001, sSessionID = "S1" };
            AppGlobal.DBVersion = true;
            AppGlobal.IsDueInspection = true;
            // Building inspections, as the menu's inspection type leaves them (a hydrant screen sets these).
            AppGlobal.IsHydrantInspection = false;
            AppGlobal.IsPermitInspection = false;
        }

        // The registration picked on View Inspections, its due ticked and started on Select Inspections.
        void Start(long reg)
        {
            AppGlobal.SelectedRegistration = reg;
            new ViewInspectionsViewModel().cmdSetGlobalDataCalled.Execute(null);
            SelectInspectionsViewModel select = new SelectInspectionsViewModel { StartDttm = DateTime.Now };
            select.cmdLoadData.Execute(null);
            Assert.True(SpinWait.SpinUntil(() => select.objInsDueList != null, 30000));
            AppGlobal.CurrentDueList = new InsDueList();
            AppGlobal.CurrentDueList.Add(select.objInsDueList[0]);
            select.cmdStartInspectionClicked.Execute(null);
            navigation.Shown.Clear();
        }

        // A violation saved as the screen saves it: a nature of action, no time extension decided.
        long SaveViolation()
        {
            AppGlobal.IsEditViolation = 0;
            AppGlobal.IsViolationSaved = false;
            ViolationDtlsViewModel violation = new ViolationDtlsViewModel { InspectionTypeCode = "1", NatureOrAction = "Keep the exit clear", IsTimeExt = short.MinValue };
            violation.cmdSaveNRtnClicked.Execute(null);
            Assert.True(SpinWait.SpinUntil(() => navigation.Shown.Count > 0, 30000), violation.NavagationErrorMsg);
            navigation.Shown.Clear();
            return new InsViolationBL().GetAllViolationList(AppGlobal.SelectedRegistration, "1")[0].ViolationID;
        }

        void Complete()
        {
            new PerformInspectionsViewModel().cmdEmailRptClicked.Execute(null);
            Assert.True(SpinWait.SpinUntil(() => navigation.Shown.Count > 0, 30000));
            navigation.Shown.Clear();
        }

        // Menu's upload tap against a server stand-in; returns what the server keeps.
        Store Upload(string expectedCount)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Store store = Store.Load(Path.Combine(TestDB.Root, "stubs", "InspectionServer", "seed.xml"), data);
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            using (HttpServer server = new HttpServer(port, store, null))
            {
                server.Start();
                new SettingViewModel { URL = "127.0.0.1:" + port, InstanceDBName = "FireDB", TerminalName = "T1" }.cmdXmitClicked.Execute(null);
                AppGlobal.IsNetworkReachable = true;
                AppGlobal.UserName = "inspector";
                AppGlobal.Pwd = "fire2026";
                MenuViewModel menu = new MenuViewModel();
                menu.cmdGetCompletedInspection.Execute(null);
                Assert.Equal(expectedCount, menu.CompletedInspection);
                menu.cmdUploadInsClicked.Execute(null);
                // The upload ends after the inspections' stage, with the last stage's message ("All Data Uploaded to server",
                // or "Data Uploaded to server sucessfully" and the dues the server skipped).
                Assert.True(SpinWait.SpinUntil(() => menu.NavagationErrorMsg.Contains("Data Uploaded to server"), 30000), menu.NavagationErrorMsg);
                menu.cmdGetCompletedInspection.Execute(null);
                Assert.Equal("0", menu.CompletedInspection);
            }
            SynchronizationContext.SetSynchronizationContext(context);
            Directory.Delete(data, true);
            return store;
        }

        [Fact]
        public void AViolationWithoutTimeExtensionIsEditedAgainAndReachesTheServer()
        {
            Start(10);
            long id = SaveViolation();

            AppGlobal.IsEditViolation = 1;
            AppGlobal.SelectedViolation = id;
            ViolationDtlsViewModel edit = new ViolationDtlsViewModel();
            edit.cmdChkIsFromEdit.Execute(null);
            Assert.True(SpinWait.SpinUntil(() => edit.TimeExtDttm != null || edit.NavagationErrorMsg != "loading...", 30000));
            Assert.Equal("", edit.TimeExtDttm);
            Assert.Equal("Keep the exit clear", edit.NatureOrAction);

            Complete();
            Store store = Upload("1");
            Assert.Contains(store.Violations, v => v.RegID == 10 && v.ActionPrint == "Keep the exit clear");
        }

        [Fact]
        public void AnInspectionOverAnHourMarkKeepsItsWholeMinutes()
        {
            Start(10);
            AppGlobal.InsStartDttm = DateTime.Now.AddMinutes(-75);
            new PerformInspectionsViewModel().CreateInsHistroy("1");
            Assert.Equal(75, new InsHistoryBL().Select(AppGlobal.CurrentHistoryID).TotalMin);
        }

        [Fact]
        public void ANewViolationTakesTheLatestDueOfItsTypeWhenTheTypeIsNotManual()
        {
            Start(10);
            // An earlier violation of type 1 on due 20; only type 7 is manual; the violation screen's pause left -2.
            new DALUtil().Execute("INSERT INTO InsViolation (ViolationID, RegID, InsType, InsDueID) VALUES (900, 10, '1', 20)");
            AppGlobal.ManualInsTypesList = "7,";
            AppGlobal.InspectionType = -2;
            SaveViolation();
            using (IDataReader reader = new DALUtil().GetCursor("SELECT InsDueID, IsManual FROM InsViolation WHERE RegID = 10 AND ViolationID <> 900"))
            {
                Assert.True(reader.Read());
                Assert.Equal("20 0", reader.GetValue(0) + " " + reader.GetValue(1));
            }
        }

        [Fact]
        public void SaveAndDuplicateOfASavedViolationClearsItsNewPhoto()
        {
            Start(10);
            AppGlobal.SelectedViolation = SaveViolation();
            AppGlobal.IsEditViolation = 1;
            // A photo held on screen before the saved violation's load finds none stored.
            ViolationDtlsViewModel edit = new ViolationDtlsViewModel { ViolationImage = "photo" };
            edit.cmdChkIsFromEdit.Execute(null);
            Assert.True(SpinWait.SpinUntil(() => edit.IsViolationImageExist, 30000));
            edit.cmdSaveNDuplicateClicked.Execute(null);
            Assert.True(SpinWait.SpinUntil(() => AppGlobal.IsEditViolation == 0, 30000), edit.NavagationErrorMsg);
            Assert.Equal("", edit.ViolationImage);
        }

        [Fact]
        public void ANewViolationTakesTheCurrentDueOfType10WhenItIsNotTheFirst()
        {
            Start(10);
            AppGlobal.CurrentDueList.Add(new InsDue { InsDueID = 21, RegID = 10, InsType = "10" });
            AppGlobal.IsEditViolation = 0;
            AppGlobal.InspectionType = -2;
            Assert.Equal(21, new ViolationDtlsViewModel { InspectionTypeCode = "10" }.CreateViolationObj().InsDueID);
        }

        [Fact]
        public void AChecklistViolationOfType10TakesItsCurrentDueWhenItIsNotTheFirst()
        {
            Start(10);
            AppGlobal.CurrentDueList.Add(new InsDue { InsDueID = 21, RegID = 10, InsType = "10" });
            AppGlobal.InspectionType = -2;
            // Type 10 picked on the checklist, one action ticked, Save and Return.
            new ViolationCheckListViewModel { InspectionTypeCode = "10", IntimateCount = 1 }.InsertViolationFromUI(new[] { new CheckListData() });
            Assert.True(SpinWait.SpinUntil(() => navigation.Shown.Count > 0, 30000));
            using (IDataReader reader = new DALUtil().GetCursor("SELECT InsDueID FROM InsViolation WHERE RegID = 10"))
            {
                Assert.True(reader.Read());
                Assert.Equal("21", reader.GetValue(0).ToString());
            }
        }

        [Fact]
        public void AnOlderViolationScreenCollectedLaterLeavesThePenaltyTypeToTheNewOne()
        {
            Start(10);
            LeaveViolationScreen();
            // The penalty screen hands its inspection type to the violation screen it opens.
            ViolationDtlsViewModel.InspectionTypeSelectedFromPenalty = "Penalty type";
            ViolationDtlsViewModel screen = new ViolationDtlsViewModel();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            screen.DoSetInspectionType();
            ViolationDtlsViewModel.InspectionTypeSelectedFromPenalty = "";
            Assert.Equal("Penalty type", screen.InspectionType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void LeaveViolationScreen() => new ViolationDtlsViewModel();

        [Fact]
        public void TheNextStartedInspectionStampsItsDueWithItsOwnHistory()
        {
            Start(10);
            Start(11);
            using (IDataReader reader = new DALUtil().GetCursor("SELECT InsHistoryID FROM InsDue WHERE RegID = 11"))
            {
                Assert.True(reader.Read());
                Assert.Equal(AppGlobal.CurrentHistoryID, reader.GetInt64(0));
            }
        }
    }
}
