/*
 * Checks the elevator form under More Property Details, reached as row 2 of the registration menu
 * of the first South zone due. Each test adds two elevators in one session, then reads either the
 * list or the form after picking one.
 */
using Xunit;

namespace RemoteInspection.Tests.App
{
    /// <summary>Elevators added one after the other from More Property Details (job 11).</summary>
    public class PropertyElevatorTests
    {
        [Fact]
        public void ElevatorsWithoutRoomOrRegistrationNumberAreListedWithWhatWasEntered()
        {
            using (var device = new DeviceSession())
            {
                // The second elevator is typed after the first save, so it shows what the reset
                // form keeps: the registration number and notes, with an empty key info column.
                string shown = device.Run(DeviceSession.RegistrationMenuRow("South zone", 2),
                    // the first with its location alone (no registration number), the second after the form was reset (no room picked)
                    "click AddElevator", "wait", "wait", "type txt_location Shaft A", "click btn_uxmit", "wait", "wait",
                    "type txt_location Shaft B", "type txt_elevregnbr E-77", "type txt_notes hydraulic", "click btn_uxmit", "wait", "wait", "screen");
                Assert.Contains("txt_ALocation TextView \"Shaft A\"", shown);
                Assert.Contains("txt_ALocation TextView \"Shaft B\"", shown);
                Assert.Contains("txt_SEReg TextView \"E-77\"  txt_SKeyInfo TextView \"\"  txt_Cmts TextView \"hydraulic\"", shown);
            }
        }

        [Fact]
        public void PickingAnElevatorWithoutStandbyPowerUnchecksTheBoxThatTheLastPickChecked()
        {
            using (var device = new DeviceSession())
            {
                string shown = device.Run(DeviceSession.RegistrationMenuRow("South zone", 2),
                    "click AddElevator", "wait", "wait", "type txt_location Shaft A", "check chk_sp", "click btn_uxmit", "wait", "wait",
                    "type txt_location Shaft B", "click btn_uxmit", "wait", "wait", "item gvElevator 0", "wait", "item gvElevator 1", "wait", "screen");
                // The last form print is the one made after picking the second elevator. That
                // elevator was saved without standby power, after the first had the box checked.
                string last = shown.Substring(shown.LastIndexOf("activity AddElevatorView"));
                Assert.Contains("txt_location EditText \"Shaft B\"", last);
                Assert.Contains("chk_sp CheckBox [ ]", last);
            }
        }
    }
}
