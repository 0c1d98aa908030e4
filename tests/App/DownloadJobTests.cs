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
                // Oak Street Diner shows once registration 1002 is downloaded by number in the
                // next test; the zone download alone must not bring it.
                Assert.DoesNotContain("Oak Street Diner", shown);
            }
        }

        [Fact]
        public void ARegistrationDownloadedByItsNumberIsListed()
        {
            using (var device = new DeviceSession())
            {
                // Back in MenuView, registration 1002 is downloaded and its dialog dismissed
                // before the list is opened again.
                string shown = device.Run(DeviceSession.Downloaded("South zone"), "back", "wait", "wait", "type txt_MenuRegNo 1002", "click vwdownload_btn",
                    "wait", "wait", "wait", "dialog ok_btn", "click view_btn", "wait", "wait", "check chk_showAll", "wait", "wait", "screen");
                Assert.Contains("Downloaded Successfully...", shown);
                Assert.Contains("txt_irfloor TextView \"Oak Street Diner\"", shown);
            }
        }
    }
}
