// Stand-in for the Android platform: Android.Graphics.Canvas and Path. No drawing: the calls are taken and
// nothing is painted; a canvas only knows its size.
namespace Android.Graphics
{
    public class Canvas : Java.Lang.Object
    {
        public int Width { get; }
        public int Height { get; }

        public Canvas() { }

        public Canvas(Bitmap bitmap) { Width = bitmap.Width; Height = bitmap.Height; }

        public void DrawRect(float left, float top, float right, float bottom, Paint paint) { }
        public void DrawText(string text, float x, float y, Paint paint) { }
        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) { }
        public void DrawPoint(float x, float y, Paint paint) { }
        public void DrawPath(Path path, Paint paint) { }
        public int Save() { return 1; }
        public void Restore() { }
        public void Rotate(float degrees, float px, float py) { }
    }

    public class Path : Java.Lang.Object
    {
        public void MoveTo(float x, float y) { }
        public void LineTo(float x, float y) { }
    }
}
