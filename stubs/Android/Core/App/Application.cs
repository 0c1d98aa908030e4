// Stand-in for the Android platform: Android.App.Application and its static Context.
using Android.Content;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        static Context context;

        /// <summary>The application's context: StartActivity on it has the device host start that activity.</summary>
        public static Context Context { get { return context ?? (context = new Application()); } }

        public override Context ApplicationContext { get { return Context; } }
    }
}
