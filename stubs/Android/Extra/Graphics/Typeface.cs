// Stand-in for the Android platform: Android.Graphics.Typeface. A typeface is only kept by name (no drawing).
namespace Android.Graphics
{
    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

    public class Typeface : Java.Lang.Object
    {
        public string Name { get; private set; }

        Typeface(string name) { Name = name; }

        public static readonly Typeface SansSerif = new Typeface("sans-serif");

        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path) { return new Typeface(path); }

        public override string ToString() { return Name; }
    }
}
