/*
 * Adapts a HazMatFlagList to rows of the view_hazmatflaginfo_item layout, one per GcHazMatFlag,
 * recycling rows through a ViewHolder kept in the view's Tag. Each bind rewrites every field:
 * chemical name with DOT ID, location, container type, capacity and comments. Empty values are
 * shown as blank text, so nothing from a recycled row is left behind.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using Android.Views;

namespace RemoteInspection.MonoAndroid
{    
    public class HazMatFlag : BaseAdapter<GcHazMatFlag>
    {
        HazMatFlagList items;
        IMvxAndroidView objactivity;
        public static event ViewHazMatAdapterCall evtDelHazMat;

        public HazMatFlag(IMvxAndroidView objactivity, HazMatFlagList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }

        /// <summary>
        /// Item IDs are positions, not flag identifiers.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override GcHazMatFlag this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            GcHazMatFlag item = items[position];
            ViewHolder ViewHolder = null;
            var view = convertView;
            if (view == null)
            {
                ViewHolder = new ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.view_hazmatflaginfo_item, null);
                ViewHolder.txt_idno = view.FindViewById<TextView>(Resource.Id.txt_idno);
                ViewHolder.txt_location = view.FindViewById<TextView>(Resource.Id.txt_location);
                ViewHolder.txt_type = view.FindViewById<TextView>(Resource.Id.txt_type);
                ViewHolder.txt_capacity = view.FindViewById<TextView>(Resource.Id.txt_capacity);
                ViewHolder.txt_cmts = view.FindViewById<TextView>(Resource.Id.txt_cmts);
                view.Tag = ViewHolder;
            }
            else
            {                
                ViewHolder = (ViewHolder)view.Tag;
            }
            // An empty ChemicalName blanks the whole field even when DotID is set; otherwise the
            // two are joined with a slash, so ChemicalName "X" and DotID "12" give "X/12".
            ViewHolder.txt_idno.Text = !string.IsNullOrEmpty(item.ChemicalName) ? item.ChemicalName + "/" + item.DotID : "";
            ViewHolder.txt_location.Text = !string.IsNullOrEmpty(item.LocationDesc) ? item.LocationDesc : "";
            ViewHolder.txt_type.Text = !string.IsNullOrEmpty(item.ContainerTypeDesc) ? item.ContainerTypeDesc : "";
            // A capacity of zero or less shows blank, and a positive value shows its ToString
            // form.
            ViewHolder.txt_capacity.Text = item.ContCapacity > 0 ? item.ContCapacity.ToString() : "";
            ViewHolder.txt_cmts.Text = !string.IsNullOrEmpty(item.Comments) ? item.Comments : "";
            return view;
        }
        /// <summary>
        /// Derives from Java.Lang.Object so that it can be stored in View.Tag.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_idno;
            public TextView txt_location;
            public TextView txt_type;
            public TextView txt_capacity;
            public TextView txt_cmts;
        }
    }
}
