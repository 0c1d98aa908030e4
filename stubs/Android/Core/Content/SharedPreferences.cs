// Stand-in for the Android platform: Android.Content.ISharedPreferences and its editor. Each set of
// preferences is kept in shared_prefs/<name>.xml under the device's data folder (Host.DataDirectory).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;

namespace Android.Content
{
    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutLong(string key, long value);
        bool Commit();
    }

    internal class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        SharedPreferences(string file)
        {
            this.file = file;
            if (!File.Exists(file)) return;
            foreach (var e in XDocument.Load(file).Root.Elements())
            {
                var key = (string)e.Attribute("name");
                switch (e.Name.LocalName)
                {
                    case "string": values[key] = e.Value; break;
                    case "boolean": values[key] = (bool)e.Attribute("value"); break;
                    case "long": values[key] = (long)e.Attribute("value"); break;
                }
            }
        }

        internal static SharedPreferences Open(string name)
        {
            var file = Path.Combine(Host.DataDirectory, "shared_prefs", name + ".xml");
            lock (open)
            {
                SharedPreferences p;
                if (!open.TryGetValue(file, out p)) open[file] = p = new SharedPreferences(file);
                return p;
            }
        }

        /// <summary>
        /// A value of another type gives defValue in this stub, unlike Android, which throws
        /// ClassCastException.
        /// </summary>
        public string GetString(string key, string defValue) { lock (values) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defValue; } }

        public bool GetBoolean(string key, bool defValue) { lock (values) { object v; return values.TryGetValue(key, out v) && v is bool ? (bool)v : defValue; } }

        public ISharedPreferencesEditor Edit() { return new Editor(this); }

        void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            var map = new XElement("map", values.Select(p =>
                p.Value is string ? new XElement("string", new XAttribute("name", p.Key), p.Value)
                : new XElement(p.Value is bool ? "boolean" : "long", new XAttribute("name", p.Key), new XAttribute("value", p.Value))));
            new XDocument(map).Save(file);
        }

        class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();

            public Editor(SharedPreferences prefs) { this.prefs = prefs; }

            public ISharedPreferencesEditor PutString(string key, string value) { changes[key] = value; return this; }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) { changes[key] = value; return this; }

            public ISharedPreferencesEditor PutLong(string key, long value) { changes[key] = value; return this; }

            public bool Commit()
            {
                lock (prefs.values)
                {
                    foreach (var c in changes)
                        if (c.Value == null) prefs.values.Remove(c.Key); else prefs.values[c.Key] = c.Value;
                    prefs.Save();
                }
                // Always true here: a failed write throws from Save, where Android's Commit
                // returns false.
                return true;
            }
        }
    }
}
