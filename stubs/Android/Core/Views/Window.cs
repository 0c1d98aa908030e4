// Stand-in for the Android platform: Android.Views.Window (of an activity or dialog), the window manager and
// its display, key codes and flags. A window only keeps its title and settings; nothing is drawn.
using Android.Graphics;
using Android.Util;

namespace Android.Views
{
    public class Window : Java.Lang.Object
    {
        public WindowManagerLayoutParams Attributes { get; } = new WindowManagerLayoutParams();

        /// <summary>Stand-in: the window title as set.</summary>
        public string Title { get; private set; }

        /// <summary>
        /// Always true in this stub, unlike Android, which throws once the window's content has
        /// been added.
        /// </summary>
        public bool RequestFeature(WindowFeatures featureId) { return true; }

        public void SetLayout(int width, int height) { Attributes.Width = width; Attributes.Height = height; }

        public void SetGravity(GravityFlags gravity) { Attributes.Gravity = gravity; }

        public void SetSoftInputMode(SoftInput mode) { }

        public void SetTitle(string title) { Title = title; }

        public void SetTitleColor(Color color) { }

        public void SetBackgroundDrawableResource(int resId) { }
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }

        public GravityFlags Gravity { get; set; }

        public int Y { get; set; }
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    internal class WindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }

    public class Display : Java.Lang.Object
    {
        public void GetMetrics(DisplayMetrics outMetrics) { outMetrics.SetTo(Android.Content.Res.Resources.System.DisplayMetrics); }
    }

    public class KeyEvent : Java.Lang.Object
    {
    }

    public enum Keycode
    {
        Back = 4,
    }

    [System.Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        Right = 5,
        Center = 17,
        Top = 48,
    }

    [System.Flags]
    public enum SoftInput
    {
        StateHidden = 2,
        StateAlwaysHidden = 3,
        StateVisible = 4,
        AdjustResize = 16,
        AdjustPan = 32,
        AdjustNothing = 48,
    }

    public enum WindowFeatures
    {
        OptionsPanel = 0,
        NoTitle = 1,
        CustomTitle = 7,
    }
}
