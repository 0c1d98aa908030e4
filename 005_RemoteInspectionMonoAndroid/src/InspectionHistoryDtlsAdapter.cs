/*
 * Supplies the rows of an Android list of violation history entries, one per item of the list
 * given at construction. GetView inflates the row layout through the MvvmCross view the first
 * time, caches its six text views in a ViewHolder stored as a tag on the row, and reuses that
 * holder when a recycled row is passed back. It then fills the fields from the item at that
 * position.
 */
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Platforms.Android.Views;

namespace RemoteInspection.MonoAndroid
{
    public class InspectionHistoryDtlsAdapter : BaseAdapter<InsViolationHist>
    {
        InsViolationHistList items;
        IMvxAndroidView objactivity;
        public InspectionHistoryDtlsAdapter(IMvxAndroidView objactivity, InsViolationHistList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        /// <summary>
        /// The id is the row position itself, not a value taken from the item.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override InsViolationHist this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            InsViolationHist item = items[position];
            ViewHolder view = null;
            View row = convertView;
            if (row == null)
            {
                view = new ViewHolder();
                row = objactivity.BindingInflate(Resource.Layout.layout_inspectionheaderhistory, null);

                view.txt_sno = row.FindViewById<TextView>(Resource.Id.txt_sno);
                view.txt_floor = row.FindViewById<TextView>(Resource.Id.txt_floor);
                view.txt_location = row.FindViewById<TextView>(Resource.Id.txt_location);
                view.txt_nature = row.FindViewById<TextView>(Resource.Id.txt_nature);
                view.txt_abate = row.FindViewById<TextView>(Resource.Id.txt_abate_date);
                view.txt_status = row.FindViewById<TextView>(Resource.Id.txt_status);

                // The tag is keyed by the layout resource id, and the lookup in the else branch
                // must use the same key to get the holder back.
                row.SetTag(Resource.Layout.layout_inspectionheaderhistory, view);
            }
            else
            {
                // This relies on convertView having been inflated by this adapter, so that it
                // carries the holder tag.
                view = (ViewHolder)convertView.GetTag(Resource.Layout.layout_inspectionheaderhistory);
            }
             
            // The serial number is one-based: position 0 shows "1".
            view.txt_sno.Text = (position + 1).ToString();
            // Floor text comes from Custom1, then Floor, then the fixed "General" when both are
            // null or empty.
            if(!string.IsNullOrEmpty(item.Custom1))
                view.txt_floor.Text = item.Custom1;
            else if (!string.IsNullOrEmpty(item.Floor))
                view.txt_floor.Text = item.Floor;
            else
                view.txt_floor.Text = "General";

            if (!string.IsNullOrEmpty(item.ViolLocationDescr))
                view.txt_location.Text = item.ViolLocationDescr;
            else
                view.txt_location.Text = string.Empty;
            view.txt_nature.Text = item.ActionPrint;
            view.txt_abate.Text = item.Custom2;
            // IsAbated codes 0 to 6 each map to a status label; any other value leaves the status
            // text unchanged.
            if (item.IsAbated == 0)
                view.txt_status.Text = "UnAbated";
            else if (item.IsAbated == 1)
                view.txt_status.Text = "Abated";
            else if (item.IsAbated == 2)
                view.txt_status.Text = "Time Extension";
            else if (item.IsAbated == 3)
                view.txt_status.Text = "Void";
            else if (item.IsAbated == 4)
                view.txt_status.Text = "Withdrawn";
            else if (item.IsAbated == 5)
                view.txt_status.Text = "New";
            else if (item.IsAbated == 6)
                view.txt_status.Text = "Recommended";

            return row;
        }
        /// <summary>
        /// It derives from Java.Lang.Object because SetTag stores a Java object on the row view.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_sno;
            public TextView txt_floor;
            public TextView txt_location;
            public TextView txt_nature;
            public TextView txt_abate;
            public TextView txt_status;
        }
    }
}
