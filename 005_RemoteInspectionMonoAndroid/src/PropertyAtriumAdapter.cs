/*
 * Fills an Android list with one row per atrium entry, showing its sequence number, location and
 * comments. The list sizes itself from Count and the indexer, then calls GetView for each visible
 * row. A row is inflated from the shared drilldwon_mipmap_custom layout only when no recycled row
 * is offered, and its three TextViews are cached in a ViewHolder stored as a tag on the row.
 */
using Android.Views;
using Android.App;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    public class PropertyAtriumAdapter : BaseAdapter<InsAtrium>
    {
        InsAtriumList items;
        Activity context;

        IMvxAndroidView objactivity;

        public PropertyAtriumAdapter(IMvxAndroidView objactivity,InsAtriumList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }

        /// <summary>
        /// The row position doubles as the id, so ids follow list order rather than the items
        /// themselves.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
 
        public override InsAtrium this[int position] { get { return items[position]; } }
        public override int Count { get { return items.Count; } }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            InsAtrium item = items[position];
            ViewHolder holder = null;
            View view = convertView;

            // A null convertView means Android has no recycled row to offer, so one is built here.
            // A recycled row keeps the hidden sections and cached views it got when it was built.
            if (view == null)
            {
                holder = new ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.drilldwon_mipmap_custom, null);
                
                 // Of the optional sections, only oil_l4 is left visible for this list.
                 view.FindViewById<LinearLayout>(Resource.Id.imgll).Visibility = ViewStates.Gone;

                view.FindViewById<LinearLayout>(Resource.Id.img_count_ll).Visibility = ViewStates.Gone;

                view.FindViewById<LinearLayout>(Resource.Id.oil_l).Visibility = ViewStates.Gone;
             
                view.FindViewById<LinearLayout>(Resource.Id.oil_l3).Visibility = ViewStates.Gone;
             
                view.FindViewById<LinearLayout>(Resource.Id.oil_l5).Visibility = ViewStates.Gone;

                holder.txt_sno = view.FindViewById<TextView>(Resource.Id.txt_sno);
                holder.txt_pdele_elelocation = view.FindViewById<TextView>(Resource.Id.txt_pdele_elelocation);
                holder.txt_pdoele_keyloc = view.FindViewById<TextView>(Resource.Id.txt_pdoele_keyloc);
               
              
                // The layout's resource id is the tag key, as Android requires for keyed tags; the
                // else branch reads the holder back with the same key.
                view.SetTag(Resource.Layout.drilldwon_mipmap_custom, holder);
            }
            else
            {
                holder = (ViewHolder)convertView.GetTag(Resource.Layout.drilldwon_mipmap_custom);
            }

            // Every text is set on each call, because a recycled row still shows the previous
            // item's values.
            holder.txt_sno.Text = item.SeqNo.ToString();
            holder.txt_pdele_elelocation.Text = item.AtriumLoction;
            holder.txt_pdoele_keyloc.Text = item.Comments;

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
