// Stand-in for the Android platform: Android.App.Dialog, a window over the activity with its own views,
// listed by the device side (Host) while it shows.
using System;
using Android.Content;
using Android.Views;

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        internal bool cancelable = true;
        View content;

        public Dialog(Context context) { Context = context; }

        public Context Context { get; private set; }

        public Window Window { get; } = new Window();

        public bool IsShowing { get; private set; }

        /// <summary>Stand-in: the dialog's title as set (or its window's).</summary>
        public string Title { get { return title ?? Window.Title; } }
        string title;

        /// <summary>The views set by SetContentView (stand-in: what the device host shows).</summary>
        public View ContentView { get { return content; } }

        public virtual void SetTitle(string title) { this.title = title; }

        public void SetContentView(int layoutResId) { content = LayoutInflater.From(Context).Inflate(layoutResId, null); }

        public void SetContentView(View view) { content = view; }

        public View FindViewById(int id) { return content?.FindViewById(id); }

        public T FindViewById<T>(int id) where T : View { return (T)FindViewById(id); }

        public void SetCancelable(bool flag) { cancelable = flag; }

        /// <summary>
        /// This stub ignores the flag; on Android, true lets a touch outside the window cancel the
        /// dialog.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }

        /// <summary>A panel view: here the dialog's own view with that id.</summary>
        public View OnCreatePanelView(int featureId) { return FindViewById(featureId); }

        public virtual void Show()
        {
            if (IsShowing) return;
            IsShowing = true;
            lock (Host.Dialogs) Host.Dialogs.Add(this);
        }

        public event EventHandler DismissEvent;

        public event EventHandler CancelEvent;

        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            lock (Host.Dialogs) Host.Dialogs.Remove(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public virtual void Cancel()
        {
            if (IsShowing) CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }

        /// <summary>
        /// On Android, Hide only hides the window and Show brings it back; here it dismisses the
        /// dialog, which takes it out of Host.Dialogs and raises DismissEvent.
        /// </summary>
        public void Hide() { Dismiss(); }
    }

    public class ProgressDialog : Dialog
    {
        public ProgressDialog(Context context) : base(context) { }

        /// <summary>Stand-in: the message as set.</summary>
        public string Message { get; private set; }

        public bool Indeterminate { get; set; }

        public void SetMessage(string message) { Message = message; }

        /// <summary>
        /// This stub ignores the style, though Android switches between a spinner and a horizontal
        /// bar.
        /// </summary>
        public void SetProgressStyle(ProgressDialogStyle style) { }

        public int Progress { get; set; }

        public int Max { get; set; } = 100;

        public static ProgressDialog Show(Context context, string title, string message) { return Show(context, title, message, false, false); }

        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate) { return Show(context, title, message, indeterminate, false); }

        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate, bool cancelable)
        {
            var dialog = new ProgressDialog(context) { Indeterminate = indeterminate };
            dialog.SetCancelable(cancelable);
            dialog.SetTitle(title);
            dialog.SetMessage(message);
            dialog.Show();
            return dialog;
        }
    }

    public enum ProgressDialogStyle
    {
        Spinner = 0,
        Horizontal = 1,
    }
}
