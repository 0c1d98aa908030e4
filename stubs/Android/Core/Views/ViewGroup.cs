// Stand-in for the Android platform: Android.Views.ViewGroup, a view holding child views, and its layout
// parameters (kept, not measured).
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    public partial class ViewGroup : View, IViewParent
    {
        internal readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public int ChildCount { get { return children.Count; } }

        public View GetChildAt(int index) { return index >= 0 && index < children.Count ? children[index] : null; }

        public virtual void AddView(View child) { AddView(child, -1); }

        public virtual void AddView(View child, int index)
        {
            (child.Parent as ViewGroup)?.RemoveView(child);
            if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
            child.Parent = this;
        }

        public void AddView(View child, LayoutParams lp) { child.LayoutParameters = lp; AddView(child); }

        public void AddView(View child, int width, int height) { AddView(child, new LayoutParams(width, height)); }

        public virtual void RemoveView(View view) { if (children.Remove(view)) view.Parent = null; }

        public virtual void RemoveAllViews() { foreach (var c in children) c.Parent = null; children.Clear(); }

        public void RemoveAllViewsInLayout() { RemoveAllViews(); }

        /// <summary>A touch goes to the shown children, the top one first (nothing is laid out, so the finger is over
        /// each), and to the group itself when none handles it.</summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            for (int i = children.Count - 1; i >= 0; i--)
                if (children[i].Visibility == ViewStates.Visible && children[i].DispatchTouchEvent(e)) return true;
            return base.DispatchTouchEvent(e);
        }

        protected internal override View FindViewTraversal(int id)
        {
            if (Id == id) return this;
            foreach (var c in children)
            {
                var found = c.FindViewTraversal(id);
                if (found != null) return found;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int FillParent = -1;
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }

            public int Width { get; set; }

            public int Height { get; set; }
        }

    }
}
