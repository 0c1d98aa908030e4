/*
 * Tests the app's web client against an HttpServer on a free loopback port, seeded from seed.xml
 * into a temporary folder that is created for each test instance. Client calls report back through
 * completion events, so Await subscribes to a completion, starts the call and blocks until the
 * callback fires or a minute passes. LogOn and DownloadDues build on Await and supply the session,
 * jurisdiction and PF id that the later calls pass. The constructor clears the synchronization
 * context before any call; Dispose restores it, then stops the server and deletes the data.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using InspectionServer;
using RemoteInspection.WSInterface;
using ZENDATRO.Global.ClientContext;
using ZENDATRO.Phoenix.Object.CAD;
using ZENDATRO.Phoenix.Object.Inspection;
using Xunit;

namespace RemoteInspection.Tests.Server
{
    /// <summary>The app's client (008 FireRemoteService) against the inspection server stand-in on loopback.</summary>
    [Collection("In process")]
    public class ServerTests : IDisposable
    {
        readonly HttpServer server;
        readonly FireRemoteService client;
        /// <summary>
        /// The context is saved here so Dispose can put xunit's context back after the constructor
        /// clears it.
        /// </summary>
        readonly SynchronizationContext context = SynchronizationContext.Current;
        readonly string data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ServerTests()
        {
            // Binding to port 0 lets the OS pick a free port, and the listener is stopped at once
            // so the server can bind the same number.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The third argument is null here, where DeviceSession passes the schema found under
            // the root.
            server = new HttpServer(port, Store.Load(Path.Combine(TestDB.Root, "stubs", "InspectionServer", "seed.xml"), data), null);
            server.Start();
            // Completions then come on pool threads instead of being posted to xunit's context.
            SynchronizationContext.SetSynchronizationContext(null);
            client = new FireRemoteService("http://127.0.0.1:" + port + "/firews/security.asmx");
        }

        public void Dispose()
        {
            SynchronizationContext.SetSynchronizationContext(context);
            server.Dispose();
            Directory.Delete(data, true);
        }

        /// <summary>
        /// Turns an event-based call into a blocking one: call gets a callback that stores the
        /// completion tuple and sets the event. Item2 holds any exception and Item3 the result, as
        /// the callers read them. A call that never completes fails the assert after 60 seconds
        /// instead of hanging.
        /// </summary>
        static Tuple<bool, Exception, object> Await(Action<Action<Tuple<bool, Exception, object>>> call)
        {
            Tuple<bool, Exception, object> result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            call(args => { result = args; done.Set(); });
            Assert.True(done.WaitOne(60000));
            return result;
        }

        LogOnResponse LogOn(string user, string password)
        {
            Tuple<bool, Exception, object> result = Await(done =>
            {
                // The handler is added before LogOn starts, so a fast completion cannot be missed.
                client.swsLoginCompleted += args => done(args);
                client.LogOn(new ClientInfo { sUserName = user, sPwd = password, sTerminalName = "T1" }, "FireDB");
            });
            // Rethrowing the completion's exception makes a refused login surface as a thrown
            // exception, which the login test catches.
            if (result.Item2 != null)
                throw result.Item2;
            return (LogOnResponse)result.Item3;
        }

        [Fact]
        public void LogOnChecksUserNameAndPassword()
        {
            LogOnResponse logOn = LogOn("inspector", "fire2026");
            Assert.Equal(501, logOn.PFID);
            Assert.Equal(1001, logOn.iJurisID);
            Assert.Equal("Dana Moreno", logOn.Fullname);
            // The session id returned by the login must be reported as active by the server.
            Assert.Equal(true, Await(done => { client.swsIsInSessionCompleted += args => done(args); client.IsUserSessionActive(logOn.sSessionID); }).Item3);

            // The same client is reused for the refused attempt, and the server's message arrives
            // inside the rethrown exception.
            Exception refused = Assert.ThrowsAny<Exception>(() => LogOn("inspector", "wrong"));
            Assert.Contains("Invalid User name/ password", refused.Message);
        }

        InspectionPacket DownloadDues(LogOnResponse logOn, string[] types, params string[] zones)
        {
            BelriniaWebParam web = new BelriniaWebParam { BelriniaSessionID = logOn.sSessionID, sInstanceDBname = "FireDB", JurisID = logOn.iJurisID, PfID = logOn.PFID };
            // Zones and types go in as new lists, and loginPfid is set to long.MinValue, the value
            // the app stores as NULL as noted in the download test.
            BelriniaSearchWebParam search = new BelriniaSearchWebParam { InsZones = new System.Collections.Generic.List<string>(zones), InsTypes = new System.Collections.Generic.List<string>(types), JurisID = logOn.iJurisID, loginPfid = long.MinValue };
            Tuple<bool, Exception, object> result = Await(done => { client.frwsDueCompleted += args => done(args); client.GetRemoteInsDue(web, search); });
            // A failed download is an assertion failure here, not an exception left for the caller
            // to handle.
            Assert.Null(result.Item2);
            return (InspectionPacket)result.Item3;
        }

        [Fact]
        public void DownloadGivesTheDuesOfTheZonesAndTypesAsked()
        {
            InspectionPacket packet = DownloadDues(LogOn("inspector", "fire2026"), new[] { "ANN" }, "Z1");
            // Z1 with type ANN yields dues 2001 and 2002 in that order, along with two master
            // rows.
            Assert.Equal(new long[] { 2001, 2002 }, new[] { packet.ListInsdue[0].InsDueID, packet.ListInsdue[1].InsDueID });
            Assert.Equal(2, packet.ListInsdue.Count);
            Assert.Equal(2, packet.ListInsMaster.Count);
            // A due not yet inspected has no history: the app stores long.MinValue as NULL.
            Assert.Equal(long.MinValue, packet.ListInsdue[0].InsHistoryID);
        }

        [Fact]
        public void DownloadCarriesThePermitsAndHydrantsOfTheZonesAsked()
        {
            LogOnResponse logOn = LogOn("marshal", "hydrant7");
            // A permit due (7) names its permit inspection and is in that inspection's zone.
            InspectionPacket south = DownloadDues(logOn, new string[0], "Z2");
            Assert.Equal(9101, south.ListInsPermitInspection.objInsPermitInspectionList.Single().PermitInspectionID);
            Assert.Equal(9500, south.ListInsPermit.objInsPermitList.Single().QAFormID);
            Assert.Equal(9001, south.ListInsPermitDtl.objInsPermitDtlList.Single().PermitID);
            Assert.Empty(south.ListHydrant.objHydrantList);
            // Hydrant dues (HY, asked by the hydrant mode) are in their hydrant's zone.
            Assert.Equal(new long[] { 8001, 8002 }, DownloadDues(logOn, new[] { "HY" }, "Z2").ListHydrant.objHydrantList.Select(h => h.HydrantID));

            // The same marshal login gets no hydrants in Z1, and the only text attachment in Z1
            // has the category PER.
            Assert.Empty(DownloadDues(logOn, new[] { "HY" }, "Z1").ListHydrant.objHydrantList);
            InspectionPacket north = DownloadDues(logOn, new string[0], "Z1");
            Assert.Empty(north.ListInsPermit.objInsPermitList);
            Assert.Equal("PER", north.ListTxtAttach.objTxtAttachList.Single().Category);
        }

        [Fact]
        public void AnUploadedInspectionShowsUpInHistoryAndItsReport()
        {
            LogOnResponse logOn = LogOn("inspector", "fire2026");
            InspectionPacket upload = new InspectionPacket();
            // InsHistoryID -1 marks a history the server has not numbered yet. The id it assigns
            // comes back in the result, and that is the id the history call returns.
            upload.ListInsHist.Add(new InsHistory { InsHistoryID = -1, RegID = 1001, JurisID = 1001, InsType = "ANN", InsBeginDttm = new DateTime(2027, 1, 10, 9, 0, 0), InsEndDttm = new DateTime(2027, 1, 10, 10, 0, 0), Remarks = "Back room checked" });
            // The due sent along with the history is the one the later download must no longer
            // list.
            upload.ListInsdue.Add(new InsDue { InsDueID = 2001, RegID = 1001, JurisID = 1001, InsType = "ANN" });
            Tuple<bool, Exception, object> uploaded = Await(done => { client.frwsUploadCompleted += args => done(args); client.UploadCompletedInspection(upload, "FireDB", logOn.sSessionID, "T1", "*", logOn.PFID, logOn.iJurisID); });
            Assert.Null(uploaded.Item2);
            InsResultPacket result = (InsResultPacket)uploaded.Item3;
            Assert.True(result.IsUploadedStatus);

            Tuple<bool, Exception, object> history = Await(done => { client.frwsInspectionHistoryCompleted += args => done(args); client.GetRemoteInsHistory(1001, 1, logOn.sSessionID, logOn.PFID, "T1", "*", "FireDB"); });
            InsHistory kept = ((InsHistoryList)history.Item3)[0];
            Assert.Equal(result.InsHistoryID, kept.InsHistoryID);
            Assert.Equal("Back room checked", kept.Remarks);
            Assert.DoesNotContain(DownloadDues(logOn, new[] { "ANN" }, "Z1").ListInsdue.objInsDueList, d => d.InsDueID == 2001);

            // The report is requested by the server's history id. The ninth argument is 0 here,
            // where the registration test passes a nonzero value.
            Tuple<bool, Exception, object> report = Await(done => { client.frwsRptDownloadCompleted += args => done(args); client.GetInpectionRpt(kept.InsHistoryID, 1, "FireDB", logOn.sSessionID, "T1", "*", logOn.PFID, "", 0, new string[0]); });
            // sInsRptFile is Base64, and decoding it as ASCII is enough to find the PDF header and
            // the remark text.
            string pdf = Encoding.ASCII.GetString(Convert.FromBase64String(((InsResultPacket)report.Item3).sInsRptFile));
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("Back room checked", pdf);
        }

        [Fact]
        public void TheRegistrationScreensReportIsTheRegistrations()
        {
            LogOnResponse logOn = LogOn("inspector", "fire2026");
            // The registration screen asks with the RegID where the history screen gives a history id.
            Tuple<bool, Exception, object> report = Await(done => { client.frwsRptDownloadCompleted += args => done(args); client.GetInpectionRpt(1003, 1001, "FireDB", logOn.sSessionID, "T1", "*", logOn.PFID, "", 7711, new string[0]); });
            Assert.Null(report.Item2);
            string pdf = Encoding.ASCII.GetString(Convert.FromBase64String(((InsResultPacket)report.Item3).sInsRptFile));
            // The report must be that registration's own: it holds its address and an earlier ANN
            // inspection line.
            Assert.Contains("9 RIVER RD", pdf);
            Assert.Contains("01/20/2026  ANN", pdf);
        }
    }
}
