/*
 * Tests a registration's property details and building features: property fields, atriums, fire
 * escapes, floors, closing a registration and changing its occupancy. Most tests open the
 * registration menu through DeviceSession.RegistrationMenuRow and tap one of its rows, then read
 * the last dump of the screen they edited via LastScreen. PropertyDetailsCultureTests runs in
 * process instead: it fills the test database, sets the selected registration in AppGlobal,
 * switches the default culture and runs the view model's update command directly.
 */
using System;
using System.Globalization;
using System.Threading;
using Belrinia.Global.Device.DAL;
using MvvmCross;
using MvvmCross.Navigation;
using RemoteInspection.BL;
using RemoteInspection.DB;
using RemoteInspection.VM;
using ZENDATRO.Phoenix.Object.Inspection;
using Xunit;

namespace RemoteInspection.Tests.App
{
    /// <summary>Jobs 10 and 11: a downloaded registration's property details and building features, edited from its screens.</summary>
    public class PropertyJobTests
    {
        /// <summary>
        /// Cuts the output at the last dump of the named activity; if the activity was never
        /// printed, LastIndexOf returns -1 and Substring throws, so the test fails with an
        /// exception rather than an assertion.
        /// </summary>
        static string LastScreen(string shown, string activity)
        {
            return shown.Substring(shown.LastIndexOf("activity " + activity));
        }

        [Fact]
        public void PropertyDetailsAreSavedAndReadBack()
        {
            using (var device = new DeviceSession())
            {
                // After the save the menu steps navigate away and back to the property screen, so
                // its last dump shows the values read back and not only the ones typed.
                string shown = device.Run(DeviceSession.RegistrationMenuRow("South zone", 1),
                    "check chk_attic", "type txt_nooffloor 3", "type txt_constyearoptionedit 1998", "type txt_hoursofop 9-5", "click btn_Insupdate", "wait", "wait",
                    "dialog custbtn_ok", "click btn_menu", "item gridmenu 2", "wait", "wait", "click btn_menu", "item menu_buttons 1", "wait", "wait", "screen");
                Assert.Contains("Property details updated successfully.", shown);
                string reopened = LastScreen(shown, "PropertyDtls");
                Assert.Contains("chk_attic CheckBox [x]", reopened);
                Assert.Contains("txt_nooffloor EditText \"3\"", reopened);
                Assert.Contains("txt_constyearoptionedit TextView \"1998\"", reopened);
                Assert.Contains("txt_hoursofop EditText \"9-5\"", reopened);
            }
        }

        [Fact]
        public void AnAtriumIsAddedAndAClosedRegistrationChangesOccupancy()
        {
            using (var device = new DeviceSession())
            {
                // The first submit is sent empty to get the missing-entry status, then the form is
                // filled and sent again; afterwards the registration is closed with a reason and
                // date before the occupancy is changed.
                string shown = device.Run(DeviceSession.RegistrationMenuRow("South zone", 2),
                    "click AddAtrium", "wait", "wait", "click uxmit_btn", "wait", "screen", "dialog logoncancel",
                    "type txt_ACAddress North lobby", "type txt_address key at desk", "click uxmit_btn", "wait", "wait", "back", "wait", "wait", "screen",
                    "back", "wait", "wait", "item List_pi 0", "wait", "click btn_registration", "wait", "wait", "check chk_regclosed", "type et_reasondesc Business sold", "click btn_closedddtm", "dialog OK",
                    "click btn_chocc", "wait", "wait", "dialog btn_ok", "click btn_chocc", "wait", "wait", "screen");
                Assert.Contains("statusId TextView \"Required entry missing!\"", shown);
                Assert.Contains("txt_pdele_elelocation TextView \"North lobby\"", LastScreen(shown, "MorePropDtls"));
                Assert.Contains("Registration Closed sucessfully.", shown);
                Assert.Contains("activity AddOccupNameView", shown);
            }
        }

        [Fact]
        public void TodayIsAcceptedAsAFireEscapesLastInspectionDate()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(DeviceSession.RegistrationMenuRow("South zone", 2),
                    "click AddFireEscape", "wait", "wait", "click btn_FSLIdate", "dialog btn_Dateok", "wait", "screen");
                Assert.DoesNotContain("Date Must not be in Future", shown);
                // The field must show today's date in month-day-year form with two-digit year.
                Assert.Contains("et_lsdvalue EditText \"" + System.DateTime.Today.ToString("MM-dd-yy") + "\"", LastScreen(shown, "AddFireEscapeView"));
            }
        }

        [Fact]
        public void AFloorAddedAfterAnotherWithoutItsHeightKeepsItsSizeAndFireFlow()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(DeviceSession.RegistrationMenuRow("South zone", 2),
                    "click AddFloor", "wait", "wait", "click btn_SOTypeSearch", "wait", "item codedgrid 0", "type txt_length 10", "type txt_width 25",
                    "type txt_height 12", "click btn_uxmit", "wait", "wait", "click btn_SOTypeSearch", "wait", "item codedgrid 1", "type txt_length 20",
                    "type txt_width 30", "click btn_uxmit", "wait", "wait", "screen");
                string floors = LastScreen(shown, "AddFloorsView");
                // The second floor is given no height, so it shows 0, while its area is still
                // length times width: 20 × 30 = 600.
                Assert.Contains("txt_ffloor TextView \"Second floor\"  txt_flength TextView \"20\"  txt_fwidth TextView \"30\"  txt_fheight TextView \"0\"  txt_fsqfeet TextView \"600\"", floors);
                Assert.Contains("txt_fffgpm TextView \"100\"", floors);
            }
        }

        [Fact]
        public void TheOnlyOtherRegistrationIsTakenAsTheNewOccupancysParent()
        {
            using (var device = new DeviceSession())
            {
                // North zone is used here; after the registration is closed and the no-parent
                // dialog is dismissed, the parent lookup's first row is chosen, which must trigger
                // the address question.
                string shown = device.Run(DeviceSession.Downloaded("North zone"), "item List_pi 0", "wait", "click btn_registration", "wait", "wait",
                    "check chk_regclosed", "type et_reasondesc Business sold", "click btn_closedddtm", "dialog OK", "click btn_chocc", "wait", "wait",
                    "dialog btn_ok", "click btn_chocc", "wait", "wait", "dialog NoParentReg", "click btn_parentreg", "wait", "wait", "item gv_ViewOccuCodes 0", "wait", "screen");
                Assert.Contains("Do you want to update the parent registration address as the base address?", shown);
            }
        }
    }

    /// <summary>Job 10's save on a device whose culture puts the day before the month.</summary>
    [Collection("In process")]
    public class PropertyDetailsCultureTests
    {
        /// <summary>
        /// Exercises the view model directly, so the assertions read the saved database row instead
        /// of printed screens.
        /// </summary>
        [Fact]
        public void APickedCertificateDateIsSavedAsPickedUnderADayMonthCulture()
        {
            TestDB.Create();
            // The view model's navigation calls need this service registered before it is
            // constructed.
            Mvx.RegisterSingleton<IMvxNavigationService>(new RemoteInspection.Tests.VM.Navigation());
            AppGlobal.GetInstance();
            DALUtil dal = new DALUtil();
            // Inserts the master row, RegID 10 and JurisID 1001, that the update writes to and
            // GetPropertyDtls reads back.
            new InsMasterDB().Insert(ref dal, new InsMaster { RegID = 10, JurisID = 1001, RegNo = 500 });
            // Both the selected id and its data point at that same row, so the update targets it.
            AppGlobal.SelectedRegistration = 10;
            AppGlobal.SelectedRegistrationData = new InsMaster { RegID = 10, JurisID = 1001 };
            CultureInfo before = CultureInfo.DefaultThreadCurrentCulture;
            // en-GB parses dates day first; the restore in finally keeps this default from leaking
            // into later tests.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-GB");
            try
            {
                // The date picker's text for 15 March 2024.
                PropertyDtlsViewModel property = new PropertyDtlsViewModel { ValidCODtmm = new DateTime(2024, 3, 15).ToString("MM-dd-yy") };
                // The update completes asynchronously, so the test waits up to 30 seconds for
                // either the finish event or an alert.
                bool saved = false;
                string alert = null;
                property.evtPropertyDtlsUpdateFinish += () => saved = true;
                property.evtPageNavagationAlert += () => alert = property.NavagationErrorMsg;
                property.cmdUpdatePropertyDtls.Execute(null);
                Assert.True(SpinWait.SpinUntil(() => saved || alert != null, 30000));
                // An alert means the date was rejected instead of saved.
                Assert.Null(alert);
                // The text is "03-15-24"; read day first, 15 would be the month, so an equal date
                // here shows it was parsed month first.
                Assert.Equal(new DateTime(2024, 3, 15), new InsMasterBL().GetPropertyDtls(10, 1001).ValidCODttm);
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = before;
            }
        }
    }
}
