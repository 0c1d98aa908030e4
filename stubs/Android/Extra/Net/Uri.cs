// Stand-in for the Android platform: Android.Net.Uri, a kept address string.
namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string uriString;

        Uri(string uriString) { this.uriString = uriString; }

        public static Uri Parse(string uriString) { return new Uri(uriString); }

        public static Uri FromFile(Java.IO.File file) { return new Uri(new System.Uri(file.AbsolutePath).AbsoluteUri); }

        public string Path { get { return new System.Uri(uriString).LocalPath; } }

        public override string ToString() { return uriString; }
    }
}
