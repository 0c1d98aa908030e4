// Stand-in for the Android platform: Java.IO (File, FileOutputStream), over the machine's own file system.
namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public static readonly string Separator = System.IO.Path.DirectorySeparatorChar.ToString();

        public File(string pathname) { Path = pathname; }

        public File(File parent, string child) { Path = System.IO.Path.Combine(parent.Path, child); }

        public File(string parent, string child) { Path = System.IO.Path.Combine(parent, child); }

        public string Path { get; }
        public string AbsolutePath { get { return System.IO.Path.GetFullPath(Path); } }
        public string Name { get { return System.IO.Path.GetFileName(Path); } }

        public bool Exists() { return System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path); }

        public bool Mkdirs()
        {
            if (System.IO.Directory.Exists(Path)) return false;
            // A failure throws here, where Java's mkdirs returns false.
            System.IO.Directory.CreateDirectory(Path);
            return true;
        }

        public bool Delete()
        {
            if (System.IO.File.Exists(Path)) { System.IO.File.Delete(Path); return true; }
            // A directory that is not empty throws IOException here, where Java's delete returns
            // false.
            if (System.IO.Directory.Exists(Path)) { System.IO.Directory.Delete(Path); return true; }
            return false;
        }

        public override string ToString() { return Path; }
    }

    public class FileOutputStream : Java.Lang.Object
    {
        readonly System.IO.FileStream stream;

        public FileOutputStream(string name) { stream = new System.IO.FileStream(name, System.IO.FileMode.Create, System.IO.FileAccess.Write); }

        public void Write(byte[] b, int off, int len) { stream.Write(b, off, len); }

        public void Close() { stream.Dispose(); }

        protected override void Dispose(bool disposing) { if (disposing) stream.Dispose(); }
    }
}
