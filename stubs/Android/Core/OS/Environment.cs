// Stand-in for the Android platform: Android.OS.Environment (the shared storage, a folder under the device's
// data folder) and Android.OS.Build (the device's Android version).
using Android.App;

namespace Android.OS
{
    public static class Environment
    {
        public const string DirectoryPictures = "Pictures";

        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                var path = System.IO.Path.Combine(Host.DataDirectory, "sdcard");
                System.IO.Directory.CreateDirectory(path);
                return new Java.IO.File(path);
            }
        }

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            return new Java.IO.File(ExternalStorageDirectory, type);
        }
    }

    public static class Build
    {
        public static class VERSION
        {
            public const string Release = "8.1.0";
            public const BuildVersionCodes SdkInt = BuildVersionCodes.OMr1;
        }
    }

    public enum BuildVersionCodes
    {
        OMr1 = 27,
    }
}
