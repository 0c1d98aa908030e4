// Stand-in for the SignatureControl library: CaptureSignatureView, a pad that keeps the strokes drawn on
// it and gives them as an image: a PNG, black strokes on white, of the pad's size. A stroke drawn on it
// (touches down, move, up) marks AppGlobal.IsSignature, the app's flag for new strokes, which the app reads
// and clears but never sets itself (IsPFscreen beside it is marked as the signature library's).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace SignatureControl
{
    public class CaptureSignatureView : View
    {
        /// <summary>The stroke settings, shared by every pad.</summary>
        public static Paint _paint;

        const int DefaultWidth = 650, DefaultHeight = 180;

        /// <summary>The strokes drawn, each a list of points in pad pixels.</summary>
        public readonly List<List<PointF>> Strokes = new List<List<PointF>>();

        public CaptureSignatureView(Context context) : base(context) { }

        public void ClearCanvas() { Strokes.Clear(); }

        /// <summary>A finger on the pad: down starts a stroke, move and up add to it; up marks the signature drawn.</summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            var point = new PointF(e.GetX(), e.GetY());
            if (e.Action == MotionEventActions.Down || Strokes.Count == 0) Strokes.Add(new List<PointF>());
            Strokes[Strokes.Count - 1].Add(point);
            if (e.Action == MotionEventActions.Up) RemoteInspection.VM.AppGlobal.IsSignature = true;
            return true;
        }

        public Bitmap CanvasBitmap()
        {
            byte[] png = EncodePng();
            return BitmapFactory.DecodeByteArray(png, 0, png.Length);
        }

        /// <summary>The size in bytes of the pad's image.</summary>
        public int Bitmapsize() { return EncodePng().Length; }

        byte[] EncodePng()
        {
            int w = DefaultWidth, h = DefaultHeight;
            var rows = new byte[h * (w + 1)];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++) rows[y * (w + 1) + 1 + x] = 0xFF;
            foreach (var stroke in Strokes)
                for (int i = 0; i < stroke.Count; i++)
                {
                    var a = stroke[i > 0 ? i - 1 : 0];
                    var b = stroke[i];
                    int steps = (int)Math.Max(1, Math.Max(Math.Abs(b.X - a.X), Math.Abs(b.Y - a.Y)));
                    for (int s = 0; s <= steps; s++)
                    {
                        int x = (int)(a.X + (b.X - a.X) * s / steps), y = (int)(a.Y + (b.Y - a.Y) * s / steps);
                        if (x >= 0 && x < w && y >= 0 && y < h) rows[y * (w + 1) + 1 + x] = 0;
                    }
                }
            var png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
            var ihdr = new byte[13];
            Put32(ihdr, 0, w); Put32(ihdr, 4, h);
            ihdr[8] = 8; // bit depth; colour type 0 (grey), no interlace
            Chunk(png, "IHDR", ihdr);
            Chunk(png, "IDAT", Zlib(rows));
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static byte[] Zlib(byte[] data)
        {
            var ms = new MemoryStream();
            ms.WriteByte(0x78); ms.WriteByte(0x01);
            using (var z = new DeflateStream(ms, CompressionMode.Compress, true)) z.Write(data, 0, data.Length);
            uint s1 = 1, s2 = 0;
            foreach (byte d in data) { s1 = (s1 + d) % 65521; s2 = (s2 + s1) % 65521; }
            var adler = new byte[4];
            Put32(adler, 0, (int)((s2 << 16) | s1));
            ms.Write(adler, 0, 4);
            return ms.ToArray();
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            var head = new byte[8];
            Put32(head, 0, data.Length);
            for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
            s.Write(head, 0, 8);
            s.Write(data, 0, data.Length);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= i < 8 ? head[i] : data[i - 8];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            var c = new byte[4];
            Put32(c, 0, (int)~crc);
            s.Write(c, 0, 4);
        }

        static void Put32(byte[] b, int at, int v)
        {
            b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
        }
    }
}
