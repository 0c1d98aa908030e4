// Stand-in for the Android platform: Android.OS.Bundle, a map of named values.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal void Put(string key, object value) { values[key] = value; }

        internal object Get(string key) { object value; return values.TryGetValue(key, out value) ? value : null; }
    }
}
