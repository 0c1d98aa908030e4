/*
 * Exercises fire systems, new registrations and the map on the device host, with its own
 * DeviceSession for each test. The fire system tests start at row 3 of the registration menu of
 * the first South zone due and open one subsystem form by its button. The registration test goes
 * back from the downloaded list before adding, and the map test uses row 5 for the North zone.
 */
using Xunit;

namespace RemoteInspection.Tests.App
{
    /// <summary>Jobs 12 (fire systems), 21 (registrations) and 24 (map), each from its screen on the device host.</summary>
    public class SystemsJobTests
    {
        [Fact]
        public void FireSystems_AFirePumpSavedFromItsScreenIsListed()
        {
            using (var device = new DeviceSession())
            {
                // The pump form is opened twice, once to save a location and once to cancel, so
                // the last screen printed shows where cancelling returns.
                string shown = device.Run(DeviceSession.RegistrationMenuRow("South zone", 3), "click btn_sfpumps", "wait", "wait",
                    "type editText1 Pump room A", "click uxmit_btn", "wait", "wait", "screen", "click btn_sfpumps", "wait", "wait",
                    "click ucancel_btn", "wait", "wait", "screen");
                Assert.Contains("txt_location TextView \"Pump room A\"", shown);
                // LastIndexOf finds the final activity header, and that header must be the systems
                // screen, not the pump form.
                Assert.StartsWith("activity Systems", shown.Substring(shown.LastIndexOf("activity ")));
            }
        }

        [Fact]
        public void FireSystems_AnEditedHoodKeepsItsNumber()
        {
            using (var device = new DeviceSession())
            {
                // Two hoods are saved, then the second one (list index 1) is reopened and its
                // location changed. The edited row must still carry number 2.
                string shown = device.Run(DeviceSession.RegistrationMenuRow("South zone", 3),
                    "click btn_shsystem", "wait", "wait", "type editText3 Kitchen 1", "click btn_uxmit", "wait", "wait",
                    "click btn_shsystem", "wait", "wait", "type editText3 Kitchen 2", "click btn_uxmit", "wait", "wait",
                    "item tl_Hood 1", "wait", "wait", "type editText3 Kitchen 2 EDITED", "click btn_uxmit", "wait", "wait", "screen");
                Assert.Contains("txt_sno TextView \"2\"  txt_type TextView \"\"  txt_location TextView \"Kitchen 2 EDITED\"", shown);
            }
        }

        [Fact]
        public void FireSystems_ACompanyPickedFromAFilteredLookupIsTheOneTapped()
        {
            using (var device = new DeviceSession())
            {
                // The lookup is filtered with Water before the first row is tapped. Index 0 is
                // therefore the first row of the filtered list, and the company field must get
                // that row.
                string shown = device.Run(DeviceSession.RegistrationMenuRow("South zone", 3), "click btn_ssprinkler", "wait", "wait",
                    "click sprctcpid", "wait", "wait", "type descedittxt Water", "item codvalsearchview 0", "wait", "screen");
                Assert.Contains("et_sprmcompany EditText \"City Water, Light and Power\"", shown);
            }
        }

        [Fact]
        public void FireSystems_TodayIsAcceptedAsTheLastTestDate()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(DeviceSession.RegistrationMenuRow("South zone", 3), "click btn_salarms", "wait", "wait",
                    "click btn_aldate", "dialog btn_dateok", "wait", "screen");
                // Accepting the date dialog unchanged gives today, formatted as
                // month-day-two-digit-year to match the field.
                Assert.Contains("et_alcurrendate EditText \"" + System.DateTime.Today.ToString("MM-dd-yy") + "\"", shown);
            }
        }

        [Fact]
        public void Registrations_ARegistrationAddedFromTheMenuIsCreated()
        {
            using (var device = new DeviceSession())
            {
                // Each lookup takes a fixed row of gv_lookup_codedlist, with the zone taking the
                // second row. The date dialog is accepted, and the address and business are typed
                // before adding.
                string shown = device.Run(DeviceSession.Downloaded("South zone"),
                    "back", "wait", "click btn_addreg", "wait", "wait",
                    "click btn_Building", "wait", "item gv_lookup_codedlist 0", "click btn_SearchZone", "wait", "item gv_lookup_codedlist 1",
                    "click btn_SearchCycle", "wait", "item gv_lookup_codedlist 0", "click btn_SearchMonth", "wait", "item gv_lookup_codedlist 0",
                    "click btn_RegDate", "dialog OK", "type txt_StreetNum 77 ELM ST", "type txt_City Springfield", "type txt_Zip 62704",
                    "type txt_Business Elm Street Bakery", "click btn_add", "wait", "wait", "wait", "screen");
                // The expected text holds a literal backslash followed by n between the business
                // name and the street.
                Assert.Contains("Elm Street Bakery\\n77 ELM ST", shown);
                Assert.Contains("Registration Created Successfully", shown);
            }
        }

        [Fact]
        public void Map_ShowsTheRegistrationsMarker()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(DeviceSession.RegistrationMenuRow("North zone", 5), "screen");
                Assert.Contains("activity MapScreen", shown);
                Assert.Contains("Corner Hardware 120 MAIN ST[Reg# 1001 ]", shown);
            }
        }
    }
}
