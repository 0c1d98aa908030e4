// Stand-in for the AndroidHUD library: AndHUD.Shared shows a status text over the current screen (as a
// dialog the device host lists) until Dismiss.
using Android.App;
using Android.Content;

namespace AndroidHUD
{
    public class AndHUD
    {
        public static AndHUD Shared { get; } = new AndHUD();

        Dialog current;

        public void Show(Context context, string status)
        {
            Dismiss();
            current = new Dialog(context);
            current.SetTitle(status);
            current.SetCancelable(false);
            current.Show();
        }

        public void Dismiss()
        {
            if (current != null) { current.Dismiss(); current = null; }
        }
    }
}
