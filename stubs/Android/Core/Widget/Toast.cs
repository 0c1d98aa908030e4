// Stand-in for the Android platform: Android.Widget.Toast. A shown toast's text goes to the device side
// (Host.Toasts), which the device host prints with the next screen.
using Android.App;
using Android.Content;

namespace Android.Widget
{
    public class Toast : Java.Lang.Object
    {
        string text;

        public static Toast MakeText(Context context, string text, ToastLength duration) { return new Toast { text = text }; }

        public void Show() { lock (Host.Toasts) Host.Toasts.Add(text); }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }
}
