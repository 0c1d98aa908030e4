/*
 * Turns each InsHistory entry into one row of the inspection history table. Rows are inflated
 * through the MvvmCross activity's BindingInflate, and their text views are cached in a ViewHolder
 * stored as a view tag, so recycled rows skip the lookups.
 */
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Platforms.Android.Views;
using System;

namespace RemoteInspection.MonoAndroid
{
    public class InspectionHistoryAdapter : BaseAdapter<InsHistory>
    {
        InsHistoryList items;
        IMvxAndroidView objactivity;
        /// <summary>
        /// Holds a row's text views; it derives from Java.Lang.Object so it can be stored as a view
        /// tag.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_sdttm, txt_type, txt_status, txt_inspector, txt_edttm;
        }
        public InspectionHistoryAdapter(IMvxAndroidView objactivity, InsHistoryList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            // The row position doubles as the item id.
            return position;
        }

        public override InsHistory this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            InsHistory item = items[position];
            ViewHolder holder = null;
            var view = convertView; // re-use an existing view, if one is available
            // New rows are inflated only when Android offers no recycled view; the tag key is the
            // layout id, and SetTag and GetTag must use the same key.
            if (view == null)
            {
                holder = new ViewHolder(); // otherwise create a new one
                view = objactivity.BindingInflate(Resource.Layout.InspectionHistoryTableCell, null);
                holder.txt_sdttm = view.FindViewById<TextView>(Resource.Id.txt_ihsdttm);
                holder.txt_type = view.FindViewById<TextView>(Resource.Id.txt_ihtype);
                holder.txt_status = view.FindViewById<TextView>(Resource.Id.txt_ihstatus);
                holder.txt_inspector = view.FindViewById<TextView>(Resource.Id.txt_ihinspector);
                view.SetTag(Resource.Layout.InspectionHistoryTableCell, holder);
            }
            else
            {
                holder = (ViewHolder)convertView.GetTag(Resource.Layout.InspectionHistoryTableCell);
            }

            // DateTime.MinValue is treated as no start date and shown blank; any other value is
            // formatted month/day/four-digit-year.
            if (item.InsBeginDttm != DateTime.MinValue) { holder.txt_sdttm.Text = item.InsBeginDttm.ToString("MM/dd/yyyy"); } else { holder.txt_sdttm.Text = ""; }
            holder.txt_type.Text = item.InsTypeDesc;
            // Only a status exactly equal to the compared text turns green; any other status,
            // including a differently spelled one, turns red.
            if (item.Status == "No Violaton Found") { holder.txt_status.SetTextColor(Android.Graphics.Color.Green); } else { holder.txt_status.SetTextColor(Android.Graphics.Color.Red); }
            holder.txt_status.Text = item.Status;
            holder.txt_inspector.Text = item.Inspector;
            return view;
        }
    }
}
