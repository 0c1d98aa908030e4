/*
 * Supplies one list row per hydrant from a HydrantList, inflating the HydrantListview layout
 * through the MvvmCross view and reusing rows through a ViewHolder kept in each view's Tag. Row
 * numbers continue from the index passed to the constructor. Each row shows a due date, activity
 * type or class, plus a status icon chosen from the hydrant's test and due state.
 */
using System;

using Android.App;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Platforms.Android.Views;


namespace RemoteInspection.MonoAndroid
{
    public class ViewHydrantInspectionAdapter : BaseAdapter<Hydrant>
    {
        
        int current_index;
        HydrantList items;
        Activity context;
        IMvxAndroidView objactivity;

        public ViewHydrantInspectionAdapter(IMvxAndroidView objactivity, HydrantList items, int Index)
        {
            this.objactivity = objactivity;
            this.items = items;
            current_index = Index;
        }

        /// <summary>
        /// The position also serves as the item id.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override Hydrant this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];

            ViewHolder holder = null;

            // Check if the cell already exists, if not 
            // inflate it and new up our view holder. If it
            // does exits then we can just reuse it and don't need
            // to spend the resources up inflating a new view
            View view = convertView; // re-use an existing view, if one is available
            if (view == null)
            {
                // A new row: inflate it through the binding inflater and cache its child views, so
                // later calls for a reused row skip FindViewById.
                holder = new ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.HydrantListview, null);


                holder.txt_irsno = view.FindViewById<TextView>(Resource.Id.txt_irsno);
                holder.txt_irfloor = view.FindViewById<TextView>(Resource.Id.txt_irfloor);
                holder.txt_irlocation = view.FindViewById<TextView>(Resource.Id.txt_irlocation);
                holder.txt_irnatureaction = view.FindViewById<TextView>(Resource.Id.txt_irnatureaction);
                holder.txt_irabatedttm = view.FindViewById<TextView>(Resource.Id.txt_irabatedttm);
                holder.txt_zone = view.FindViewById<TextView>(Resource.Id.txt_zone);
                holder.txt_irstatus = view.FindViewById<ImageView>(Resource.Id.txt_irstatus);
                

                view.Tag = holder;
            }
            else
            {
                holder = (ViewHolder)view.Tag;                 //get the current view's viewholder object
            }

            try
            {
                // The row number adds the constructor's offset: with an index of 20, position 0
                // shows 21.
                holder.txt_irsno.Text = (current_index + position + 1).ToString();
                holder.txt_irfloor.Text = item.HydrantNbr;
                // The third column shows the due date as MM/dd HH:mm when one is set, otherwise
                // the activity type for a tested hydrant, otherwise the hydrant's class.
                if(item.objInsDue != null && !item.objInsDue.InsDueDttmIsNull)
                    holder.txt_irlocation.Text = item.objInsDue.InsDueDttmIsNull ? "" : item.objInsDue.InsDueDttm.ToString("MM/dd HH:mm");
                else if(item.HydrantTestID > 0)
                    holder.txt_irlocation.Text = item.ActivityTypeDesc;
                else
                    holder.txt_irlocation.Text = item.ClassDesc;
                
                holder.txt_irnatureaction.Text = item.Location;
                holder.txt_irabatedttm.Text = item.ModelDesc;
                holder.txt_zone.Text = item.InspectZoneDesc;

                // Icon priority: tested first, then due, then a hydrant with a number, then the
                // fallback icon.
                if (item.HydrantTestID > 0)
                    holder.txt_irstatus.SetBackgroundResource(Resource.Drawable.ic_assignment_turned_in_white_24dp);
                else if (item.objInsDue != null)
                    holder.txt_irstatus.SetBackgroundResource(Resource.Drawable.ic_assignment_white_24dp);
                else if(!string.IsNullOrEmpty(item.HydrantNbr))
                    holder.txt_irstatus.SetBackgroundResource(Resource.Drawable.ic_assignment_white_24dp);
                else
                    holder.txt_irstatus.SetBackgroundResource(Resource.Drawable.ic_assignment_returned_white_24dp);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return view;
        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in View.Tag.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_irsno;
            public TextView txt_irfloor;
            public TextView txt_irlocation;
            public TextView txt_irnatureaction;
            public TextView txt_irabatedttm, txt_zone;
            public ImageView txt_irstatus;
        }
    }
}
