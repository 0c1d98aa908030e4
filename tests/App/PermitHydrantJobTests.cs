/*
 * Checks the permit and hydrant screens through the device host, plus one in-process test of the
 * permit report's parameter list. PermitOpen and the hydrant command lists from DeviceSession give
 * the starting points, and each test appends its own taps and reads the printed screens. The
 * in-process test builds the report activity and its grid directly, without a host process, and is
 * placed in a named test collection.
 */
using System.Linq;
using Android.App;
using Android.Widget;
using RemoteInspection.MonoAndroid;
using Xunit;

namespace RemoteInspection.Tests.App
{
    /// <summary>
    /// Jobs 19, 20 and 22: the downloaded permit inspection opened from the list's permit button, its QA form and
    /// history; the same inspection passed and finalized up to its report; hydrant mode's inquiry, specification
    /// and a hydrant inspection.
    /// </summary>
    public class PermitHydrantJobTests
    {
        /// <summary>The dues downloaded, the permit list shown, its first permit inspection open.</summary>
        static string[] PermitOpen()
        {
            // Ends with a screen dump, so every test using it also prints the opened permit
            // inspection.
            return DeviceSession.Downloaded("South zone").Concat(new[]
            {
                "click permit_btn", "wait", "wait", "item List_pi 0", "wait", "click btn_inspection", "wait", "wait", "screen",
            }).ToArray();
        }

        [Fact]
        public void Permits_InspectionOpensWithItsQAFormAndHistory()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(PermitOpen(), "click qaform", "wait", "wait", "screen", "back", "wait", "wait",
                    "click btn_inspHis", "wait", "wait", "screen");
                Assert.Contains("activity PermitInspection", shown);
                Assert.Contains("activity PermitQAForm", shown);
                Assert.Contains("activity PermitInspectionHistory", shown);
            }
        }

        [Fact]
        public void PermitQAForm_CancelButtonReturnsToThePermitInspection()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(PermitOpen(), "click qaform", "wait", "wait", "click cancel_btn", "wait", "wait", "screen");
                // The last line that starts with "activity " names the screen on top; Trim drops a
                // trailing carriage return before the comparison.
                Assert.Equal("activity PermitInspection", shown.Split('\n').Last(l => l.StartsWith("activity ")).Trim());
            }
        }

        [Fact]
        public void PermitReport_PassedInspectionIsFinalizedAndReported()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(PermitOpen(), "click PI_Pass", "wait", "click print_btn", "wait", "dialog x_ok",
                    "wait", "wait", "wait", "screen");
                Assert.Contains("activity PermitReport", shown);
            }
        }

        [Fact]
        public void Hydrants_SpecificationIsUpdatedAndAnInspectionTakesTheHydrantOffTheDueList()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(DeviceSession.HydrantsDownloaded.Concat(DeviceSession.HydrantSaved).Concat(DeviceSession.HydrantInspected).ToArray(), "screen");
                Assert.Contains("activity HydrantEnquiryView", shown);
                // The hydrant list shows 2 rows before the inspection and 1 row after it, so both
                // row counts appear in the output.
                Assert.Contains("List_pi GridView 2 rows", shown);
                Assert.Contains("txt_dia TextView \"Hydrant updated successfully\"", shown);
                Assert.Contains("List_pi GridView 1 rows", shown);
            }
        }

        [Fact]
        public void Hydrants_SpecificationWithADecimalStaticPressureGetsItsAvailableFlow()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(DeviceSession.HydrantsDownloaded, "item List_pi 0", "wait", "click btn_registration", "wait", "wait",
                    "type txt_coefficient 0.9", "type txt_outletsize 2.5", "type txt_pitotpres 25", "type txt_staticpres 45.5", "type txt_residpres 30", "screen");
                // 1098 is the available flow the app shows for these five inputs; a failure to
                // take 45.5 as the static pressure would show a different value.
                Assert.Contains("txt_availflow TextView \"1098\"", shown);
            }
        }

        [Fact]
        public void Hydrants_AHydrantWithoutInspectionChosenAfterAnInspectedOne_StartsANewInspection()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(DeviceSession.HydrantsDownloaded.Concat(DeviceSession.HydrantInspected).ToArray(),
                    "click chk_showinsDueAll", "wait", "wait", "item List_pi 0", "wait", "click chk_showinsDueOnly", "wait", "wait",
                    "item List_pi 0", "wait", "click btn_inspection", "wait", "wait", "screen");
                string inspection = shown.Substring(shown.LastIndexOf("activity HydrantInspectionView"));
                // The activity type button must be usable for the unvisited hydrant, while quit
                // stays disabled, since the new inspection is not yet saved.
                Assert.DoesNotMatch("btn_activitytype Button .*\\(disabled\\)", inspection);
                Assert.Contains("btn_quit Button \"\" (disabled)", inspection);
            }
        }
    }

    /// <summary>Job 20's parameter dialog: its rows as the list draws them (this server's reports ask for none).</summary>
    [Collection("In process")]
    public class PermitReportParameterTests
    {
        /// <summary>
        /// Tests in the same xUnit collection run one at a time, which keeps the static host setup
        /// of one test from mixing with another.
        /// </summary>
        [Fact]
        public void ATickedYesNoParameterStaysTickedWhenItsRowIsDrawnAgain()
        {
            // Set before any activity is built, so the host resolves the app's resources from the
            // app assembly.
            Host.AppAssembly = typeof(Login).Assembly;
            var report = new PermitReport();
            // The adapter gets a single parameter string, so the grid lays out one row.
            var grid = new GridView(report) { Adapter = new PermitParamAdapter(report, new[] { "a;T:Boolean;b;N:Signed" }) };
            grid.LayoutRows();
            var yes = grid.GetChildAt(0).FindViewById<CheckBox>(Resource.Id.cbbyes);
            // The CheckBox fetched after the first layout is clicked and then read again after the
            // second layout, which would show a tick cleared when the row is drawn again.
            yes.PerformClick();
            grid.LayoutRows();
            Assert.True(yes.Checked);
        }
    }
}
