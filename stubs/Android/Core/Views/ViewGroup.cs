// Stand-in for the Android platform: Android.Views.ViewGroup, a view holding child views.
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    public partial class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public int ChildCount { get { return children.Count; } }

        public View GetChildAt(int index) { return index >= 0 && index < children.Count ? children[index] : null; }

        public virtual void AddView(View child) { AddView(child, -1); }

        public virtual void AddView(View child, int index)
        {
            child.Parent?.RemoveView(child);
            if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
            child.Parent = this;
        }

        public virtual void RemoveView(View view) { if (children.Remove(view)) view.Parent = null; }

        public virtual void RemoveAllViews() { foreach (var c in children) c.Parent = null; children.Clear(); }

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
    }
}
