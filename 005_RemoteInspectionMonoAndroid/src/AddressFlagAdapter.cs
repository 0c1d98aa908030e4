/*
 * List adapter that shows GcAddrFlag entries from a GcAddrFlagList in rows inflated through the
 * MvvmCross activity's BindingInflate. It reuses recycled rows through a ViewHolder that is stored
 * as a tag under the row layout's id.
 */
using System;

using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Platforms.Android.Views;

namespace RemoteInspection.MonoAndroid
{
    public class AddressFlagAdapter : BaseAdapter<GcAddrFlag>
    {
        GcAddrFlagList items;
        IMvxAndroidView objactivity;
        public AddressFlagAdapter(IMvxAndroidView objactivity, GcAddrFlagList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        /// <summary>
        /// The item id is just the position, so ids are not stable if the list changes.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override GcAddrFlag this[int position]
        {
            get
            {
                return items[position];
            }
        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }

        /// <summary>
        /// Inflates and caches the four TextViews only when there is no recycled view. A recycled
        /// view gets its holder back from the tag keyed by the same layout id.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];

            ViewHolder holder = null;
            View view = convertView;
            if (view == null)
            {
                holder = new ViewHolder();

                view = this.objactivity.BindingInflate(Resource.Layout.addressflag_row, null);
                holder.txt_remarks = view.FindViewById<TextView>(Resource.Id.txt_remarks);
                holder.txt_dispcon = view.FindViewById<TextView>(Resource.Id.txt_dispcon);
                holder.txt_activeasof = view.FindViewById<TextView>(Resource.Id.txt_activeasof);
                holder.txt_inactive = view.FindViewById<TextView>(Resource.Id.txt_inactive);

                view.SetTag(Resource.Layout.addressflag_row, holder);

            }
            else
                holder = (ViewHolder)convertView.GetTag(Resource.Layout.addressflag_row);

            // Missing text and DateTime.MinValue dates show as empty strings.
            holder.txt_remarks.Text = !string.IsNullOrEmpty(item.Remarks) ? item.Remarks : "";
            holder.txt_dispcon.Text = !string.IsNullOrEmpty(item.DispCondition) ? item.DispCondition : "";
            holder.txt_activeasof.Text = item.BegDttm != DateTime.MinValue ? item.BegDttm.ToString("MM-dd-yy") : "";
            // The fourth column shows "Yes" only when IsCritical equals 1; every other value shows
            // "No".
            holder.txt_inactive.Text = item.IsCritical == 1 ? "Yes" : "No"; 


            return view;
        }

        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_remarks, txt_dispcon, txt_activeasof, txt_inactive;
        }


    }
}
