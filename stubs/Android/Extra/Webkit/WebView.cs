// Stand-in for the Android platform: Android.Webkit.WebView. No rendering: the view keeps the address or
// the markup it was asked to show, and its settings.
using Android.Content;

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool AllowContentAccess { get; set; }
        public bool AllowFileAccess { get; set; }
        public bool PluginsEnabled { get; set; }
        public bool BuiltInZoomControls { get; set; }
    }

    public class WebChromeClient : Java.Lang.Object { }

    public class WebView : Android.Views.ViewGroup
    {
        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();

        public WebChromeClient WebChromeClient { get; private set; }

        /// <summary>The address last loaded (for markup given to LoadData, a data: address).</summary>
        public string Url { get; private set; }

        /// <summary>The markup last given to LoadData.</summary>
        public string Data { get; private set; }

        public void SetWebChromeClient(WebChromeClient client) { WebChromeClient = client; }

        public void LoadUrl(string url) { Url = url; Data = null; }

        public void LoadData(string data, string mimeType, string encoding)
        {
            Data = data;
            Url = "data:" + mimeType + "," + System.Uri.EscapeDataString(data ?? "");
        }
    }
}
