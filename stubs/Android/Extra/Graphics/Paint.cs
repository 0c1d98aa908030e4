// Stand-in for the Android platform: Android.Graphics.Paint. Its settings are only kept (no drawing).
namespace Android.Graphics
{
    public class Paint : Java.Lang.Object
    {
        public sealed class Style
        {
            public static readonly Style Fill = new Style(), Stroke = new Style();
        }

        public sealed class Align
        {
            public static readonly Align Left = new Align(), Center = new Align();
        }

        public sealed class Join
        {
            public static readonly Join Round = new Join();
        }

        public sealed class Cap
        {
            public static readonly Cap Round = new Cap();
        }

        Style style;

        public Color Color { get; set; }
        public Align TextAlign { get; set; }
        public float StrokeWidth { get; set; }
        public float TextSize { get; set; }
        /// <summary>
        /// This starts at 0 here; a new Android Paint has a text scale of 1.
        /// </summary>
        public float TextScaleX { get; set; }
        public Join StrokeJoin { get; set; }
        public Cap StrokeCap { get; set; }
        public bool AntiAlias { get; set; }
        public bool Dither { get; set; }

        public void SetStyle(Style style) { this.style = style; }
    }
}
