/*
 * Drives the menu jobs end to end. Each test opens its own DeviceSession, so it gets a fresh
 * server and device folder, feeds typed commands through Run and searches the printed screens for
 * the expected widget lines. Settings and LogIn are slices of the command list that
 * DeviceSession.Downloaded builds, so a test can stop after setup or after logging in without
 * downloading dues. Where a screen is printed more than once, a test cuts the output at the first
 * or last activity header before asserting, so only the intended screen is checked.
 */
using System.Linq;
using Xunit;

namespace RemoteInspection.Tests.App
{
    /// <summary>
    /// Jobs 1 (log in), 2 (settings), 4 (list and filter), 8 (report), 9 (inspection history), 23 (activity log) and
    /// 25 (about), run on the device host.
    /// </summary>
    public class MenuJobTests
    {
        // The start of DeviceSession.Downloaded: Settings pointed at the server and saved, then the inspector's login.
        static readonly string[] Settings = DeviceSession.Downloaded().Take(11).ToArray();
        /// <summary>
        /// These are the six commands after the eleven of Settings: username, password, the login
        /// tap and three waits. Both slices count positions in the first array of Downloaded, so
        /// inserting a command there shifts them.
        /// </summary>
        static readonly string[] LogIn = DeviceSession.Downloaded().Skip(11).Take(6).ToArray();

        [Fact]
        public void Login_ARefusedPasswordIsSaidAndTheFormStaysUsable_ThenTheMenuOpens()
        {
            using (var device = new DeviceSession())
            {
                // The wrong password is tried first and its screen printed, then the right one is
                // typed on the same form, so the menu can only appear after the second attempt.
                string shown = device.Run(Settings, "type et_username inspector", "type et_password wrongpass", "click btn_login",
                    "wait", "wait", "screen", "type et_password fire2026", "click btn_login", "wait", "wait", "screen");
                int menu = shown.IndexOf("activity MenuView");
                Assert.True(menu > 0, shown);
                // Everything printed before the menu header belongs to the refused attempt, so the
                // asserts below cannot be satisfied by a later screen.
                string refused = shown.Substring(0, menu);
                Assert.Contains("check_tv TextView \"Authentication failed - wrong username or password.", refused);
                // A disabled login button with empty text here would mean the form stayed locked
                // after the refusal.
                Assert.DoesNotContain("btn_login Button \"\" (disabled)", refused);
            }
        }

        [Fact]
        public void Settings_ClearingLocalDataIsConfirmed_AndTheSavedSettingsServeTheNextStart()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(Settings, "click btn_toolicon", "click btn_ClearDB", "dialog btn_okChanges", "wait", "screen");
                Assert.Contains("txt_alertchanges TextView \" Local data cleared successfully. \"", shown);

                // A second Run starts a new host process on the same device folder. Reaching the
                // menu with only the login commands shows that the settings saved before the clear
                // were still in place.
                Assert.Contains("activity MenuView", device.Run(LogIn, "screen"));
            }
        }

        [Fact]
        public void Settings_ClearingLocalDataCancelled_KeepsTheInspectionType()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(Settings, "click btn_toolicon", "click btn_ClearDB", "dialog btn_alertchanges", "screen");
                // This cuts the output at the last settings screen, the one printed after the
                // cancel, so earlier prints of the checkboxes cannot match.
                string after = shown.Substring(shown.LastIndexOf("activity SettingScreen"));
                Assert.Contains("chk_hydrant CheckBox [ ]", after);
                Assert.Contains("chk_all CheckBox [x]", after);
            }
        }

        [Fact]
        public void List_FilterByAddressListsTheDueThere_AndNoPermitColumnShowsForBuildings()
        {
            using (var device = new DeviceSession())
            {
                // Both zones are downloaded so the address filter has rows to leave out, and the
                // filter asks for due items with the address OAK.
                string shown = device.Run(DeviceSession.Downloaded("North zone", "South zone"), "click filter_btn",
                    "type txt_filterAddress OAK", "check chk_DueOnly", "click filterScreenshow_btn", "wait", "screen");
                string list = shown.Substring(shown.LastIndexOf("activity ViewInspections"));
                Assert.Contains("List_pi GridView 1 rows", list);
                Assert.Contains("txt_irfloor TextView \"Oak Street Diner\"", list);
                // The location button belongs to the permit columns, which the building list must
                // not show.
                Assert.DoesNotContain("buttonLocation", list);
            }
        }

        [Fact]
        public void List_UncheckingAllInspectionsShowsTheDueListWithItsDueDates()
        {
            using (var device = new DeviceSession())
            {
                // chk_showinsDueAll is toggled twice, and each toggle is followed by waits while
                // the list reloads.
                string shown = device.Run(DeviceSession.Downloaded("North zone", "South zone"), "check chk_showinsDueAll", "wait", "wait",
                    "check chk_showinsDueAll", "wait", "wait", "screen");
                string list = shown.Substring(shown.LastIndexOf("activity ViewInspections"));
                // In the due list the sno column carries a due date, and the text 1001 from the
                // other list must be gone.
                Assert.Contains("txt_irsno TextView \"01/15/27\"", list);
                Assert.DoesNotContain("txt_irsno TextView \"1001\"", list);
            }
        }

        [Fact]
        public void List_PermitButtonListsThePermitInspectionsWithTheirColumns()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(DeviceSession.Downloaded("South zone"), "click permit_btn", "wait", "wait", "screen");
                string list = shown.Substring(shown.LastIndexOf("activity ViewInspections"));
                // The permit list is recognised by its location button column and its single row.
                Assert.Contains("buttonLocation Button", list);
                Assert.Contains("List_pi GridView 1 rows", list);
                Assert.Contains("txt_permit_locAddressname TextView \"River Self Storage\"", list);
            }
        }

        [Fact]
        public void Report_TheTickedReportComesFromTheServerAndOpensInAViewer()
        {
            using (var device = new DeviceSession())
            {
                // Row 12 of the registration menu opens the report screen. The ticked report is
                // requested and sent, followed by three waits for the server reply.
                string shown = device.Run(DeviceSession.RegistrationMenuRow("South zone", 12), "click select_check", "wait", "click btn_ins_rlt_send", "wait", "wait", "wait", "screen");
                Assert.Contains("activity InsReportView", shown);
                Assert.Contains("select_check CheckBox [x]", shown);
                Assert.Contains("handed to another app: android.intent.action.VIEW", shown);
                Assert.Contains("InspectionResult.pdf application/pdf", shown);
            }
        }

        [Fact]
        public void History_ListsTheRegistrationsInspections_AndARowOpensItsViolations()
        {
            using (var device = new DeviceSession())
            {
                // Row 7 opens the inspection history, and its screen is printed both before and
                // after the first row is tapped.
                string shown = device.Run(DeviceSession.RegistrationMenuRow("South zone", 7), "screen", "item lV_menulookup 0", "wait", "wait", "screen");
                Assert.Contains("lV_menulookup ListView 1 rows", shown);
                Assert.Contains("activity ViolationHistory", shown);
            }
        }

        [Fact]
        public void ActivityLog_SavedActivityIsListed()
        {
            using (var device = new DeviceSession())
            {
                // Only settings and login run here, with no dues download, since the activity log
                // opens from the menu. The first lookup row is picked for both type fields, and
                // the date and time dialogs are accepted as given.
                string shown = device.Run(Settings.Concat(LogIn).ToArray(), "click activity_log", "wait", "wait",
                    "click btn_cptype", "wait", "item grid_lookup 0", "click btn_activitytype", "wait", "item grid_lookup 0",
                    "click btn_startdate", "dialog btn_mlok", "click btn_fromTime", "dialog btn_mlok", "type Hours_txt 1.5",
                    "type ActivityDetails_txt Fire drill at station 2", "click btn_save", "wait", "screen");
                Assert.Contains("gv_actlog GridView 1 rows", shown);
                Assert.Contains("txt_summary TextView \"Fire drill at station 2\"", shown);
            }
        }

        [Fact]
        public void About_OpensFromSettings()
        {
            using (var device = new DeviceSession())
            {
                // About is reached from Settings before any server is set, so no login or download
                // comes before it.
                string shown = device.Run(new[] { "click btn_login", "click btn_toolicon", "click btn_setting_about" }, "wait", "screen");
                Assert.Contains("activity AboutView", shown);
                Assert.Contains("txt_aboutaddress1 TextView \"100 Sample Street,\"", shown);
            }
        }
    }
}
