// Stand-in for the Android platform: the adapters a list asks for its rows (BaseAdapter, BaseAdapter<T>,
// ArrayAdapter) and their interfaces.
using System.Collections;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter { }

    public interface ISpinnerAdapter : IAdapter { }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        /// <summary>Stand-in: nothing to do, as a list lays out its rows again after each command.</summary>
        public void NotifyDataSetChanged() { }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position)
        {
            object item = this[position];
            return item as Java.Lang.Object ?? (item == null ? null : (Java.Lang.Object)item.ToString());
        }
    }

    public class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly int resource;
        readonly IList objects;

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
        {
            this.context = context; resource = textViewResourceId; this.objects = objects;
        }

        /// <summary>
        /// Ignored here; on Android a spinner builds its drop-down rows from this layout.
        /// </summary>
        public void SetDropDownViewResource(int resource) { }

        public override int Count { get { return objects.Count; } }

        public override Java.Lang.Object GetItem(int position)
        {
            var item = objects[position];
            return item as Java.Lang.Object ?? (item == null ? null : (Java.Lang.Object)item.ToString());
        }

        public override long GetItemId(int position) { return position; }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView as TextView ?? (TextView)LayoutInflater.From(context).Inflate(resource, parent, false);
            view.Text = objects[position]?.ToString();
            return view;
        }
    }
}
