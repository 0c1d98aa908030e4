/*
 * Fills an Android list with one row per fire escape, showing its sequence number, type, last
 * inspection date and location. GetView reuses a recycled row when Android offers one. Otherwise
 * it inflates the shared drilldwon_mipmap_custom layout, hides the unused sections and caches four
 * TextViews in a ViewHolder tag. Each call rebinds the four texts, and a missing inspection date
 * is shown as blank.
 */
using System;
using Android.Views;
using Android.App;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    public class PropertyFireEscAdapter : BaseAdapter<InsEscape>
    {
        InsEscapeList items;
        Activity context;

        IMvxAndroidView objactivity;

        public PropertyFireEscAdapter(IMvxAndroidView objactivity,InsEscapeList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }

        /// <summary>
        /// The id is just the position, so it identifies a slot, not a particular escape.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
 
        public override InsEscape this[int position] { get { return items[position]; } }
        public override int Count { get { return items.Count; } }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            InsEscape item = items[position];
            ViewHolder holder = null;
            View view = convertView;

            // Hiding sections and finding views is done once, when the row is first built.
            if (view == null)
            {
                holder = new ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.drilldwon_mipmap_custom, null);

                view.FindViewById<LinearLayout>(Resource.Id.imgll).Visibility = ViewStates.Gone;

                view.FindViewById<LinearLayout>(Resource.Id.img_count_ll).Visibility = ViewStates.Gone;

               
                // Only oil_l is left visible among the optional sections; unlike the other lists,
                // this one keeps it.
                view.FindViewById<LinearLayout>(Resource.Id.oil_l3).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.oil_l4).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.oil_l5).Visibility = ViewStates.Gone;

                holder.txt_Psno= view.FindViewById<TextView>(Resource.Id.txt_Psno);
                holder.txt_PLocation= view.FindViewById<TextView>(Resource.Id.txt_PLocation);
                holder.txt_PSType= view.FindViewById<TextView>(Resource.Id.txt_PSType);
                holder.txt_Power= view.FindViewById<TextView>(Resource.Id.txt_Power);
             
              
                // The layout's resource id is used as the tag key because Android requires keyed
                // tags to use resource ids.
                view.SetTag(Resource.Layout.drilldwon_mipmap_custom, holder);
            }
            else
            {
                holder = (ViewHolder)convertView.GetTag(Resource.Layout.drilldwon_mipmap_custom);
            }

            holder.txt_Psno.Text = item.SeqNo.ToString();
            // TypeDesc and EscapeLoc go into TextViews named for other data; the names do not
            // describe the values.
            holder.txt_PLocation.Text = item.TypeDesc;
            // DateTime.MinValue marks an escape with no recorded inspection, and such a row shows
            // an empty date.
            if(item.LastInsDttm!=DateTime.MinValue)
            {
                // The "dd-MM-yy" format gives a two-digit day, month and year joined by hyphens.
                holder.txt_PSType.Text = item.LastInsDttm.ToString("dd-MM-yy");
            }
            else
            {
                 // The blank is written explicitly so a recycled row does not keep the date of the
                 // item it showed before.
                 holder.txt_PSType.Text = "";
            }
            holder.txt_Power.Text = item.EscapeLoc ;

          
            return view;
        }
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_Psno;
            public TextView txt_PLocation;
             public TextView txt_PSType;
             public TextView txt_Power;

        }
    }
}
