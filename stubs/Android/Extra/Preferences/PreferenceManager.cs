// Stand-in for the Android platform: Android.Preferences.PreferenceManager, the app's default preferences
// (kept in a file by the core's shared preferences).
using Android.Content;

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return context.GetSharedPreferences(context.PackageName + "_preferences", FileCreationMode.Private);
        }
    }
}
