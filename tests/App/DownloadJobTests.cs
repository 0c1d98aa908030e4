/*
 * Drives the app on the device host through a DeviceSession and checks what it printed after a
 * zone download, a download by registration number and a sync that fails. Each test gets its own
 * session, so the server and the device folder start fresh and are deleted on dispose. Assertions
 * search the printed text, and when a screen is dumped more than once they read only its last
 * dump.
 */
using System.Linq;
using Xunit;

namespace RemoteInspection.Tests.App
{
    /// <summary>Job 3: the dues of the zone chosen in MenuView, or of a registration by its number, are downloaded and listed.</summary>
    public class DownloadJobTests
    {
        [Fact]
        public void DownloadBringsTheDuesOfTheChosenZone()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(DeviceSession.Downloaded("South zone"), "screen");
                Assert.Contains("activity ViewInspections", shown);
                Assert.Contains("txt_irfloor TextView \"River Self Storage\"", shown);
                // The diner must stay off this list; the next test lists it only after
                // registration 1002 is fetched by number.
                Assert.DoesNotContain("Oak Street Diner", shown);
            }
        }

        [Fact]
        public void ARegistrationDownloadedByItsNumberIsListed()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(DeviceSession.Downloaded("South zone"), "back", "wait", "wait", "type txt_MenuRegNo 1002", "click vwdownload_btn",
                    "wait", "wait", "wait", "dialog ok_btn", "click view_btn", "wait", "wait", "check chk_showAll", "wait", "wait", "screen");
                Assert.Contains("Downloaded Successfully...", shown);
                Assert.Contains("txt_irfloor TextView \"Oak Street Diner\"", shown);
            }
        }

        [Fact]
        public void AFailedDownloadLeavesTheDueFiltersUsable()
        {
            // Downloaded() with no zones gives the base command list, and Skip(11).Take(6) takes
            // its entries 11 to 16: the inspector's username and password, the login tap and three
            // waits, so the user logs in again without redoing the settings steps.
            using (var device = new DeviceSession())
            {
                // Settings switched to https, which the plain-http server refuses; the login is the local one.
                string shown = device.Run(DeviceSession.Downloaded("South zone"), new[] { "back", "wait", "wait", "click logout_btn", "dialog ok_btn", "wait", "wait",
                    "click btn_toolicon", "check chk_http", "click btn_Setting_xmit", "wait" }.Concat(DeviceSession.Downloaded().Skip(11).Take(6)).Concat(new[] {
                    "click btn_InspectionZonelookup", "wait", "check South zone", "dialog btn_mlok", "wait", "check chk_updateStaticData", "click dbsync_btn",
                    "wait", "dialog ok_btn", "screen" }).ToArray());
                Assert.Contains("SecureChannelFailure", shown);
                // LastIndexOf picks the MenuView dump printed after the failed sync's dialog is
                // closed, not the earlier ones.
                string menu = shown.Substring(shown.LastIndexOf("activity MenuView"));
                // Each button's line must end right after its empty text, so a trailing
                // "(disabled)" fails the match; carriage returns are stripped first so the newline
                // matches on either line ending.
                foreach (string button in new[] { "btn_InspectionGrouplookup", "btn_fdate", "btn_tdate", "btn_reset", "btn_due" })
                    Assert.Contains(button + " Button \"\"\n", menu.Replace("\r", ""));
            }
        }
    }
}
