using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Widget;
using Belrinia.Global.Device.DAL;
using RemoteInspection.MonoAndroid;
using AppGlobal = RemoteInspection.VM.AppGlobal;
using ZENDATRO.Phoenix.Object.CAD;
using ZENDATRO.Phoenix.Object.Inspection;
using Xunit;

namespace RemoteInspection.Tests.App
{
    /// <summary>The app on the device host's Android stand-in, in-process: its setup, the MainLauncher, taps and typing.</summary>
    [Collection("In process")]
    public class AppTests : IDisposable
    {
        /// <summary>
        /// Static, so every test of the class in one run shares this one randomly named folder.
        /// </summary>
        static readonly string data = Path.Combine(Path.GetTempPath(), "apptests-" + Path.GetRandomFileName());
        /// <summary>
        /// Kept so that Dispose can set it back as the current context when the test ends.
        /// </summary>
        readonly SynchronizationContext context = SynchronizationContext.Current;

        public AppTests()
        {
            Host.DataDirectory = data;
            Host.AppAssembly = typeof(Login).Assembly;
            Host.PrepareUiThread();
            // As on a new device: no database connection of an earlier test stays open,
            if (DALUtil.DeviceDBName != "") new DALUtil().Close(true);
            // Emptying the name means the wait below cannot pass on a database name left over from
            // an earlier test; only the app's own start can set it to the expected path.
            DALUtil.DeviceDBName = "";
            // and the settings the start reads back are those of an app never set up (an earlier test's are kept in statics).
            AppGlobal.BelriniaFireWSBaseURL = "1.0.0.0";
            AppGlobal.BelriniaFireWSProtocol = "https";
            AppGlobal.TerminalName = null;
            AppGlobal.InstanceDBName = null;
            new Setup().Initialize();
            // The app's start (App's worker makes the service client and names the local database) is over before
            // the first tap, as on the device: Login's view model, once collected, leaves that client in its finalizer.
            string db = Path.Combine(AppGlobal.BaseStorageFolderPath, AppGlobal.LocalDBName);
            // The null-conditional makes a missing _appGlobal count as not done yet, so Settle
            // keeps pumping.
            Settle(() => AppGlobal._appGlobal?.objFireRemoteService_WSInt != null && DALUtil.DeviceDBName == db);
        }

        public void Dispose()
        {
            foreach (var activity in Host.Activities.ToArray()) activity.Finish();
            // Once no activity is current, MvxActivity.OnDestroy sets the view models' main-thread
            // dispatch back to running on the calling thread.
            Settle(() => Host.Current == null);
            SynchronizationContext.SetSynchronizationContext(context);
        }

        /// <summary>Runs the UI queue, as the device does between taps, until done() holds (at most 30 s).</summary>
        static void Settle(Func<bool> done)
        {
            // On timeout Settle just returns; the caller's assertions are what fail then.
            var end = DateTime.UtcNow.AddSeconds(30);
            // The condition is checked before each round. When RunPending reports that nothing
            // ran, a 20 ms sleep gives background work time to post more.
            while (!done() && DateTime.UtcNow < end)
                if (Host.RunPending() == 0) Thread.Sleep(20);
        }

        static Login StartApp()
        {
            Host.StartActivity(new Intent(Application.Context, typeof(Login)), null, -1);
            return (Login)Host.Current;
        }

        [Fact]
        public void LoginWithoutUserNameMarksItRequired()
        {
            var login = StartApp();
            // Only the password is typed, so only the user name should carry the error after the
            // tap.
            login.FindViewById<EditText>(Resource.Id.et_password).Text = "fire2026";
            login.FindViewById<Button>(Resource.Id.btn_login).PerformClick();
            Assert.Equal("Required Fields", login.FindViewById<EditText>(Resource.Id.et_username).Error);
            Assert.Null(login.FindViewById<EditText>(Resource.Id.et_password).Error);
        }

        [Fact]
        public void MenuDateRangeOnADayMonthDeviceKeepsALaterToDate()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                LoggedInWithLocalDatabase();
                // en-GB reads dates day first. It is set after the login setup and before the menu
                // screen starts.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
                var menu = (MenuView)Host.StartActivity(new Intent(Application.Context, typeof(MenuView)), null, -1);
                // PickDate passes the month counted from zero, so March goes to the picker as 2.
                PickDate(menu, Resource.Id.btn_fdate, Resource.Id.btn_mlok, new DateTime(2026, 3, 20));
                PickDate(menu, Resource.Id.btn_tdate, Resource.Id.btn_mlok, new DateTime(2026, 3, 25));
                // The stored to-date text is month-day-year with two digits whatever the culture:
                // 25 March 2026 gives 03-25-26.
                Assert.Equal("03-25-26", menu.ViewModel.InsDueToDt);
                // The dues download's search sends the same dates.
                menu.ViewModel.GetType().GetMethod("CreateSearchObject", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(menu.ViewModel, null);
                // CreateSearchObject is private and is reached by reflection. The search must
                // carry the same 25 March as a DateTime.
                Assert.Equal(new DateTime(2026, 3, 25), menu.ViewModel.objBelriniaSearchWebParam.EndDttm);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                LoggedOut();
            }
        }

        [Fact]
        public void AHazardDeadlinePickedOnADayMonthDeviceIsKeptAsPicked()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                LoggedInWithLocalDatabase();
                // Empty objects are set for the screen and reset to null in finally, so later
                // tests see none.
                AppGlobal.AllRepositoryList = new RepositoryList();
                AppGlobal.SelectedRegistrationData = new InsMaster();
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
                var screen = (ViolationDtls)Host.StartActivity(new Intent(Application.Context, typeof(ViolationDtls)), null, -1);
                screen.FindViewById<Button>(Resource.Id.btn_imminent).PerformClick();
                // The dialog just shown by the tap is the last in the host's list; the date picker
                // opened from it becomes last in turn.
                Dialog hazard = Host.Dialogs.Last();
                ((CheckBox)hazard.FindViewById(Resource.Id.chkimminent)).PerformClick();
                ((Button)hazard.FindViewById(Resource.Id.btn_date)).PerformClick();
                Dialog picker = Host.Dialogs.Last();
                ((DatePicker)picker.FindViewById(Resource.Id.datePicker1)).UpdateDate(2026, 11, 17);
                ((Button)picker.FindViewById(Resource.Id.Dateok)).PerformClick();
                ((Button)hazard.FindViewById(Resource.Id.btnok)).PerformClick();
                // The picker was given month 11, which counts from zero, so the expected day is 17
                // December 2026. The violation built from the view model must carry that day as
                // its abatement date.
                Assert.Equal(new DateTime(2026, 12, 17), screen.ViewModel.IHDeadLineDate);
                Assert.Equal(new DateTime(2026, 12, 17), screen.ViewModel.CreateViolationObj().AbateDttm);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                AppGlobal.AllRepositoryList = null;
                AppGlobal.SelectedRegistrationData = null;
                LoggedOut();
            }
        }

        [Fact]
        public void InspectionStartOpenedBeforeTenFollowsAPickedDate()
        {
            // TZ is restored in finally, and the cache is cleared again so later tests read the
            // real zone.
            string zone = Environment.GetEnvironmentVariable("TZ");
            try
            {
                LoggedInWithLocalDatabase();
                AppGlobal.AllRepositoryList = new RepositoryList();
                AppGlobal.SelectedRegistrationData = new InsMaster();
                // The device's zone is one where the clock now reads 9 a.m.
                int offset = (9 - DateTime.UtcNow.Hour + 24) % 24;
                if (offset > 14) offset -= 24;
                Environment.SetEnvironmentVariable("TZ", "Etc/GMT" + (offset > 0 ? "-" : "+") + Math.Abs(offset));
                // TimeZoneInfo caches the local zone, so without this the new TZ would not be
                // read.
                TimeZoneInfo.ClearCachedData();
                var screen = (SelectInspections)Host.StartActivity(new Intent(Application.Context, typeof(SelectInspections)), null, -1);
                // Only the date part is compared, three days before today in the new zone.
                PickDate(screen, Resource.Id.btn_date, Resource.Id.btn_dateok, DateTime.Today.AddDays(-3));
                Assert.Equal(DateTime.Today.AddDays(-3), screen.ViewModel.StartDttm.Date);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
                AppGlobal.AllRepositoryList = null;
                AppGlobal.SelectedRegistrationData = null;
                LoggedOut();
            }
        }

        [Fact]
        public void LatLongLookupReturnsWithItsProgressShownUntilItEnds()
        {
            StartApp().FindViewById<Button>(Resource.Id.btn_toolicon).PerformClick();
            // The tap's screen change runs through the UI queue, so the test pumps until the
            // setting screen is current.
            Settle(() => Host.Current is SettingScreen);
            Host.Current.FindViewById<EditText>(Resource.Id.txt_SetLocAddr).Text = "120 MAIN ST";
            Host.Current.FindViewById<Button>(Resource.Id.btn_Setting_ll).PerformClick();
            // Right after the tap, before any pumping, the progress dialog must be showing.
            Assert.IsType<ProgressDialog>(Host.Dialogs.LastOrDefault());
            Settle(() => Host.Dialogs.Count == 0);
            // Settle returns silently on timeout, so this is the check that the dialog was
            // dismissed.
            Assert.Empty(Host.Dialogs);
        }

        [Fact]
        public void ATickedYesNoParameterStaysTickedWhenItsRowIsDrawnAgain()
        {
            var login = StartApp();
            // Login serves only as the context for a grid with one parameter row.
            var grid = new GridView(login) { Adapter = new ParamAdapter(login, new[] { "a;T:Boolean;b;N:Signed" }) };
            grid.LayoutRows();
            var box = grid.GetChildAt(0).FindViewById<CheckBox>(Resource.Id.chk_bool);
            box.PerformClick();
            grid.LayoutRows();
            // The box is taken from the first drawing and read again after the grid lays out its
            // rows a second time.
            Assert.True(box.Checked);
        }

        /// <summary>An inspector logged in whose local database is already there (a fresh one with 004's tables).</summary>
        static void LoggedInWithLocalDatabase()
        {
            TestDB.Create();
            // The flag says the local database exists, and an empty log-on response stands for the
            // inspector.
            AppGlobal._isDBExists = true;
            AppGlobal.objCurLogOn = new LogOnResponse();
        }

        static void LoggedOut()
        {
            // Undoes LoggedInWithLocalDatabase so a later test starts logged out.
            AppGlobal._isDBExists = false;
            AppGlobal.objCurLogOn = null;
        }

        /// <summary>Opens the date dialog from the button, sets its date picker to the day and taps the dialog's OK.</summary>
        static void PickDate(Activity screen, int button, int ok, DateTime day)
        {
            screen.FindViewById<Button>(button).PerformClick();
            // The dialog that the button has just opened is the last one the host shows.
            Dialog dialog = Host.Dialogs.Last();
            ((DatePicker)dialog.FindViewById(Resource.Id.datePicker1)).UpdateDate(day.Year, day.Month - 1, day.Day);
            ((Button)dialog.FindViewById(ok)).PerformClick();
        }
    }
}
