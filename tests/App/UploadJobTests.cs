/*
 * Runs MenuView uploads for registration edits, permit inspections and hydrants through the device
 * host. Upload is appended to each scenario and ends with a screen dump. PermitInspected is built
 * once from the South zone download and shared by both permit tests. Assertions check the app's
 * log counts and messages before and after sending, and the dumps after it.
 */
using System.Linq;
using Xunit;

namespace RemoteInspection.Tests.App
{
    /// <summary>Job 7 beyond building inspections: registration changes, permit inspections and hydrants uploaded from MenuView.</summary>
    public class UploadJobTests
    {
        /// <summary>
        /// Four waits follow the confirm dialog so the upload can finish before the screen is
        /// dumped.
        /// </summary>
        static readonly string[] Upload = { "click upload_btn", "wait", "dialog ok_btn", "wait", "wait", "wait", "wait", "screen" };
        // The permit inspection of the South zone passed with its QA form done, back on the list.
        static readonly string[] PermitInspected = DeviceSession.Downloaded("South zone").Concat(new[]
        {
            "click permit_btn", "wait", "wait", "item List_pi 0", "wait", "click btn_inspection", "wait", "wait", "click PI_Pass", "wait",
            "click qaform", "wait", "wait", "click btn_YES", "click btn_YES 1", "click done_btn", "wait", "wait",
            "type PIS_RC_Inspectorname Dana Moreno", "click done_btn", "wait", "wait",
        }).ToArray();

        [Fact]
        public void EditedPropertyDetailsGoUpAndTheRegistrationIsKept()
        {
            using (var device = new DeviceSession())
            {
                // Only the attic box is changed, then back twice to MenuView; after the upload the
                // list is reopened with chk_showAll so kept registrations show as well.
                string shown = device.Run(DeviceSession.RegistrationMenuRow("South zone", 1).Concat(new[]
                {
                    "check chk_attic", "click btn_Insupdate", "wait", "wait", "dialog custbtn_ok", "back", "wait", "back", "wait", "wait",
                }).Concat(Upload).ToArray(), "dialog ok_btn", "click view_btn", "wait", "wait", "check chk_showAll", "wait", "wait", "screen");
                Assert.Contains("All Data Uploaded to server", shown);
                Assert.Contains("txt_irfloor TextView \"River Self Storage\"", shown.Substring(shown.LastIndexOf("activity ViewInspections")));
            }
        }

        [Fact]
        public void ACompletedPermitInspectionGoesUpAndTheCountIsZero()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(PermitInspected.Concat(new[] { "back", "wait" }).Concat(Upload).ToArray());
                // The completed permit count is logged as 1 before sending, and the last MenuView
                // dump must show 0 completed afterwards.
                Assert.Contains("RetrieveCompletedInspectedPermitID Count is:1", shown);
                Assert.Contains("All Data Uploaded to server", shown);
                Assert.Contains("CompletedInspectionCount TextView \"0\"", shown.Substring(shown.LastIndexOf("activity MenuView")));
            }
        }

        [Fact]
        public void APermitInspectionGoesUpAfterARegistrationWasOpened()
        {
            using (var device = new DeviceSession())
            {
                // Opening and leaving the registration of the first listed item between inspection
                // and upload must not stop the permit inspection from going up.
                string shown = device.Run(PermitInspected.Concat(new[]
                {
                    "item List_pi 0", "wait", "click btn_registration", "wait", "wait", "back", "wait", "wait", "back", "wait",
                }).Concat(Upload).ToArray());
                Assert.Contains("All Data Uploaded to server", shown);
            }
        }

        [Fact]
        public void InHydrantModeTheEditedHydrantAndBothSavedInspectionsGoUp()
        {
            using (var device = new DeviceSession())
            {
                // HydrantSaved edits one hydrant and HydrantInspected runs twice, so two
                // inspections and one edited hydrant are pending when Upload runs.
                string shown = device.Run(DeviceSession.HydrantsDownloaded.Concat(DeviceSession.HydrantSaved).Concat(DeviceSession.HydrantInspected)
                    .Concat(DeviceSession.HydrantInspected).Concat(new[] { "back", "wait", "wait" }).Concat(Upload).ToArray());
                // The counts are logged before sending, 2 inspections and 1 edited hydrant, and
                // both read 0 in the lines checked after it.
                Assert.Contains("CompletedHydrant Count is:2", shown);
                Assert.Contains("RetrieveAddorEditHydrantID count is1", shown);
                Assert.Contains("All Data Uploaded to server", shown);
                Assert.Contains("RetrieveCompletedHydrantInsID Count is:0", shown);
                Assert.Contains("RetrieveAddorEditHydrantID count is0", shown);
            }
        }
    }
}
