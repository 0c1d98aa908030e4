using Android.Graphics;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// Loads a photo file scaled down by a power of two so that it is no larger than the view it is shown in.
    /// </summary>
    public static class BitmapHelpers
    {
        public static Bitmap LoadAndResizeBitmap(string fileName, int width, int height)
        {
            BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeFile(fileName, options);

            int inSampleSize = 1;
            while (options.OutHeight / (inSampleSize * 2) >= height && options.OutWidth / (inSampleSize * 2) >= width)
            {
                inSampleSize *= 2;
            }

            options.InSampleSize = inSampleSize;
            options.InJustDecodeBounds = false;
            return BitmapFactory.DecodeFile(fileName, options);
        }
    }
}
