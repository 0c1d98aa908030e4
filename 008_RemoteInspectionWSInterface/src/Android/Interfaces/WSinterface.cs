/*
 * Declares a class that implements ISoapService but adds no members.
 */
using RemoteInspection.Objects.Android;

namespace RemoteInspection.WSInterface.Android.Interfaces
{
    class WSinterface : ISoapService
    {

    }
}
