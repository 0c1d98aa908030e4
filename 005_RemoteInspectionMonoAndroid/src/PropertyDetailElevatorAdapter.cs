/*
 * Fills an Android list with one row per elevator room, showing its sequence number, room location
 * and key location. GetView builds a row from the shared drilldwon_mipmap_custom layout only when
 * Android passes no recycled row. It hides the unused sections once and caches three TextViews in
 * a ViewHolder tag; later calls only rebind the texts from the item at the given position.
 */
using Android.Views;
using Android.App;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    public class PropertyDetailElevatorAdapter : BaseAdapter<InsElevRoom>
    {
        InsElevRoomList items;
        Activity context;
        IMvxAndroidView objactivity;
        public PropertyDetailElevatorAdapter( IMvxAndroidView objactivity,InsElevRoomList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }

        /// <summary>
        /// Returns the position itself, so an id names a slot in the list, not a particular room.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
 
        public override InsElevRoom this[int position] { get { return items[position]; } }
        public override int Count { get { return items.Count; } }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            InsElevRoom item = items[position];
            ViewHolder holder = null;
            View view = convertView;

            // Inflation, hiding and the TextView lookups happen only for a new row; a recycled row
            // already carries them.
            if (view == null)
            {
                holder = new ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.drilldwon_mipmap_custom, null);

                // These five sections are hidden, leaving oil_l4 visible, the same choice the
                // atrium list makes.
                view.FindViewById<LinearLayout>(Resource.Id.imgll).Visibility = ViewStates.Gone;

                view.FindViewById<LinearLayout>(Resource.Id.img_count_ll).Visibility = ViewStates.Gone;

                view.FindViewById<LinearLayout>(Resource.Id.oil_l).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.oil_l3).Visibility = ViewStates.Gone;
              
                view.FindViewById<LinearLayout>(Resource.Id.oil_l5).Visibility = ViewStates.Gone;

                holder.txt_sno = view.FindViewById<TextView>(Resource.Id.txt_sno);
                holder.txt_pdele_elelocation = view.FindViewById<TextView>(Resource.Id.txt_pdele_elelocation);
                holder.txt_pdoele_keyloc = view.FindViewById<TextView>(Resource.Id.txt_pdoele_keyloc);
              
              
                // Keyed by the layout's resource id, as Android requires; the else branch casts
                // the tag back to this adapter's ViewHolder.
                view.SetTag(Resource.Layout.drilldwon_mipmap_custom, holder);
            }
            else
            {
                holder = (ViewHolder)convertView.GetTag(Resource.Layout.drilldwon_mipmap_custom);
            }

            // RoomLocation and KeyLocation go into the same two TextViews the atrium list uses for
            // location and comments.
            holder.txt_sno.Text = item.SeqNo.ToString();
            holder.txt_pdele_elelocation.Text = item.RoomLocation;
            holder.txt_pdoele_keyloc.Text = item.KeyLocation;

            return view;
        }
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_sno;
            public TextView txt_pdele_elelocation;
            public TextView txt_pdoele_keyloc;

        }
    }
}
