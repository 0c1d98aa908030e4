/*
 * Java.Lang.Object subclass holding one ImageView reference, so it can be stored as an Android
 * view tag.
 */
using Android.Widget;

namespace RemoteInspection.MonoAndroid
{
    public class ImageViewHolder : Java.Lang.Object
    {
        public ImageView img_Camera;
    }
}
