// Stand-in for the Android platform: Android.Content.PM (screen orientation and configuration flags,
// permissions, the package manager). The package's name, version and label are read from the app's
// AndroidManifest.xml (beside the app assembly or in its Resources/ folder).
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Unspecified = -1, Landscape = 0, Portrait = 1, Sensor = 4, SensorLandscape = 6, SensorPortrait = 7, FullSensor = 10
    }

    [System.Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80, KeyboardHidden = 0x20, ScreenSize = 0x400
    }

    public enum Permission { Denied = -1, Granted = 0 }

    [System.Flags]
    public enum PackageInfoFlags { MatchDefaultOnly = 0x10000 }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
        public int VersionCode { get; internal set; }
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        internal string Label;
    }

    public class ResolveInfo : Java.Lang.Object { }

    public class PackageManager : Java.Lang.Object
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        /// <summary>The app's manifest, or null when it ships none.</summary>
        static XElement Manifest()
        {
            if (Android.App.Host.AppAssembly == null) return null;
            string dir = Android.App.Host.AppDirectory;
            foreach (var file in new[] { Path.Combine(dir, "AndroidManifest.xml"), Path.Combine(dir, "Resources", "AndroidManifest.xml") })
                if (File.Exists(file)) return XElement.Load(file);
            return null;
        }

        /// <summary>
        /// Any package name gives an info here, unlike Android, which throws NameNotFoundException
        /// for a package that is not installed.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            var m = Manifest();
            var version = Android.App.Host.AppAssembly?.GetName().Version;
            int code;
            return new PackageInfo
            {
                PackageName = packageName,
                VersionName = (string)m?.Attribute(android + "versionName") ?? version?.ToString() ?? "",
                VersionCode = int.TryParse((string)m?.Attribute(android + "versionCode"), out code) ? code : 0,
            };
        }

        /// <summary>
        /// Any package name is accepted here, unlike Android, which throws NameNotFoundException
        /// for one that is not installed.
        /// </summary>
        public ApplicationInfo GetApplicationInfo(string packageName, int flags)
        {
            var label = (string)Manifest()?.Element("application")?.Attribute(android + "label");
            return new ApplicationInfo { PackageName = packageName, Label = label ?? packageName };
        }

        public Java.Lang.ICharSequence GetApplicationLabel(ApplicationInfo info) { return new Java.Lang.String(info.Label); }

        /// <summary>The activities of other apps that answer the intent: the device's camera, viewer and browser (Android.App.OtherApp).</summary>
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            var found = new List<ResolveInfo>();
            // At most one ResolveInfo is listed here, with no details in it, whereas Android lists
            // each matching activity with its info.
            if (Android.App.OtherApp.For(intent) != null) found.Add(new ResolveInfo());
            return found;
        }
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string Camera = "android.permission.CAMERA";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}
