// Stand-in for the Android platform: Android.Graphics.Drawables.Drawable, something a view can show (no drawing).
namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object { }
}
