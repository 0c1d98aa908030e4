// Stand-in for the Android platform: Android.Views.View. No drawing: a view keeps its state (id, tag,
// visibility, enabled, colours, sizes) and raises the events and listeners the app hooks.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
        public const int NoId = -1;

        readonly Dictionary<int, Java.Lang.Object> keyedTags = new Dictionary<int, Java.Lang.Object>();

        public View(Context context) { Context = context; }

        public Context Context { get; private set; }

        public virtual int Id { get; set; } = NoId;

        public Java.Lang.Object Tag { get; set; }

        public ViewStates Visibility { get; set; }

        public virtual bool Enabled { get; set; } = true;

        public bool HasFocus { get; set; }

        public IViewParent Parent { get; internal set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        /// <summary>Stand-in: the layout element's attributes in the app's own namespace (res-auto, e.g. local:MvxBind), by local name.</summary>
        public IDictionary<string, string> AppAttributes { get; internal set; } = new Dictionary<string, string>();

        public int Width { get { return LayoutParameters?.Width ?? 0; } }

        public int Height { get { return LayoutParameters?.Height ?? 0; } }

        /// <summary>Stand-in: the background colour or drawable resource last set (kept, not drawn).</summary>
        public object BackgroundSetting { get; private set; }

        public void SetX(float value) { }

        public void SetY(float value) { }

        public void SetPadding(int left, int top, int right, int bottom) { }

        public virtual void SetBackgroundColor(Color color) { BackgroundSetting = color; }

        public virtual void SetBackgroundResource(int resid) { BackgroundSetting = resid; }

        public void RefreshDrawableState() { }

        public Java.Lang.Object GetTag(int key) { Java.Lang.Object v; return keyedTags.TryGetValue(key, out v) ? v : null; }

        public void SetTag(int key, Java.Lang.Object tag) { keyedTags[key] = tag; }

        /// <summary>Stand-in: no canvas is drawn; subclasses may still override it.</summary>
        protected virtual void OnDraw(Canvas canvas) { }

        public event EventHandler Click;

        /// <summary>A tap: what the view does on a click, then the click listener and the Click event.</summary>
        public virtual bool PerformClick()
        {
            if (!Enabled) return false;
            var handler = Click;
            handler?.Invoke(this, EventArgs.Empty);
            return handler != null;
        }

        public event EventHandler<TouchEventArgs> Touch;

        /// <summary>A touch on the view: its Touch listeners, then (unless one handled it) OnTouchEvent; true when handled.</summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            var handler = Touch;
            if (handler != null)
            {
                var args = new TouchEventArgs(true, e);
                handler(this, args);
                if (args.Handled) return true;
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e) { return false; }

        public View FindViewById(int id) { return FindViewTraversal(id); }

        public T FindViewById<T>(int id) where T : View { return (T)FindViewTraversal(id); }

        protected internal virtual View FindViewTraversal(int id) { return Id == id ? this : null; }

        /// <summary>Stand-in: takes the android:* attributes of its layout element that it keeps (text, checked, ...).</summary>
        protected internal virtual void ApplyLayoutAttributes(IDictionary<string, string> attributes) { }

        public class LongClickEventArgs : EventArgs { }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }

            public bool Handled { get; set; }

            public MotionEvent Event { get; private set; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }

            public bool HasFocus { get; private set; }
        }
    }

    public interface IViewParent
    {
    }

    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }
}
