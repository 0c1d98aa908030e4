using Android.App;
using Android.Content;
using Android.OS;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// Location service started by Login; IsFirstLocationUpdate is cleared once a login succeeds.
    /// </summary>
    public class ARLocationService : Service
    {
        public static bool IsFirstLocationUpdate;

        public override IBinder OnBind(Intent intent)
        {
            return new ARLocationServiceBinder(this);
        }
    }
}
