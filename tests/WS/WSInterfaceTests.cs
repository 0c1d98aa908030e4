/*
 * Tests that check how WSObjectExchangeMgr converts domain inspection objects to web-service proxy
 * types and back, and how FireRemoteService reports a failed call. The conversion tests build
 * domain objects, convert them, and assert which fields survive, change or stay unset. The last
 * test points the service at a closed local port and waits for the login completion event to carry
 * the error.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using RemoteInspection.WSInterface;
using ZENDATRO.Global.ClientContext;
using ZENDATRO.Phoenix.Object.Inspection;
using Xunit;
using Proxy = RemoteInspection.WSInterface.Android.phone.elnevex.com;

namespace RemoteInspection.Tests.WS
{
    /// <summary>
    /// Tests in the same xUnit collection run one at a time, which matters here because some tests
    /// change the thread culture and the synchronization context.
    /// </summary>
    [Collection("In process")]
    public class WSInterfaceTests
    {
        [Fact]
        public void AnInspectionPacketGoesToTheServerTypesAndBack()
        {
            // Both lists must exist before Add is called, so the packet is built with empty lists
            // first.
            InspectionPacket packet = new InspectionPacket { ListInsdue = new InsDueList(), ListInsViolation = new InsViolationList() };
            packet.ListInsdue.Add(new InsDue { InsDueID = 7, RegID = 42, JurisID = 1, InsType = "ANN" });
            packet.ListInsViolation.Add(new InsViolation { ViolationID = 9, RegID = 42, InsDueID = 7, ViolCode = "F-101", AbateDttm = new DateTime(2026, 3, 1, 15, 30, 0), TimeExtDttm = new DateTime(2026, 4, 1), IsDeviceDB = 1 });
            TxtAttach attachment = new TxtAttach { RegID = 42, FileName = "front.jpg", ZendatroFile = Convert.ToBase64String(new byte[] { 1, 2, 3 }) };

            Proxy.InspectionPacket sent = WSObjectExchangeMgr.ConvertToWS(packet);
            // The converter gives each outgoing violation the mode character 'A'.
            Assert.Equal('A', sent.ListInsViolation[0].cMode);
            // The time of day is dropped: 15:30 on 1 March is sent as midnight on 1 March.
            Assert.Equal(new DateTime(2026, 3, 1), sent.ListInsViolation[0].AbateDttm);
            Proxy.TxtAttach sentAttachment = WSObjectExchangeMgr.ConvertToWS(attachment);
            // The attachment's RegID of 42 is sent as AssocID.
            Assert.Equal(42, sentAttachment.AssocID);

            // Attachments are placed on the proxy packet by hand so that the return conversion
            // also covers them.
            sent.ListTxtAttach = new[] { sentAttachment };
            InspectionPacket back = WSObjectExchangeMgr.ConvertToDomain(sent);
            Assert.Equal(7, back.ListInsdue[0].InsDueID);
            Assert.Equal("ANN", back.ListInsdue[0].InsType);
            Assert.Equal("F-101", back.ListInsViolation[0].ViolCode);
            Assert.Equal(new DateTime(2026, 4, 1), back.ListInsViolation[0].TimeExtDttm);
            // IsTimeExt was never set on the source violation, so it comes back as Int16.MinValue.
            Assert.Equal(Int16.MinValue, back.ListInsViolation[0].IsTimeExt);
            Assert.Equal("front.jpg", back.ListTxtAttach[0].FileName);
            // The base64 file content must come back unchanged.
            Assert.Equal(attachment.ZendatroFile, back.ListTxtAttach[0].ZendatroFile);
        }

        [Fact]
        public void AViolationAbateDateIsSentTheSameOnADayMonthDevice()
        {
            // The culture is saved so the finally block can restore it for later tests on this
            // thread.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // en-GB puts the day before the month, and 15 cannot be a month, so the assertion
            // expects 15 March at midnight whatever the culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                Proxy.InsViolation sent = WSObjectExchangeMgr.ConvertToWS(new InsViolation { ViolationID = 9, AbateDttm = new DateTime(2026, 3, 15, 15, 30, 0) });
                Assert.Equal(new DateTime(2026, 3, 15), sent.AbateDttm);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AServerViolationWithoutHazardFlagsIsKeptWithTheFlagsUnset()
        {
            InsViolation back = WSObjectExchangeMgr.ConvertToDomain(new Proxy.InsViolation { ViolationID = 9, RegID = 42, ViolCode = "F-101" });
            Assert.Equal("F-101", back.ViolCode);
            // The missing hazard flag is kept as null rather than filled with a default.
            Assert.True(back.IsImminentHazardIsNull);
        }

        [Fact]
        public void AnActivityParticipantGoesToTheServerWithItsOwnKey()
        {
            Proxy.BelriniaActPF sent = WSObjectExchangeMgr.ConvertToWS(new BelriniaActPF { BelriniaActPFID = 5, BelriniaActivityID = 3, PFID = 11 });
            // The participant's own key (5) must not be replaced by the activity key (3).
            Assert.Equal(5, sent.BelriniaActPFID);
            Assert.Equal(3, sent.BelriniaActivityID);
        }

        [Fact]
        public void ACallToAServerThatIsNotThereRaisesItsEventWithTheError()
        {
            // Port 0 makes the OS pick a free port; stopping the listener then leaves nothing
            // listening there.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            SynchronizationContext context = SynchronizationContext.Current;
            // With no synchronization context, the completion callback does not wait for this
            // thread, which is blocked in WaitOne.
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                FireRemoteService service = new FireRemoteService("http://127.0.0.1:" + port + "/firews/security.asmx");
                Tuple<bool, Exception, object> result = null;
                ManualResetEvent raised = new ManualResetEvent(false);
                service.swsLoginCompleted += args => { result = args; raised.Set(); };
                service.LogOn(new ClientInfo { sUserName = "inspector", sPwd = "secret" }, "FireDB");
                // The one-minute timeout makes the test fail instead of hanging if the event is
                // never raised.
                Assert.True(raised.WaitOne(60000));
                Assert.IsAssignableFrom<WebException>(result.Item2);
                Assert.Null(result.Item3);
            }
            finally
            {
                // The saved context is restored even when an assertion fails.
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }
}
