// Stand-in for the Android platform: Android.Graphics.PointF.
namespace Android.Graphics
{
    public class PointF : Java.Lang.Object
    {
        public float X;
        public float Y;

        public PointF() { }

        public PointF(float x, float y) { X = x; Y = y; }
    }
}
