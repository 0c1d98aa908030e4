// Stand-in for the Android platform: Android.Content.Intent, naming the activity to start and carrying its extras.
using System;
using Android.OS;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        Bundle extras;

        public Intent() { }

        public Intent(string action) { Action = action; }

        public Intent(Context packageContext, Type type) { ComponentType = type; }

        /// <summary>The activity class the intent starts (stand-in for its component name).</summary>
        public Type ComponentType { get; set; }

        public string Action { get; set; }

        public Bundle Extras { get { return extras; } }

        Bundle Ensure() { return extras ?? (extras = new Bundle()); }

        public Intent PutExtra(string name, string value) { Ensure().PutString(name, value); return this; }

        public Intent PutExtra(string name, int value) { Ensure().PutInt(name, value); return this; }

        public Intent PutExtra(string name, bool value) { Ensure().PutBoolean(name, value); return this; }

        public Intent PutExtras(Bundle bundle) { Ensure().PutAll(bundle); return this; }

        public string GetStringExtra(string name) { return extras?.GetString(name); }

        public int GetIntExtra(string name, int defaultValue) { return extras == null ? defaultValue : extras.GetInt(name, defaultValue); }

        public bool GetBooleanExtra(string name, bool defaultValue) { return extras == null ? defaultValue : extras.GetBoolean(name, defaultValue); }

        public bool HasExtra(string name) { return extras != null && extras.ContainsKey(name); }
    }
}
