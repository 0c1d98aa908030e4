// Stand-in for the Android platform: Android.OS.Bundle, a map of named values.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle() { }

        public ICollection<string> KeySet() { return values.Keys; }

        public bool ContainsKey(string key) { return values.ContainsKey(key); }

        public void PutAll(Bundle bundle) { foreach (var p in bundle.values) values[p.Key] = p.Value; }

        public void PutString(string key, string value) { values[key] = value; }

        public void PutInt(string key, int value) { values[key] = value; }

        public void PutBoolean(string key, bool value) { values[key] = value; }

        public string GetString(string key) { object v; return values.TryGetValue(key, out v) ? v as string : null; }

        public int GetInt(string key, int defaultValue = 0) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }

        public bool GetBoolean(string key, bool defaultValue = false) { object v; return values.TryGetValue(key, out v) && v is bool ? (bool)v : defaultValue; }
    }
}
