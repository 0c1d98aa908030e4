// Stand-in for the Android platform: Android.App.Dialog, a window over the activity with its own views.
using System;
using Android.Content;
using Android.Views;

namespace Android.App
{
    public class Dialog : Java.Lang.Object
    {
        internal bool cancelable = true;
        View content;

        public Dialog(Context context) { Context = context; }

        public Context Context { get; private set; }

        public bool IsShowing { get; private set; }

        /// <summary>Stand-in: the dialog's title as set.</summary>
        public string Title { get; private set; }

        /// <summary>The views set by SetContentView (stand-in: what the device host shows).</summary>
        public View ContentView { get { return content; } }

        public virtual void SetTitle(string title) { Title = title; }

        public void SetContentView(int layoutResId) { content = LayoutInflater.From(Context).Inflate(layoutResId, null); }

        public void SetContentView(View view) { content = view; }

        public View FindViewById(int id) { return content?.FindViewById(id); }

        public T FindViewById<T>(int id) where T : View { return (T)FindViewById(id); }

        public void SetCancelable(bool flag) { cancelable = flag; }

        public virtual void Show()
        {
            if (IsShowing) return;
            IsShowing = true;
            lock (Host.Dialogs) Host.Dialogs.Add(this);
        }

        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            lock (Host.Dialogs) Host.Dialogs.Remove(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public virtual void Cancel() { Dismiss(); }

        public void Hide() { Dismiss(); }

        public event EventHandler DismissEvent;
    }
}
