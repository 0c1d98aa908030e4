// Stand-in for the Android platform: Android.Content.Res (resources, configuration, assets, colour lists). The device
// is a 10-inch tablet held upright: 1200 x 1920 pixels at 224 dpi.
namespace Android.Content.Res
{
    public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2, Square = 3 }

    public class Configuration : Java.Lang.Object
    {
        public Orientation Orientation { get; set; }
    }

    public class AssetManager : Java.Lang.Object { }

    /// <summary>Stand-in: a view's text colours, kept as the one colour it was built from.</summary>
    public class ColorStateList : Java.Lang.Object
    {
        internal Android.Graphics.Color Color;
    }

    public class Resources : Java.Lang.Object
    {
        public static Resources System { get; } = new Resources();

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics
        {
            WidthPixels = 1200, HeightPixels = 1920, Xdpi = 224f, Ydpi = 224f, Density = 1.5f, DensityDpi = 240,
        };

        public Configuration Configuration
        {
            get
            {
                var m = DisplayMetrics;
                return new Configuration { Orientation = m.WidthPixels > m.HeightPixels ? Orientation.Landscape : Orientation.Portrait };
            }
        }
    }
}
