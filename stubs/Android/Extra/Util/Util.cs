// Stand-in for the Android platform: Android.Util (display metrics, text size units, the log). The log
// writes "D/tag: message" lines to standard error, as logcat would show them.
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels;
        public int HeightPixels;
        public float Xdpi;
        public float Ydpi;
        public float Density;
        public int DensityDpi;

        public void SetTo(DisplayMetrics o)
        {
            WidthPixels = o.WidthPixels; HeightPixels = o.HeightPixels; Xdpi = o.Xdpi; Ydpi = o.Ydpi;
            Density = o.Density; DensityDpi = o.DensityDpi;
        }
    }

    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }

    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            System.Console.Error.WriteLine("D/" + tag + ": " + msg);
            return 0;
        }
    }
}
