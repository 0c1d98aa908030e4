/*
 * Fills an Android list with one row per occupancy record, showing the room name and a single
 * occupant count. Each row comes from the shared drilldwon_mipmap_custom layout, inflated only
 * when Android supplies no recycled row. The unused sections are hidden once, and the two
 * TextViews are cached in a ViewHolder kept as a tag. Each GetView call then rebinds both texts
 * from the item at that position.
 */
using System;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    public class PropertyDetailOccupancyAdapter : BaseAdapter<InsOccupancy>
    {
        InsOccupancyList items;
        IMvxAndroidView objactivity;
       
        public PropertyDetailOccupancyAdapter(IMvxAndroidView objactivity, InsOccupancyList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }

        /// <summary>
        /// The position is returned as the id, so ids track list order only.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
 
        public override InsOccupancy this[int position] { get { return items[position]; } }
        public override int Count { get { return items.Count; } }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            InsOccupancy item = items[position];
            ViewHolder holder = null;
            View view = convertView;

            // A new row is built only when there is nothing to recycle; a reused row keeps its
            // hidden sections and holder.
            if (view == null)
            {
                holder = new ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.drilldwon_mipmap_custom, null);

                view.FindViewById<LinearLayout>(Resource.Id.imgll).Visibility = ViewStates.Gone;

                view.FindViewById<LinearLayout>(Resource.Id.img_count_ll).Visibility = ViewStates.Gone;

                view.FindViewById<LinearLayout>(Resource.Id.oil_l).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.oil_l3).Visibility = ViewStates.Gone;
                // Unlike most sibling lists, this one hides oil_l4 and leaves oil_l5 visible.
                view.FindViewById<LinearLayout>(Resource.Id.oil_l4).Visibility = ViewStates.Gone;

                holder.txt_pdocup_roomname = view.FindViewById<TextView>(Resource.Id.txt_pdocup_roomname);
                holder.txt_pdocup_noofoccu = view.FindViewById<TextView>(Resource.Id.txt_pdocup_noofoccu);
              
              
                // The layout's resource id serves as the tag key, which Android requires to be a
                // resource id.
                view.SetTag(Resource.Layout.drilldwon_mipmap_custom, holder);
            }
            else
            {
                holder = (ViewHolder)convertView.GetTag(Resource.Layout.drilldwon_mipmap_custom);
            }

            holder.txt_pdocup_roomname.Text = item.Room;
            // A negative Occupants blanks the count. Otherwise the largest of the three counts is
            // shown: Occupants 3, Occupants2 7, Occupants3 5 shows "7". A negative Occupants2 or
            // Occupants3 never wins, because Occupants is then at least zero.
            holder.txt_pdocup_noofoccu.Text = item.Occupants < 0 ? "" : Math.Max(item.Occupants, Math.Max(item.Occupants2, item.Occupants3)).ToString();
           

            return view;
        }
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_pdocup_roomname;
            public TextView txt_pdocup_noofoccu;

        }
    }
}
