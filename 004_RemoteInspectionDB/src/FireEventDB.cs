/*
 * Declares a FireEventDB class whose only member is an empty parameterless constructor.
 */
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using RemoteInspection.DB;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    public class FireEventDB
    {
        public FireEventDB()
        {
        }
    }
}
