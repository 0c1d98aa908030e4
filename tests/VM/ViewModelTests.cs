using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Belrinia.Global.Device.DAL;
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
    public class ViewModelTests
    {
        // Where the view models asked to go; starting the activity is the device host's part.
        class Navigation : IMvxNavigationService
        {
            public readonly List<Type> Shown = new List<Type>();

            public Task Navigate<TViewModel>(object presentationBundle = null) where TViewModel : MvxViewModel
            {
                Shown.Add(typeof(TViewModel));
                return Task.CompletedTask;
            }
        }

        readonly Navigation navigation = new Navigation();

        public ViewModelTests()
        {
            TestDB.Create();
            Mvx.RegisterSingleton<IMvxNavigationService>(navigation);
            AppGlobal.GetInstance();
        }

        // What the download leaves on the device and the login sets: registration 10 with dues 20 and 21.
        static void SignedInWithRegistration()
        {
            DALUtil dal = new DALUtil();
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
            AppGlobal.SelectedRegistration = 10;
            AppGlobal.SelectedRegistrationData = new InsMasterBL().SelectByRegID(10);
        }

        [Fact]
        public void Settings_KeepServerAddress_ThenLoginNeedsUserName()
        {
            SettingViewModel setting = new SettingViewModel { URL = "127.0.0.1:8080", InstanceDBName = "FireDB", TerminalName = "" };
            setting.cmdXmitClicked.Execute(null);
            Assert.Equal("Terminal Name should not be empty...", setting.NavagationErrorMsg);
            Assert.Empty(navigation.Shown);

            setting.TerminalName = "T1";
            setting.cmdXmitClicked.Execute(null);
            Assert.Equal("http://127.0.0.1:8080/BelriniaSecurity.asmx", AppGlobal.BelriniaFireRMSWebService);
            Assert.Equal("FireDB", AppGlobal.InstanceDBName);
            Assert.Equal(typeof(LoginViewModel), navigation.Shown[0]);

            LoginViewModel login = new LoginViewModel { UserName = "", Password = "fire2026" };
            login.cmdLoginClicked.Execute(null);
            Assert.Equal("User Name & Password required.", login.StatusMsg);
        }

        [Fact]
        public void StartInspection_NeedsADue_ThenMarksItInProgress()
        {
            SignedInWithRegistration();
            AppGlobal.IsDueInspection = true;
            SelectInspectionsViewModel select = new SelectInspectionsViewModel { StartDttm = DateTime.Now };
            select.cmdLoadData.Execute(null);
            Assert.True(SpinWait.SpinUntil(() => select.objInsDueList != null, 10000));
            select.cmdStartInspectionClicked.Execute(null);
            Assert.Equal("No Inspection Selected ! Pick minimum one to start", select.NavagationErrorMsg);
            Assert.Empty(navigation.Shown);

            // The user ticks due 20 of the list the screen shows.
            AppGlobal.CurrentDueList = new InsDueList();
            for (int i = 0; i < select.objInsDueList.Count; i++)
                if (select.objInsDueList[i].InsDueID == 20)
                    AppGlobal.CurrentDueList.Add(select.objInsDueList[i]);
            select.cmdStartInspectionClicked.Execute(null);

            Assert.Equal(2, new InsDueBL().Select(20).IsInspected);
            Assert.Equal(0, new InsDueBL().Select(21).IsInspected);
            InsHistory history = new InsHistoryBL().Select(AppGlobal.CurrentHistoryID);
            Assert.Equal("2", history.InsStatus);
            Assert.Equal("1", history.InsType);
            Assert.Equal(typeof(PerformInspectionsViewModel), navigation.Shown[0]);
        }
    }
}
