/*
 * Fills an Android list with one row per lockbox, showing its sequence number and lockbox text.
 * GetView inflates the shared drilldwon_mipmap_custom layout only when no recycled row is passed.
 * It hides the unused sections and the third text column once, and caches two TextViews in a
 * ViewHolder tag. Each later call only rebinds those two texts from the item at the given
 * position.
 */
using Android.Views;
using Android.App;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    public class PropertyLockBoxAdapter : BaseAdapter<InsLockbox>
    {
        InsLockboxList items;
        Activity context;

        IMvxAndroidView objactivity;

        public PropertyLockBoxAdapter(IMvxAndroidView objactivity, InsLockboxList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }

        /// <summary>
        /// The position is returned as the id, so an id names a slot in the list, not a lockbox.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
 
        public override InsLockbox this[int position] { get { return items[position]; } }
        public override int Count { get { return items.Count; } }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            InsLockbox item = items[position];
            ViewHolder holder = null;
            View view = convertView;

            // Only a freshly inflated row needs hiding and lookups; a recycled row keeps them.
            if (view == null)
            {
                holder = new ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.drilldwon_mipmap_custom, null);

                // As in the atrium and elevator room lists, oil_l4 is the optional section left
                // visible.
                view.FindViewById<LinearLayout>(Resource.Id.imgll).Visibility = ViewStates.Gone;

                view.FindViewById<LinearLayout>(Resource.Id.img_count_ll).Visibility = ViewStates.Gone;

                view.FindViewById<LinearLayout>(Resource.Id.oil_l).Visibility = ViewStates.Gone;
              
                view.FindViewById<LinearLayout>(Resource.Id.oil_l3).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.oil_l5).Visibility = ViewStates.Gone;

                holder.txt_sno = view.FindViewById<TextView>(Resource.Id.txt_sno);
                holder.txt_pdele_elelocation = view.FindViewById<TextView>(Resource.Id.txt_pdele_elelocation);
                // The txt_pdoele_keyloc text is hidden, not filled, so each row shows just two
                // values.
                view.FindViewById<TextView>(Resource.Id.txt_pdoele_keyloc).Visibility = ViewStates.Gone;
              
                // The layout's resource id is the tag key, which Android requires for keyed tags;
                // the else branch reads the holder back with it.
                view.SetTag(Resource.Layout.drilldwon_mipmap_custom, holder);
            }
            else
            {
                holder = (ViewHolder)convertView.GetTag(Resource.Layout.drilldwon_mipmap_custom);
            }

            // Both texts are set on every call, because a recycled row still holds the previous
            // lockbox's values.
            holder.txt_sno.Text = item.SeqNo.ToString();
            holder.txt_pdele_elelocation.Text = item.LockBox;
           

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
