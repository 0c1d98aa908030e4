using MvvmCross.Platforms.Android.Core;
using RemoteInspection.VM;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The app's start: the device's storage holds the local database before App opens it.
    /// </summary>
    public class Setup : MvxAndroidSetup<App>
    {
        public Setup()
        {
            AppGlobal.BaseStorageFolderPath = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
        }
    }
}
