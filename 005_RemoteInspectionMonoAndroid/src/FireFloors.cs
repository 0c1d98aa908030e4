/*
 * Adapts an InsFloorList to an Android grid, drawing each floor as one row of twelve text fields
 * inflated through the MvvmCross view. Row views are reused through convertView, with a ViewHolder
 * stored as a tag so the child lookups happen once per view. Zero or negative measurements,
 * exposures and flow values are all shown as "0".
 */
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Platforms.Android.Views;
namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// Count and the indexer read the list live, so the list given to the constructor must not be
    /// replaced while the adapter is attached.
    /// </summary>
    public class FireFloors : BaseAdapter<InsFloor>
    {
        InsFloorList items;
        IMvxAndroidView objactivity;
        public FireFloors(IMvxAndroidView objactivity, InsFloorList items)
            : base()
        {
            this.objactivity = objactivity;
            this.items = items;
        }

        /// <summary>
        /// The row position doubles as the item id; floors carry no separate id here.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override InsFloor this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Inflates a row only when no recycled view is supplied; a recycled view gets its holder
        /// back from the tag and all twelve fields are overwritten, so no value from an earlier row
        /// is left behind.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            InsFloor item = items[position];
            ViewHolder viewHolder;
            View view = convertView;
            if (view == null)
            {
                viewHolder = new ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.SimpleApproachFloorWhole, null);
                viewHolder.txt_ffloor = view.FindViewById<TextView>(Resource.Id.txt_ffloor);
                viewHolder.txt_flength = view.FindViewById<TextView>(Resource.Id.txt_flength);
                viewHolder.txt_fwidth = view.FindViewById<TextView>(Resource.Id.txt_fwidth);
                viewHolder.txt_fheight = view.FindViewById<TextView>(Resource.Id.txt_fheight);
                viewHolder.txt_fsqfeet = view.FindViewById<TextView>(Resource.Id.txt_fsqfeet);
                viewHolder.txt_fufcalc = view.FindViewById<TextView>(Resource.Id.txt_fufcalc);
                viewHolder.txt_fffgpm = view.FindViewById<TextView>(Resource.Id.txt_fffgpm);
                viewHolder.txt_fexa = view.FindViewById<TextView>(Resource.Id.txt_fexa);
                viewHolder.txt_fexb = view.FindViewById<TextView>(Resource.Id.txt_fexb);
                viewHolder.txt_fexc = view.FindViewById<TextView>(Resource.Id.txt_fexc);
                viewHolder.txt_fexd = view.FindViewById<TextView>(Resource.Id.txt_fexd);
                viewHolder.txt_ftgpm = view.FindViewById<TextView>(Resource.Id.txt_ftgpm);
                // The tag is keyed by the layout resource id, and the else branch reads it back
                // with the same key.
                view.SetTag(Resource.Layout.SimpleApproachFloorWhole, viewHolder);
            }
            else
                viewHolder = (ViewHolder)convertView.GetTag(Resource.Layout.SimpleApproachFloorWhole);
            viewHolder.txt_ffloor.Text = item.FloorDescr;
            viewHolder.txt_flength.Text = item.Length > 0 ? item.Length.ToString() : "0";
            viewHolder.txt_fwidth.Text = item.Width > 0 ? item.Width.ToString() : "0";
            viewHolder.txt_fheight.Text = item.Height > 0 ? item.Height.ToString() : "0";
            viewHolder.txt_fsqfeet.Text = item.SqFeet > 0 ? item.SqFeet.ToString() : "0";
            // Only the value 1 displays as Y; any other value displays as N.
            viewHolder.txt_fufcalc.Text = item.IsIncludeTotal == 1 ? "  Y " : "  N ";
            viewHolder.txt_fffgpm.Text = item.FireFlowGPM > 0 ? item.FireFlowGPM.ToString() : "0";
            viewHolder.txt_fexa.Text = item.ExpA > 0 ? item.ExpA.ToString() : "0";
            viewHolder.txt_fexb.Text = item.ExpB > 0 ? item.ExpB.ToString() : "0";
            viewHolder.txt_fexc.Text = item.ExpC > 0 ? item.ExpC.ToString() : "0";
            viewHolder.txt_fexd.Text = item.ExpD > 0 ? item.ExpD.ToString() : "0";
            viewHolder.txt_ftgpm.Text = item.TotalGPM > 0 ? item.TotalGPM.ToString() : "0";
            return view;
        }

        /// <summary>
        /// Derives from Java.Lang.Object because SetTag stores only Java objects.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_ffloor, txt_flength, txt_fwidth, txt_fheight, txt_fsqfeet, txt_fufcalc, txt_fffgpm, txt_fexa, txt_fexb, txt_fexc, txt_fexd, txt_ftgpm;
        }
    }
}
