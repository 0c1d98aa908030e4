// Stand-in for the Android platform: Android.Content.Context, what activities and the application share:
// starting activities, system services, resources, strings and shared preferences.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Views;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string LayoutInflaterService = "layout_inflater";
        public const string LocationService = "location";

        static Dictionary<string, string> strings;
        static string stringsFile;

        public virtual Context ApplicationContext { get { return Application.Context; } }

        public string PackageName { get { return Host.AppAssembly?.GetName().Name ?? "app"; } }

        public PackageManager PackageManager { get; } = new PackageManager();

        public Resources Resources { get { return Resources.System; } }

        public AssetManager Assets { get; } = new AssetManager();

        public virtual void StartActivity(Intent intent) { Host.RequestStart(intent, null, -1); }

        public virtual ComponentName StartService(Intent service)
        {
            if (service.ComponentType == null || !typeof(Service).IsAssignableFrom(service.ComponentType)) return null;
            Host.StartService(service);
            return new ComponentName();
        }

        /// <summary>Stand-in: an outside app (media scanner) would receive it; nothing here does.</summary>
        public virtual void SendBroadcast(Intent intent) { }

        public Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case ConnectivityService: return new Android.Net.ConnectivityManager();
                case LocationService: return new Android.Locations.LocationManager();
                case LayoutInflaterService: return LayoutInflater.From(this);
                default: return null;
            }
        }

        /// <summary>The text of a string resource, from the app's Resources/values/strings.xml.</summary>
        public string GetString(int resId)
        {
            string kind, name, text;
            // An unknown id gives null in this stub, unlike Android, which throws
            // Resources.NotFoundException.
            if (!Host.TryGetResourceName(resId, out kind, out name)) return null;
            var file = Path.Combine(Host.ResourcesDirectory, "values", "strings.xml");
            if (strings == null || stringsFile != file)
            {
                var map = new Dictionary<string, string>();
                if (File.Exists(file))
                    foreach (var e in XDocument.Load(file).Root.Elements("string"))
                        map[(string)e.Attribute("name")] = e.Value;
                strings = map;
                stringsFile = file;
            }
            return strings.TryGetValue(name, out text) ? text : null;
        }

        /// <summary>The named preferences, kept in a file under the device's data folder.</summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) { return SharedPreferences.Open(name); }
    }

    public class ContextWrapper : Context
    {
    }

    public class ComponentName : Java.Lang.Object
    {
    }

    public enum FileCreationMode
    {
        Private = 0,
    }
}
