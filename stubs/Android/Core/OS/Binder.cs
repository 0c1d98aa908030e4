// Stand-in for the Android platform: Android.OS.IBinder and Binder, the handle a bound service gives out.
namespace Android.OS
{
    public interface IBinder
    {
    }

    public class Binder : Java.Lang.Object, IBinder
    {
    }
}
