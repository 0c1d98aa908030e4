using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using InspectionServer;

namespace RemoteInspection.Tests.App
{
    /// <summary>
    /// The app as the README's start command runs it: the device host (stubs/DeviceHost) in its own process, typed
    /// commands on its input, against a fresh inspection server stand-in on loopback and a fresh device folder.
    /// "127.0.0.1:8080" in a command is this server.
    /// </summary>
    public sealed class DeviceSession : IDisposable
    {
        readonly string data = Path.Combine(Path.GetTempPath(), "device-" + Path.GetRandomFileName());
        readonly HttpServer server;
        readonly int port;

        /// <summary>Settings pointed at the server, logged in as the inspector, the dues of the zones downloaded, the list open.</summary>
        public static string[] Downloaded(params string[] zones)
        {
            return new[]
            {
                "click btn_login", "click btn_toolicon", "type edt_ServerURL 127.0.0.1:8080", "type edt_TerminalName T1",
                "check chk_http", "click btn_Setting_loaddb", "wait", "wait", "item lstselectedHydrants 0", "click btn_Setting_xmit", "wait",
                "type et_username inspector", "type et_password fire2026", "click btn_login", "wait", "wait", "wait",
                "click btn_InspectionZonelookup", "wait",
            }.Concat(zones.Select(z => "check " + z)).Concat(new[]
            {
                "dialog btn_mlok", "wait", "click dbsync_btn", "wait", "wait", "wait", "dialog ok_btn", "click view_btn", "wait", "wait",
            }).ToArray();
        }

        /// <summary>Settings in hydrant mode, logged in as the marshal, the hydrant dues of the South zone downloaded, the list open.</summary>
        public static readonly string[] HydrantsDownloaded =
        {
            "click btn_login", "click btn_toolicon", "type edt_ServerURL 127.0.0.1:8080", "type edt_TerminalName T1",
            "check chk_http", "click btn_Setting_loaddb", "wait", "wait", "item lstselectedHydrants 0", "click chk_hydrant",
            "click btn_Setting_xmit", "wait", "type et_username marshal", "type et_password hydrant7", "click btn_login", "wait", "wait",
            "click btn_InspectionZonelookup", "wait", "check South zone", "dialog btn_mlok", "wait", "click dbsync_btn", "wait", "wait",
            "dialog ok_btn", "wait", "click view_btn", "wait", "wait", "screen",
        };

        /// <summary>On the hydrant list: the first hydrant's specification saved (its message shown, then closed), back on the list.</summary>
        public static readonly string[] HydrantSaved =
        {
            "item List_pi 0", "wait", "click btn_registration", "wait", "wait", "click btn_ACSave", "wait", "screen", "dialog ProxbtnOk", "back", "wait", "wait",
        };

        /// <summary>On the hydrant list: the first due hydrant inspected and saved, back on the list.</summary>
        public static readonly string[] HydrantInspected =
        {
            "item List_pi 0", "wait", "click btn_inspection", "wait", "wait", "click btn_activitytype", "item Gv_PfDetails 0", "click btn_fromtime",
            "dialog btn_DateOk", "click btn_totime", "dialog btn_DateOk", "click btn_newinspect", "dialog MessageBox_Yes", "wait", "wait", "back", "wait", "wait",
        };

        /// <summary>The dues of the zone downloaded, the first one's registration open, its menu row <paramref name="row"/> tapped.</summary>
        public static string[] RegistrationMenuRow(string zone, int row)
        {
            return Downloaded(zone).Concat(new[]
            {
                "item List_pi 0", "wait", "click btn_registration", "wait", "wait", "click btn_menu", "wait", "item grdinspection " + row, "wait", "wait",
            }).ToArray();
        }

        public DeviceSession()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new HttpServer(port, Store.Load(Path.Combine(TestDB.Root, "stubs", "InspectionServer", "seed.xml"), Path.Combine(data, "srv")),
                InspectionServer.Program.FindSchema(TestDB.Root));
            server.Start();
        }

        /// <summary>Runs the app on the device host with these commands (then quit) and returns what it printed.</summary>
        public string Run(string[] first, params string[] then)
        {
            var commands = first.Concat(then);
            string bin = Path.Combine("bin", "Debug", "net48");
            var start = new ProcessStartInfo("mono")
            {
                Arguments = "\"" + Path.Combine(TestDB.Root, "stubs", "DeviceHost", bin, "DeviceHost.exe") + "\" \""
                    + Path.Combine(TestDB.Root, "005_RemoteInspectionMonoAndroid", bin, "RemoteInspectionMonoAndroid.dll") + "\" --data \"" + Path.Combine(data, "dev") + "\"",
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
            };
            using (Process host = Process.Start(start))
            {
                var error = host.StandardError.ReadToEndAsync();
                var output = host.StandardOutput.ReadToEndAsync();
                foreach (string command in commands.Concat(new[] { "quit" }))
                    host.StandardInput.WriteLine(command.Replace("127.0.0.1:8080", "127.0.0.1:" + port));
                host.StandardInput.Close();
                if (!host.WaitForExit(600000)) host.Kill();
                return output.Result + error.Result;
            }
        }

        public void Dispose()
        {
            server.Dispose();
            try { Directory.Delete(data, true); } catch (IOException) { }
        }
    }
}
