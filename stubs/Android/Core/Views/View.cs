// Stand-in for the Android platform: Android.Views.View. No drawing: a view keeps its state and raises
// the events the app hooks.
using System;
using Android.Content;

namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }

        public Context Context { get; private set; }

        public virtual int Id { get; set; } = -1;

        public Java.Lang.Object Tag { get; set; }

        public ViewStates Visibility { get; set; }

        public bool Enabled { get; set; } = true;

        public ViewGroup Parent { get; internal set; }

        public event EventHandler Click;

        public virtual bool PerformClick()
        {
            if (!Enabled) return false;
            if (clickListener != null) clickListener.OnClick(this);
            else Click?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public void SetOnClickListener(IOnClickListener listener) { clickListener = listener; }

        IOnClickListener clickListener;

        public View FindViewById(int id) { return FindViewTraversal(id); }

        public T FindViewById<T>(int id) where T : View { return (T)FindViewTraversal(id); }

        protected internal virtual View FindViewTraversal(int id) { return Id == id ? this : null; }

        /// <summary>Shown: this view and every parent visible (stand-in for what the screen would show).</summary>
        public bool IsShown { get { return Visibility == ViewStates.Visible && (Parent == null || Parent.IsShown); } }

        public interface IOnClickListener
        {
            void OnClick(View v);
        }
    }

    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }
}

namespace Android.Views
{
    public partial class View
    {
        /// <summary>Stand-in: takes the android:* attributes of its layout element that it keeps (text, hint, checked, ...).</summary>
        protected internal virtual void ApplyLayoutAttributes(System.Collections.Generic.IDictionary<string, string> attributes) { }
    }
}
