// Stand-in for the Android platform: Android.Graphics.Color. A colour is only kept (no drawing).
namespace Android.Graphics
{
    public struct Color
    {
        public byte A, R, G, B;

        public Color(int r, int g, int b, int a = 255) { A = (byte)a; R = (byte)r; G = (byte)g; B = (byte)b; }

        public int ToArgb() { return (A << 24) | (R << 16) | (G << 8) | B; }

        static Color Rgb(int rgb) { return new Color((rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF); }

        public static Color Argb(int alpha, int red, int green, int blue) { return new Color(red, green, blue, alpha); }

        /// <summary>Reads "#RRGGBB" or "#AARRGGBB".</summary>
        public static Color ParseColor(string colorString)
        {
            // Colour names such as "red" are not read here, and a string without '#' is accepted,
            // unlike Android's parseColor, which takes those names and rejects a missing '#'.
            uint v = System.Convert.ToUInt32(colorString.TrimStart('#'), 16);
            if (colorString.Length <= 7) v |= 0xFF000000;
            return new Color((int)(v >> 16) & 0xFF, (int)(v >> 8) & 0xFF, (int)v & 0xFF, (int)(v >> 24));
        }

        public override string ToString() { return "#" + ToArgb().ToString("X8"); }

        public static Color Black => Rgb(0x000000);
        public static Color Blue => Rgb(0x0000FF);
        public static Color BlueViolet => Rgb(0x8A2BE2);
        public static Color CadetBlue => Rgb(0x5F9EA0);
        public static Color DarkBlue => Rgb(0x00008B);
        public static Color DarkGreen => Rgb(0x006400);
        public static Color DarkRed => Rgb(0x8B0000);
        public static Color ForestGreen => Rgb(0x228B22);
        public static Color Gray => Rgb(0x808080);
        public static Color Green => Rgb(0x008000);
        public static Color GreenYellow => Rgb(0xADFF2F);
        public static Color Indigo => Rgb(0x4B0082);
        public static Color LightGray => Rgb(0xD3D3D3);
        public static Color Red => Rgb(0xFF0000);
        public static Color Silver => Rgb(0xC0C0C0);
        public static Color White => Rgb(0xFFFFFF);
    }
}
