/*
 * Runs each record job from the registration menu of the first South zone due, with one fresh
 * DeviceSession per test. Open selects the menu row, sends the test's own commands and always ends
 * with two waits and a screen print, so each assertion reads the screen left after the last
 * action. The menu rows used are 4 contacts, 6 notes, 8 pre-plan, 9 hazmat, 10 attachments and 11
 * address flags.
 */
using System.Linq;
using Xunit;

namespace RemoteInspection.Tests.App
{
    /// <summary>
    /// Jobs 13 to 18: the registration's records (contacts, address flags, hazmat flags, notes, attachments,
    /// pre-plan), each opened from the registration menu of the first listed due and added to from its screen.
    /// </summary>
    public class RecordJobTests
    {
        /// <summary>The dues downloaded, the first one's registration open, its menu row <paramref name="row"/> tapped.</summary>
        static string Open(DeviceSession device, int row, params string[] then)
        {
            // The then commands go after the download and the menu tap, and the trailing print is
            // added here rather than in each test.
            return device.Run(DeviceSession.RegistrationMenuRow("South zone", row), then.Concat(new[] { "wait", "wait", "screen" }).ToArray());
        }

        [Fact]
        public void Contacts_AddedContactIsListed()
        {
            using (var device = new DeviceSession())
            {
                // The relation is picked by ticking Owner in a dialog. The ten typed phone digits
                // are expected back grouped, with the area code in brackets and a dash before the
                // last four.
                string shown = Open(device, 4, "click btn_add", "wait", "wait", "click btn_ACRelation", "wait", "check Owner", "dialog btn_ok",
                    "type txt_ACFirstName Pat", "type txt_ACLastName Lindqvist", "type txt_ACPNum 2175550101", "click btn_uxmit");
                Assert.Contains("activity Contact", shown);
                Assert.Contains("txt_name TextView \"Lindqvist, Pat  \"  txt_phone TextView \"(217)555-0101\"  txt_relation TextView \"Owner\"", shown);
            }
        }

        [Fact]
        public void AddressFlags_AddedFlagIsListed()
        {
            using (var device = new DeviceSession())
            {
                string shown = Open(device, 11, "click btn_activedt", "wait", "dialog btn_Dateok", "click btn_dispcon", "wait", "item gv_gridview 0",
                    "type txt_comment Dog on premises", "click btn_add");
                Assert.Contains("activity AddAddressFlag", shown);
                Assert.Contains("txt_remarks TextView \"Dog on premises\"  txt_dispcon TextView \"Always display\"", shown);
            }
        }

        [Fact]
        public void Hazmat_FirstChemicalOfTheLookupIsFlagged()
        {
            using (var device = new DeviceSession())
            {
                // The first lookup row is picked, and the list shows it as name slash DOT number,
                // which matches RecordHazMatTests putting Gasoline first.
                string shown = Open(device, 9, "click chemicalname_btn", "wait", "wait", "item gdspinner 0", "wait",
                    "type txt_capacity 500", "type txt_comments Pumps beside loading dock", "click btn_save");
                Assert.Contains("activity AddHazmat", shown);
                Assert.Contains("txt_idno TextView \"Gasoline/1203\"", shown);
                Assert.Contains("txt_capacity TextView \"500\"  txt_cmts TextView \"Pumps beside loading dock\"", shown);
            }
        }

        [Fact]
        public void Notes_SavedNoteIsListed()
        {
            using (var device = new DeviceSession())
            {
                string shown = Open(device, 6, "type txt_comment Exit sign over rear door not lit", "click btn_save");
                Assert.Contains("activity NotesView", shown);
                Assert.Contains("txt_ncmts TextView \"Exit sign over rear door not lit\"", shown);
            }
        }

        [Fact]
        public void Attachments_PhotoFromTheCameraIsSavedAndListed()
        {
            using (var device = new DeviceSession())
            {
                // The camera capture is saved under a name that starts with Capture_ followed by
                // text the test does not fix, so only the prefix is matched.
                string shown = Open(device, 10, "click cameraButton1", "wait", "wait", "click btn_savepic");
                Assert.Contains("activity Attachment", shown);
                Assert.Contains("list_photos GridView 1 rows", shown);
                Assert.Contains("txt_filename TextView \"Capture_", shown);
            }
        }

        [Fact]
        public void PrePlan_OpensForTheRegistration()
        {
            using (var device = new DeviceSession())
            {
                // No commands follow the menu tap, so opening the pre-plan alone must show the
                // business name and the file grid.
                string shown = Open(device, 8);
                Assert.Contains("activity PrePlan", shown);
                Assert.Contains("txt_rdbusinessname TextView \"River Self Storage\"", shown);
                Assert.Contains("preplan_file GridView", shown);
            }
        }
    }
}
