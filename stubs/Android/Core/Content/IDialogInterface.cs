// Stand-in for the Android platform: Android.Content.IDialogInterface, what every dialog offers.
namespace Android.Content
{
    public interface IDialogInterface
    {
        void Cancel();
        void Dismiss();
    }
}
