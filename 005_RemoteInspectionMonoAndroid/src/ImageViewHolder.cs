using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Commands;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// Holds the camera image view for a row so it is looked up once per inflated view rather than
    /// on every bind.
    /// </summary>
    public class ImageViewHolder : Java.Lang.Object
    {
        public ImageView img_Camera;
    }
}
