// Stand-in for the Android platform: Android.Widget.AdapterView and the lists (ListView, GridView, Spinner).
// A list asks its adapter for Count and GetView when it lays out its rows (the device host lays out before
// it shows the screen and after each command); a tap on row n raises ItemClick, a spinner raises
// ItemSelected when its selection is laid out, as on a device.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        internal abstract IAdapter RawAdapter { get; }

        /// <summary>Builds the rows from the adapter, reusing the earlier row views, as a layout pass does.</summary>
        public void LayoutRows()
        {
            var adapter = RawAdapter;
            var old = new List<View>(children);
            RemoveAllViews();
            if (adapter == null) return;
            // Every position gets a row here, where an Android list asks only for the rows that
            // fit on screen.
            for (int i = 0, n = adapter.Count; i < n; i++)
            {
                var row = adapter.GetView(i, i < old.Count ? old[i] : null, this);
                if (row != null) AddView(row);
            }
            OnRowsLaidOut();
        }

        internal virtual void OnRowsLaidOut() { }

        public bool PerformItemClick(View view, int position, long id)
        {
            var handler = ItemClick;
            if (handler == null) return false;
            handler(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        internal void RaiseItemSelected(View view, int position, long id)
        {
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, view, position, id));
        }


        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent; View = view; Position = position; Id = id;
            }

            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent; View = view; Position = position; Id = id;
            }

            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context) : base(context) { }

        public abstract T Adapter { get; set; }

        internal override IAdapter RawAdapter { get { return Adapter; } }
    }

    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        IListAdapter adapter;

        protected AbsListView(Context context) : base(context) { }

        public override IListAdapter Adapter
        {
            get { return adapter; }
            set { adapter = value; RemoveAllViews(); }
        }
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
    }

    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context) { }
    }

    public class Spinner : AdapterView<ISpinnerAdapter>
    {
        ISpinnerAdapter adapter;
        int reported = -1;

        public Spinner(Context context) : base(context) { }

        public override ISpinnerAdapter Adapter
        {
            get { return adapter; }
            set { adapter = value; RemoveAllViews(); SelectedItemPosition = value != null && value.Count > 0 ? 0 : -1; reported = -1; }
        }

        public int SelectedItemPosition { get; private set; } = -1;

        public Java.Lang.Object SelectedItem { get { return SelectedItemPosition >= 0 ? adapter.GetItem(SelectedItemPosition) : null; } }

        public void SetSelection(int position) { SelectedItemPosition = position; }

        internal override void OnRowsLaidOut()
        {
            if (SelectedItemPosition < 0 || SelectedItemPosition == reported) return;
            reported = SelectedItemPosition;
            RaiseItemSelected(GetChildAt(SelectedItemPosition), SelectedItemPosition, adapter.GetItemId(SelectedItemPosition));
        }
    }
}
