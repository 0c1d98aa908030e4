using Xunit;

namespace RemoteInspection.Tests.App
{
    /// <summary>Job 3: the dues of the zone chosen in MenuView are downloaded and listed.</summary>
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
                Assert.DoesNotContain("Oak Street Diner", shown);
            }
        }
    }
}
