// Stand-in for the Android platform: Android.App.Service, started once by StartService and then kept running.
using Android.Content;
using Android.OS;

namespace Android.App
{
    public abstract class Service : ContextWrapper
    {
        public virtual void OnCreate() { }

        public abstract IBinder OnBind(Intent intent);

        public virtual void OnDestroy() { }
    }
}
