using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Widget;
using InspectionServer;
using RemoteInspection.MonoAndroid;
using Xunit;

namespace RemoteInspection.Tests.App
{
    /// <summary>The app on the device host's Android stand-in, in-process: its setup, the MainLauncher, taps and typing.</summary>
    public class AppTests : IDisposable
    {
        static readonly string data = Path.Combine(Path.GetTempPath(), "apptests-" + Path.GetRandomFileName());
        readonly SynchronizationContext context = SynchronizationContext.Current;

        public AppTests()
        {
            Host.DataDirectory = data;
            Host.AppAssembly = typeof(Login).Assembly;
            Host.PrepareUiThread();
            // As on a new device: no database connection of an earlier test stays open.
            new Belrinia.Global.Device.DAL.DALUtil().Close(true);
            new Setup().Initialize();
        }

        public void Dispose()
        {
            foreach (var activity in Host.Activities.ToArray()) activity.Finish();
            Settle(() => Host.Current == null);
            SynchronizationContext.SetSynchronizationContext(context);
        }

        /// <summary>Runs the UI queue, as the device does between taps, until done() holds (at most 30 s).</summary>
        static void Settle(Func<bool> done)
        {
            var end = DateTime.UtcNow.AddSeconds(30);
            while (!done() && DateTime.UtcNow < end)
                if (Host.RunPending() == 0) Thread.Sleep(20);
        }

        static Login StartApp()
        {
            Host.StartActivity(new Intent(Application.Context, typeof(Login)), null, -1);
            return (Login)Host.Current;
        }

        static SettingScreen OpenSettings()
        {
            StartApp().FindViewById<Button>(Resource.Id.btn_toolicon).PerformClick();
            Settle(() => Host.Current is SettingScreen);
            return (SettingScreen)Host.Current;
        }

        [Fact]
        public void LoginWithoutUserNameMarksItRequired()
        {
            var login = StartApp();
            login.FindViewById<EditText>(Resource.Id.et_password).Text = "fire2026";
            login.FindViewById<Button>(Resource.Id.btn_login).PerformClick();
            Assert.Equal("Required Fields", login.FindViewById<EditText>(Resource.Id.et_username).Error);
            Assert.Null(login.FindViewById<EditText>(Resource.Id.et_password).Error);
        }

        [Fact]
        public void SettingsKeepTheServerAddressForTheNextStart()
        {
            var settings = OpenSettings();
            settings.FindViewById<EditText>(Resource.Id.edt_ServerURL).Text = "127.0.0.1:8080";
            settings.FindViewById<Button>(Resource.Id.btn_Setting_xmit).PerformClick();
            foreach (var activity in Host.Activities.ToArray()) activity.Finish();
            Settle(() => Host.Current == null);

            Assert.Equal("127.0.0.1:8080", OpenSettings().FindViewById<EditText>(Resource.Id.edt_ServerURL).Text);
        }

        static bool ConfirmChange()
        {
            Button ok = Host.Dialogs.Select(d => d.FindViewById<Button>(Resource.Id.btn_okChanges)).LastOrDefault(b => b != null);
            ok?.PerformClick();
            return ok != null;
        }

        /// <summary>Ticks the lookup dialog's row showing that text, then its OK.</summary>
        static void Choose(int lookup, string text)
        {
            Host.Current.FindViewById<Button>(lookup).PerformClick();
            Settle(() => Host.Dialogs.Count > 0 && Host.Dialogs.Last().FindViewById<TableLayout>(Resource.Id.list_lk).ChildCount > 0);
            var rows = Host.Dialogs.Last().FindViewById<TableLayout>(Resource.Id.list_lk);
            var row = Enumerable.Range(0, rows.ChildCount).Select(i => rows.GetChildAt(i) as TableRow)
                .Select(r => r?.GetChildAt(0) as LinearLayout).First(r => (r?.GetChildAt(1) as TextView)?.Text == text);
            ((CheckBox)row.GetChildAt(0)).Checked = true;
            Host.Dialogs.Last().FindViewById<Button>(Resource.Id.btn_mlok).PerformClick();
        }

        [Fact]
        public void DownloadBringsTheDuesOfTheChosenZoneAndType()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (var server = new HttpServer(port, Store.Load(Path.Combine(TestDB.Root, "stubs", "InspectionServer", "seed.xml"), Path.Combine(data, "server")),
                Path.Combine(TestDB.Root, "004_RemoteInspectionDB", "Schema", "DeviceDB.sql")))
            {
                server.Start();
                Host.DataDirectory = Path.Combine(data, "download");
                var login = StartApp();
                login.FindViewById<Button>(Resource.Id.btn_login).PerformClick(); // the first tap detects the network
                login.FindViewById<Button>(Resource.Id.btn_toolicon).PerformClick();
                Settle(() => Host.Current is SettingScreen);
                var settings = Host.Current;
                settings.FindViewById<EditText>(Resource.Id.edt_ServerURL).Text = "127.0.0.1:" + port;
                settings.FindViewById<CheckBox>(Resource.Id.chk_http).PerformClick();
                settings.FindViewById<EditText>(Resource.Id.edt_TerminalName).Text = "T1";
                settings.FindViewById<Button>(Resource.Id.btn_Setting_loaddb).PerformClick();
                Settle(() => Host.Dialogs.LastOrDefault()?.FindViewById<GridView>(Resource.Id.lstselectedHydrants)?.Adapter?.Count > 0);
                var names = Host.Dialogs.Last().FindViewById<GridView>(Resource.Id.lstselectedHydrants);
                names.LayoutRows();
                names.PerformItemClick(names.GetChildAt(0), 0, 0);
                settings.FindViewById<Button>(Resource.Id.btn_Setting_xmit).PerformClick();
                // with another server saved before, Settings first ask to confirm the change
                Settle(() => Host.Current is Login || ConfirmChange());
                Settle(() => Host.Current is Login);
                Host.Current.FindViewById<EditText>(Resource.Id.et_username).Text = "inspector";
                Host.Current.FindViewById<EditText>(Resource.Id.et_password).Text = "fire2026";
                Host.Current.FindViewById<Button>(Resource.Id.btn_login).PerformClick();
                Settle(() => Host.Current is MenuView);

                Choose(Resource.Id.btn_InspectionZonelookup, "South zone");
                Choose(Resource.Id.btn_InspectionTypelookup, "Follow-up inspection");
                var menu = Host.Current;
                menu.FindViewById<Button>(Resource.Id.dbsync_btn).PerformClick();
                Settle(() => Host.Dialogs.LastOrDefault()?.FindViewById<TextView>(Resource.Id.title)?.Text?.StartsWith("Synchronize DB") == true);

                Assert.Equal("1", menu.FindViewById<TextView>(Resource.Id.viewtxt_menuupload_count).Text);
            }
            RemoteInspection.VM.AppGlobal.InstanceDBName = null; // as at a new start, Settings find no database name saved in their own data folder
        }
    }
}
