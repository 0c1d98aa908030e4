// Stand-in for the Android platform: Android.Views.MotionEvent, one touch of a finger on a view (down, move or
// up) at a point in the view's pixels. The device host makes them to draw a stroke (`sign`).
namespace Android.Views
{
    public class MotionEvent : Java.Lang.Object
    {
        readonly float x, y;

        public MotionEvent(MotionEventActions action, float x, float y) { Action = action; this.x = x; this.y = y; }

        public MotionEventActions Action { get; private set; }

        public float GetX() { return x; }

        public float GetY() { return y; }
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
    }
}
