// Stand-in for the Android platform: Android.App.Activity, run through its lifecycle by the device side (Host).
using System;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Activity : ContextWrapper
    {
        internal Activity caller;
        internal int requestCode = -1;
        internal Result resultCode = Result.Canceled;
        internal Intent resultData;
        internal bool started, resumed;
        View content;
        LayoutInflater inflater;

        public Intent Intent { get; set; }

        public bool IsFinishing { get; private set; }

        public LayoutInflater LayoutInflater { get { return inflater ?? (inflater = new LayoutInflater(this)); } }

        /// <summary>The views set by SetContentView (stand-in: what the device host shows).</summary>
        public View ContentView { get { return content; } }

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }

        protected internal virtual void OnStart() { started = true; }

        protected internal virtual void OnRestart() { }

        protected internal virtual void OnResume() { resumed = true; }

        protected internal virtual void OnPause() { resumed = false; }

        protected internal virtual void OnStop() { started = false; }

        protected internal virtual void OnDestroy() { }

        protected internal virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public virtual void OnBackPressed() { Finish(); }

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            Host.Finished(this);
        }

        public override void StartActivity(Intent intent) { Host.StartActivity(intent, this, -1); }

        public virtual void StartActivityForResult(Intent intent, int requestCode) { Host.StartActivity(intent, this, requestCode); }

        public void SetResult(Result resultCode) { this.resultCode = resultCode; }

        public void SetResult(Result resultCode, Intent data) { this.resultCode = resultCode; resultData = data; }

        public void RunOnUiThread(Action action) { Host.RunOnUi(action); }

        public virtual void SetContentView(int layoutResId) { SetContentView(LayoutInflater.Inflate(layoutResId, null)); }

        public virtual void SetContentView(View view) { content = view; }

        public virtual View FindViewById(int id) { return content?.FindViewById(id); }

        public T FindViewById<T>(int id) where T : View { return (T)FindViewById(id); }
    }

    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }
}
