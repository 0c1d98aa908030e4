// Stand-in for the Android platform: Android.App.Activity, run through its lifecycle by the device side (Host).
// Its content is built from the app's layout XML; a numbered dialog is made by OnCreateDialog once and shown.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class Activity : ContextWrapper
    {
        internal Activity caller;
        internal int requestCode = -1;
        internal Result resultCode = Result.Canceled;
        internal Intent resultData;
        internal bool started, resumed;
        bool backTracking;
        FrameLayout content;
        LayoutInflater inflater;
        readonly Dictionary<int, Dialog> dialogs = new Dictionary<int, Dialog>();

        public Intent Intent { get; set; }

        public bool IsFinishing { get; private set; }

        public LayoutInflater LayoutInflater { get { return inflater ?? (inflater = new LayoutInflater(this)); } }

        public Window Window { get; } = new Window();

        public IWindowManager WindowManager { get; } = new WindowManager();

        public FragmentManager FragmentManager { get; } = new FragmentManager();

        public ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;

        /// <summary>The content frame (id Android.Resource.Id.Content) holding the views set by SetContentView.</summary>
        public View ContentView { get { return content; } }

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }

        protected internal virtual void OnStart() { }

        protected internal virtual void OnRestart() { }

        protected internal virtual void OnResume() { }

        protected internal virtual void OnPause() { }

        protected internal virtual void OnStop() { }

        protected internal virtual void OnDestroy() { }

        protected internal virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }

        public virtual void OnLowMemory() { }

        public virtual void OnBackPressed() { Finish(); }

        /// <summary>The back key: tracked here and, if the app lets it through, ends in OnBackPressed.</summary>
        public virtual bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back) return false;
            backTracking = true;
            return true;
        }

        internal void DispatchBack()
        {
            backTracking = false;
            OnKeyDown(Keycode.Back, new KeyEvent());
            if (backTracking) { backTracking = false; OnBackPressed(); }
        }

        protected internal virtual Dialog OnCreateDialog(int id) { return null; }

        /// <summary>
        /// Android also calls OnPrepareDialog before every showing; this stub only builds the
        /// dialog once through OnCreateDialog and shows it, with no prepare step.
        /// </summary>
        public void ShowDialog(int id)
        {
            Dialog dialog;
            if (!dialogs.TryGetValue(id, out dialog))
            {
                dialog = OnCreateDialog(id);
                if (dialog == null) return;
                dialogs[id] = dialog;
            }
            dialog.Show();
        }

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            Host.Post(() => Host.Finished(this));
        }

        public override void StartActivity(Intent intent) { Host.RequestStart(intent, this, -1); }

        public virtual void StartActivityForResult(Intent intent, int requestCode) { Host.RequestStart(intent, this, requestCode); }

        public void SetResult(Result resultCode) { this.resultCode = resultCode; }

        public void SetResult(Result resultCode, Intent data) { this.resultCode = resultCode; resultData = data; }

        public void RunOnUiThread(Action action) { Host.RunOnUi(action); }

        /// <summary>This device grants every permission.</summary>
        public Permission CheckSelfPermission(string permission) { return Permission.Granted; }

        /// <summary>
        /// This stub always returns false, whereas Android returns true after the user has denied
        /// the permission without asking not to be asked again.
        /// </summary>
        public bool ShouldShowRequestPermissionRationale(string permission) { return false; }

        /// <summary>
        /// Android shows the system permission prompt and later calls OnRequestPermissionsResult;
        /// this stub does nothing, so no result callback ever comes.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) { }

        public virtual void SetContentView(int layoutResId) { SetContentView(LayoutInflater.Inflate(layoutResId, null)); }

        public virtual void SetContentView(View view)
        {
            content = new FrameLayout(this) { Id = Android.Resource.Id.Content };
            content.AddView(view);
        }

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
