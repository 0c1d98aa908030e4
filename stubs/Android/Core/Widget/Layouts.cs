// Stand-in for the Android platform: the layouts (LinearLayout, TableLayout, TableRow, FrameLayout, TabHost).
// They only hold their children; orientation and gravity are kept.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public Orientation Orientation { get; set; }

        public GravityFlags Gravity { get; set; }

        public bool VerticalScrollBarEnabled { get; set; }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }

            public GravityFlags Gravity { get; set; }
        }
    }

    public class TableLayout : LinearLayout
    {
        /// <summary>
        /// Orientation stays Horizontal here, unlike Android, where a TableLayout is vertical.
        /// </summary>
        public TableLayout(Context context) : base(context) { }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }

    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }
}

namespace Android.Widget
{
    public class TabHost : FrameLayout
    {
        public TabHost(Context context) : base(context) { }

        public class TabSpec : Java.Lang.Object
        {
        }
    }
}
