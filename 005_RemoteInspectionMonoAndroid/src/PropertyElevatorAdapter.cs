/*
 * Fills an Android list with one row per elevator, showing nine values: sequence number, location,
 * type description, standby power, recall, key info, elevator room, registration number and notes.
 * GetView inflates the shared drilldwon_mipmap_custom layout only when no recycled row is passed
 * in. It then hides the sections this list does not use and caches the nine TextViews in a
 * ViewHolder tag. Every call rebinds all nine from the item at the given position, turning the two
 * numeric flags into "Yes" or "No".
 */
using Android.Views;
using Android.App;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    public class PropertyElevatorAdapter : BaseAdapter<InsElevator>
    {
        InsElevList items;
        Activity context;

        IMvxAndroidView objactivity;

        public PropertyElevatorAdapter(IMvxAndroidView objactivity,InsElevList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }

        /// <summary>
        /// Returns the position as the id, so ids shift if the list order changes.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
 
        public override InsElevator this[int position] { get { return items[position]; } }
        public override int Count { get { return items.Count; } }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            InsElevator item = items[position];
            ViewHolder holder = null;
            View view = convertView;

            // Only a fresh row needs inflating, hiding and lookups; a recycled row brings its
            // holder in its tag.
            if (view == null)
            {
                holder = new ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.drilldwon_mipmap_custom, null);

                view.FindViewById<LinearLayout>(Resource.Id.imgll).Visibility = ViewStates.Gone;

                view.FindViewById<LinearLayout>(Resource.Id.img_count_ll).Visibility = ViewStates.Gone;

                view.FindViewById<LinearLayout>(Resource.Id.oil_l).Visibility = ViewStates.Gone;

                // Here oil_l3 is the optional section left visible; the other four are hidden.
                view.FindViewById<LinearLayout>(Resource.Id.oil_l4).Visibility = ViewStates.Gone;
              
                view.FindViewById<LinearLayout>(Resource.Id.oil_l5).Visibility = ViewStates.Gone;

                holder.txt_Psno= view.FindViewById<TextView>(Resource.Id.txt_Psno);
                holder.txt_PLocation= view.FindViewById<TextView>(Resource.Id.txt_PLocation);
                holder.txt_PSType= view.FindViewById<TextView>(Resource.Id.txt_PSType);
                holder.txt_Power= view.FindViewById<TextView>(Resource.Id.txt_Power);
                holder.txt_pRecall= view.FindViewById<TextView>(Resource.Id.txt_pRecall);
                holder.txt_pKayInfo= view.FindViewById<TextView>(Resource.Id.txt_pKayInfo);
                holder.txt_PERoom= view.FindViewById<TextView>(Resource.Id.txt_PERoom);
                holder.txt_PEReg= view.FindViewById<TextView>(Resource.Id.txt_PEReg);
                holder.txt_PCmts= view.FindViewById<TextView>(Resource.Id.txt_PCmts);
              
                // The tag is keyed by the layout's resource id, as Android requires; the else
                // branch reads it back by the same key.
                view.SetTag(Resource.Layout.drilldwon_mipmap_custom, holder);
            }
            else
            {
                holder = (ViewHolder)convertView.GetTag(Resource.Layout.drilldwon_mipmap_custom);
            }

            holder.txt_Psno.Text = item.SeqNo.ToString();
            holder.txt_PLocation.Text = item.ElevLocation;
            // SprinkDesc is shown in the field named txt_PSType; the TextView names do not match
            // the data they carry.
            holder.txt_PSType.Text = item.SprinkDesc;
            // Any IsStandBy above zero shows "Yes", and zero or a negative value shows "No": 1
            // gives "Yes", 0 gives "No". Both branches write a value, so a recycled row never
            // keeps the old answer.
            if(item.IsStandBy > 0)
            {
                holder.txt_Power.Text = "Yes";
            }
            else
            {
                 holder.txt_Power.Text = "No";
            }
            // IsRecall follows the same rule as IsStandBy: only a value above zero reads "Yes".
            if(item.IsRecall > 0)
            {
                holder.txt_pRecall.Text = "Yes";
            }
            else
            {
                holder.txt_pRecall.Text = "No";
            }
            // The remaining four strings are copied as they are, each overwriting whatever a
            // recycled row showed.
            holder.txt_pKayInfo.Text = item.KeyInfo;
            holder.txt_PERoom.Text = item.ElevRoomDesc;
            holder.txt_PEReg.Text = item.ElevRegNbr;
            holder.txt_PCmts.Text = item.Notes;
            return view;
        }
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_Psno;
            public TextView txt_PLocation;
             public TextView txt_PSType;
             public TextView txt_Power;
             public TextView txt_pRecall;
             public TextView txt_pKayInfo;
            public TextView txt_PERoom;
             public TextView txt_PEReg;
             public TextView txt_PCmts;

        }
    }
}
