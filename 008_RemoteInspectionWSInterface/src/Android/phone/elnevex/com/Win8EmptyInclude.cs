/*
 * Declares an empty public class with no fields, methods or constructors.
 */
namespace RemoteInspection.WSInterface.Android.phone.elnevex.com
{
    public class Win8EmptyInclude
    {

    }
}
