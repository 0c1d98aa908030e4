// Stand-in for the Android platform: Java.Util.Zip.ZipInputStream. Reads a zip archive's entries one by
// one (stored or deflated), from the archive's central directory.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace Java.Util.Zip
{
    public class ZipEntry : Java.Lang.Object
    {
        internal ZipEntry(string name) { Name = name; }

        public string Name { get; }
    }

    public class ZipInputStream : Java.Lang.Object
    {
        struct Entry { public string Name; public int Method; public long Offset, CompressedSize; }

        readonly byte[] data;
        readonly List<Entry> entries = new List<Entry>();
        int next;
        Stream current;

        public ZipInputStream(Stream input)
        {
            using (var ms = new MemoryStream()) { input.CopyTo(ms); data = ms.ToArray(); }
            int eocd = data.Length - 22;
            while (eocd >= 0 && U32(eocd) != 0x06054b50) eocd--;
            if (eocd < 0) throw new IOException("Not a zip archive");
            int count = U16(eocd + 10);
            long p = U32(eocd + 16);
            for (int i = 0; i < count; i++)
            {
                int nameLen = U16(p + 28), extraLen = U16(p + 30), commentLen = U16(p + 32);
                long local = U32(p + 42);
                entries.Add(new Entry
                {
                    Name = System.Text.Encoding.UTF8.GetString(data, (int)p + 46, nameLen),
                    Method = U16(p + 10),
                    CompressedSize = U32(p + 20),
                    Offset = local + 30 + U16(local + 26) + U16(local + 28),
                });
                p += 46 + nameLen + extraLen + commentLen;
            }
        }

        int U16(long i) { return data[i] | (data[i + 1] << 8); }
        long U32(long i) { return (uint)(data[i] | (data[i + 1] << 8) | (data[i + 2] << 16) | (data[i + 3] << 24)); }

        /// <summary>The next entry, positioned for Read; null after the last one.</summary>
        public ZipEntry NextEntry
        {
            get
            {
                CloseEntry();
                if (next >= entries.Count) return null;
                var e = entries[next++];
                Stream raw = new MemoryStream(data, (int)e.Offset, (int)e.CompressedSize, false);
                // Any method other than deflate (8) is read as stored bytes, and no CRC is
                // checked, where Java checks each entry's CRC at its end.
                current = e.Method == 8 ? new DeflateStream(raw, CompressionMode.Decompress) : raw;
                // Only the name is set here, unlike Java, whose entry also gives size, CRC and
                // time.
                return new ZipEntry(e.Name);
            }
        }

        /// <summary>Reads from the current entry; -1 at its end, as Java does.</summary>
        public int Read(byte[] buffer, int offset, int length)
        {
            if (current == null) return -1;
            int n = current.Read(buffer, offset, length);
            // A zero length gives -1 here, while Java returns 0 for a zero-length read.
            return n > 0 ? n : -1;
        }

        public void CloseEntry()
        {
            if (current != null) { current.Dispose(); current = null; }
        }

        public void Close() { CloseEntry(); }
    }
}
