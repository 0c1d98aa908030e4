/*
 * Runs inspections end to end through the device host: violations recorded, edited and abated,
 * checklist locations, imminent hazards, the Start step locking No Entry and Cancel, signing and
 * upload. Most tests start from the South zone download plus a prefix of Started, so each one
 * reaches the screen it needs without repeating steps. The North zone test instead marks two dues
 * as No Entry and uploads them with one tap. Assertions read the host's printed screens and log
 * lines, often only the last dump of one activity.
 */
using System.Linq;
using Xunit;

namespace RemoteInspection.Tests.App
{
    /// <summary>Jobs 5, 6 and 7: an inspection started from Select Inspections, performed, finalized and uploaded.</summary>
    public class InspectionJobTests
    {
        /// <summary>
        /// Opens the first due inspection, starts it, then records one violation with its nature
        /// text and saves. Take(8) stops right after btn_sStart and its waits, while the inspection
        /// is started but has no violation; Take(12) also opens the violation detail and types its
        /// text but stops before btn_vidsavereturn saves it.
        /// </summary>
        static readonly string[] Started = { "item List_pi 0", "click btn_inspection", "wait", "wait", "check chk_action", "click btn_sStart", "wait", "wait",
            "click btn_detail", "wait", "wait", "type ac_vidnatureaction Keep the exit clear", "click btn_vidsavereturn", "wait", "wait" };

        [Fact]
        public void AViolationIsSavedOnThePerformedInspection()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(DeviceSession.Downloaded("South zone").Concat(Started).ToArray(), "screen");
                Assert.Contains("txt_irnatureaction TextView \"Keep the exit clear\"", shown);
                // The button text is matched exactly, trailing space included.
                Assert.Contains("pi_totalviocount Button \"OPEN VIOLATION (1) \"", shown);
            }
        }

        [Fact]
        public void AnAbatedViolationIsListedWithItsStatus()
        {
            using (var device = new DeviceSession())
            {
                // Reopens the saved violation from pi_list, marks it abated, saves, then filters
                // the list, which must still show it with the status Abated.
                string shown = device.Run(DeviceSession.Downloaded("South zone").Concat(Started).ToArray(),
                    "item pi_list 0", "wait", "wait", "click rdb_vidabated", "click btn_vidsavereturn", "wait", "wait", "check chk_showonlyunabt", "wait", "wait", "screen");
                Assert.Contains("txt_irnatureaction TextView \"Keep the exit clear\"", shown);
                Assert.Contains("txt_irstatus TextView \"Abated\"", shown);
            }
        }

        [Fact]
        public void AnActionCheckedAgainInAReopenedChecklistCategoryKeepsItsLocation()
        {
            using (var device = new DeviceSession())
            {
                // Lobby picked for the category's action; the category reopened, its action unticked and ticked again.
                string shown = device.Run(DeviceSession.Downloaded("South zone").Concat(Started.Take(8)).ToArray(),
                    "click btn_checklist", "wait", "wait", "click btn_categoryName 0", "wait", "click btn_vidlocationlookup", "wait", "item lv_srhcriteria 0",
                    "check chk_action", "dialog btn_mlok", "click btn_categoryName 0", "wait", "check chk_action", "check chk_action", "dialog btn_mlok",
                    "click btn_chksavereturn", "wait", "wait", "screen", "item pi_list 0", "wait", "wait", "screen");
                Assert.Contains("txt_irlocation TextView \"Lobby\"", shown);
                // Only the violation screen opened last is searched, so the location must survive
                // the untick and tick.
                Assert.Contains("ac_vidlocation AutoCompleteTextView \"Lobby\"", shown.Substring(shown.LastIndexOf("activity ViolationDtls")));
            }
        }

        [Fact]
        public void AnImminentHazardUntickedOnASavedViolationStaysUntickedWhenReopened()
        {
            using (var device = new DeviceSession())
            {
                // After Take(12) the violation is still unsaved; the hazard is ticked with a date
                // and saved, then reopened, unticked and confirmed, and the hazard dialog is
                // opened once more so the final screen shows its box.
                string shown = device.Run(DeviceSession.Downloaded("South zone").Concat(Started.Take(12)).ToArray(),
                    "click btn_imminent", "check chkimminent", "click btn_date", "dialog Dateok", "click btnok", "click btn_vidsavereturn", "wait", "wait",
                    "item pi_list 0", "wait", "wait", "click btn_imminent", "check chkimminent", "click btnok", "click btn_imminent", "screen");
                Assert.Contains("chkimminent CheckBox [ ]", shown);
            }
        }

        [Fact]
        public void AStartedInspectionCanNoLongerBeMarkedNoEntryOrCancelled()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(DeviceSession.Downloaded("South zone").Concat(Started.Take(8)).ToArray(), "back", "wait", "wait", "screen");
                // The last SelectInspections dump is the one shown after going back from the
                // started inspection.
                string select = shown.Substring(shown.LastIndexOf("activity SelectInspections"));
                Assert.Contains("btn_sNoEntry Button \"\" (disabled)", select);
                Assert.Contains("btn_sCancel Button \"\" (disabled)", select);
            }
        }

        [Fact]
        public void TheSignedResultIsFinalizedAndUploaded()
        {
            using (var device = new DeviceSession())
            {
                // The result is dated, signed on the canvas and named; the first screen dump shows
                // the report button's caption before it is tapped, and the log lines that follow
                // show the signature saved and the result packet uploaded.
                string shown = device.Run(DeviceSession.Downloaded("South zone").Concat(Started).ToArray(),
                    "type date_et1 01-15-2027", "click btn_email_print", "wait", "wait", "check chk_sign", "sign card_addPicture_container", "type editText4 Pat Lindqvist", "screen", "click btn_irViewPdf", "dialog btn_yes", "wait", "wait", "screen");
                Assert.Contains("btn_irViewPdf Button \"Print/Email Report\"", shown);
                Assert.Contains("Saving signature as binary Ended", shown);
                Assert.Contains("InsResultPacket uploaded successfully completed", shown);
            }
        }

        [Fact]
        public void OneTapUploadsBothCompletedInspections()
        {
            // Each pass marks the first listed due as No Entry; it runs twice, so two inspections
            // are completed before the upload.
            string[] noEntry = { "item List_pi 0", "click btn_inspection", "wait", "wait", "check chk_action", "click btn_sNoEntry", "wait", "wait" };
            using (var device = new DeviceSession())
            {
                string shown = device.Run(DeviceSession.Downloaded("North zone").Concat(noEntry).Concat(noEntry).ToArray(),
                    "back", "wait", "wait", "click upload_btn", "wait", "dialog ok_btn", "wait", "wait", "screen");
                // The count is logged as 2 before the upload and as 0 after it, so both log lines
                // must appear.
                Assert.Contains("RetrieveCompletedInspectedRegID Count is:2", shown);
                Assert.Contains("Fire Incident Zone - 2 Reports", shown);
                Assert.Contains("RetrieveCompletedInspectedRegID Count is:0", shown);
            }
        }
    }
}
