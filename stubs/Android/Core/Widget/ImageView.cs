// Stand-in for the Android platform: Android.Widget.ImageView, ImageButton and ProgressBar. The image is
// only kept.
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        /// <summary>Stand-in: the bitmap, drawable or resource id last set (kept, not drawn).</summary>
        public object Image { get; private set; }

        public void SetImageBitmap(Bitmap bitmap) { Image = bitmap; }

        public void SetImageDrawable(Android.Graphics.Drawables.Drawable drawable) { Image = drawable; }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
    }
}
