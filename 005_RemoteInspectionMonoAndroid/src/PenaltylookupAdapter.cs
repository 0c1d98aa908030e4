using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using Android.Views;
using MvvmCross.Platforms.Android.Views;


namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// List adapter over a CodedList; rows show the description, and when Type is 2 also the code
    /// value.
    /// </summary>
    public class PenaltylookupAdapter : BaseAdapter<Coded>
    {
        CodedList items;
        int Type;
        IMvxAndroidView objactivity;
        public PenaltylookupAdapter(IMvxAndroidView objactivity, CodedList items,int Type)
        {

            this.objactivity = objactivity;
            this.items = items;
            this.Type = Type;
        }

        /// <summary>
        /// The position doubles as the id, so ids are not stable if the list changes.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override Coded this[int position] { get { return items[position]; } }

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Coded c = items[position];
            ViewHolder holder = null;

            // Try to reuse convertView if it's not  null, otherwise inflate it from our item layout
            // This gives us some performance gains by not always inflating a new view


            var view = convertView; // re-use an existing view, if one is available
            if (view == null)
            { // otherwise create a new one
                holder = new ViewHolder();
                view = this.objactivity.BindingInflate(Resource.Layout.row_noticecode, null);
                holder.txt_inspecttype = view.FindViewById<TextView>(Resource.Id.txt_inspecttype);
                // The value view is looked up only when Type is 2, so txt_dueDttm stays null for
                // other types and must not be written then.
                if (Type == 2)
                    holder.txt_dueDttm = view.FindViewById<TextView>(Resource.Id.txt_dueDt);
                // The holder is stored under the layout id as tag key, and reused rows read it
                // back with the same key.
                view.SetTag(Resource.Layout.row_noticecode, holder);
            }

            else
            {
                // Reused rows are assumed to come from this adapter with the same Type, so the
                // holder already has the views it needs.
                holder = (ViewHolder)convertView.GetTag(Resource.Layout.row_noticecode);
            }
            if (Type == 2)
                holder.txt_dueDttm.Text = c.CodeValue;

            // Text is set on every call, not only on inflation, because a reused row still shows
            // the previous item's data.
            holder.txt_inspecttype.Text = c.Description;


            return view;
        }

        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_inspecttype;
            public TextView txt_dueDttm;
        }
    }
}
