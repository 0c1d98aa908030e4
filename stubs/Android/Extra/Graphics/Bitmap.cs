// Stand-in for the Android platform: Android.Graphics.Bitmap and BitmapFactory. No drawing: a bitmap keeps
// the encoded bytes it was made from and its size (read from the PNG or JPEG header).
using System.IO;
using System.Threading.Tasks;

namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        public sealed class CompressFormat
        {
            public static readonly CompressFormat Png = new CompressFormat(), Jpeg = new CompressFormat();
        }

        readonly byte[] data;

        internal Bitmap(byte[] data, int width, int height) { this.data = data; Width = width; Height = height; }

        public int Width { get; }
        public int Height { get; }
        public bool IsRecycled { get; private set; }

        /// <summary>
        /// Only a flag is set here; unlike Android, later use of a recycled bitmap does not throw.
        /// </summary>
        public void Recycle() { IsRecycled = true; }

        /// <summary>Writes the bitmap's bytes as they came (no re-encoding).</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            stream.Write(data, 0, data.Length);
            return true;
        }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            // The new bitmap keeps the source's full encoded bytes, so Compress on it writes the
            // unscaled image.
            return new Bitmap(src.data, dstWidth, dstHeight);
        }
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts = null)
        {
            byte[] bytes = new byte[length];
            System.Array.Copy(data, offset, bytes, 0, length);
            int width, height;
            // Only PNG and JPEG give a size here; GIF, WebP or BMP data gives null, which Android
            // would decode.
            if (!ReadSize(bytes, out width, out height)) return null;
            // The sample size is used as given (3 divides by 3), unlike Android, which rounds it
            // down to a power of 2.
            int sample = opts != null && opts.InSampleSize > 1 ? opts.InSampleSize : 1;
            if (opts != null)
            {
                opts.OutWidth = width / sample;
                opts.OutHeight = height / sample;
                if (opts.InJustDecodeBounds) return null;
            }
            return new Bitmap(bytes, width / sample, height / sample);
        }

        public static Bitmap DecodeFile(string pathName, Options opts = null)
        {
            if (!File.Exists(pathName)) return null;
            byte[] bytes = File.ReadAllBytes(pathName);
            return DecodeByteArray(bytes, 0, bytes.Length, opts);
        }

        public static Task<Bitmap> DecodeByteArrayAsync(byte[] data, int offset, int length, Options opts = null)
        {
            return Task.Run(() => DecodeByteArray(data, offset, length, opts));
        }

        public static Task<Bitmap> DecodeFileAsync(string pathName, Options opts = null)
        {
            return Task.Run(() => DecodeFile(pathName, opts));
        }

        /// <summary>Size from a PNG IHDR or a JPEG start-of-frame marker; false for other data.</summary>
        static bool ReadSize(byte[] b, out int width, out int height)
        {
            width = height = 0;
            if (b.Length >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
            {
                width = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
                height = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
                return true;
            }
            if (b.Length >= 4 && b[0] == 0xFF && b[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < b.Length && b[i] == 0xFF)
                {
                    int marker = b[i + 1], len = (b[i + 2] << 8) | b[i + 3];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    {
                        height = (b[i + 5] << 8) | b[i + 6];
                        width = (b[i + 7] << 8) | b[i + 8];
                        return true;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }
    }
}
