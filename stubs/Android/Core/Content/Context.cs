// Stand-in for the Android platform: Android.Content.Context, what activities and the application share.
using System;
using Android.App;
using Android.OS;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public virtual Context ApplicationContext { get { return Application.Context; } }

        public virtual void StartActivity(Intent intent) { Host.StartActivity(intent, null, -1); }

        public virtual void StartActivity(Type type) { StartActivity(new Intent(this, type)); }
    }

    public class ContextWrapper : Context
    {
    }
}
