/*
 * Declares an empty class whose only member is a parameterless constructor with no body.
 */
namespace RemoteInspection.VM
{
    public class Helper
    {
        public Helper()
        {
        }
    }
}
