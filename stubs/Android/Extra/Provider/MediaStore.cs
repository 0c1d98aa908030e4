// Stand-in for the Android platform: Android.Provider.MediaStore (the camera intent's action and extra names).
namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";
    }
}
