using Android.App;
using Android.Content;
using Android.Preferences;
using MvvmCross.Platforms.Android.Core;
using RemoteInspection.VM;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The app's start: the device's storage holds the local database before App opens it, and the
    /// settings SettingScreen saved are read back before App makes the service client.
    /// </summary>
    public class Setup : MvxAndroidSetup<App>
    {
        public Setup()
        {
            AppGlobal.BaseStorageFolderPath = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
            ISharedPreferences preferences = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
            AppGlobal.BelriniaFireWSProtocol = preferences.GetString("Protocal", AppGlobal.BelriniaFireWSProtocol);
            AppGlobal.BelriniaFireWSBaseURL = preferences.GetString("URL", AppGlobal.BelriniaFireWSBaseURL);
            AppGlobal.TerminalName = preferences.GetString("Terminal", AppGlobal.TerminalName);
            AppGlobal.InstanceDBName = preferences.GetString("DBName", AppGlobal.InstanceDBName);
        }
    }
}
