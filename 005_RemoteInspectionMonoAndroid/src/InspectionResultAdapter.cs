/*
 * Supplies the rows of an Android list from an InsViolationList, one row per violation. GetView
 * inflates a shared inspection layout through the MvvmCross view's BindingInflate, hides its other
 * sections so that only the violation-list section shows, and caches the five text views in a
 * ViewHolder stored on the row. Count and the indexer read straight from the list, so it must stay
 * in step with what the list view expects.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    public class InspectionResultAdapter : BaseAdapter<InsViolation>
    {
        InsViolationList items;
        Activity context;
        MvvmCross.Platforms.Android.Views.IMvxAndroidView objactivity;
        public InspectionResultAdapter(MvvmCross.Platforms.Android.Views.IMvxAndroidView objactivity, InsViolationList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        /// <summary>
        /// The id is just the position, so ids shift if items are inserted or reordered.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override InsViolation this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            InsViolation item = items[position];
            InspectionResultAdapter.ViewHolder holder = null;

            // convertView is a recycled row from the list view, or null when a new row is needed.
            var view = convertView;
            if (view == null)
            {
                holder = new InspectionResultAdapter.ViewHolder();

                view = objactivity.BindingInflate(Resource.Layout.Inspection_design, null);
                // The layout is shared, so sections not used for violations are hidden once at
                // inflation.
                view.FindViewById<LinearLayout>(Resource.Id.l2).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.vline).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.line).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.line1).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.line4).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.InspectionDesign).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.InspectionViolationList).Visibility = ViewStates.Visible;
                holder.txt_irsno = view.FindViewById<TextView>(Resource.Id.txt_irsno);
                holder.txt_irfloor = view.FindViewById<TextView>(Resource.Id.txt_irfloor);
                holder.txt_irlocation = view.FindViewById<TextView>(Resource.Id.txt_irlocation);
                holder.txt_irnatureaction = view.FindViewById<TextView>(Resource.Id.txt_irnatureaction);
                holder.txt_irabatedttm = view.FindViewById<TextView>(Resource.Id.txt_irabatedttm);

                // The tag key is the layout resource id; the else branch must read with the same
                // key.
                view.SetTag(Resource.Layout.Inspection_design, holder);
            }
            else
                holder = (InspectionResultAdapter.ViewHolder)convertView.GetTag(Resource.Layout.Inspection_design);


            // Serial numbers are one-based: position 0 shows "1".
            holder.txt_irsno.Text = (position + 1).ToString();
            holder.txt_irfloor.Text = item.Floor;
            holder.txt_irlocation.Text = item.ViolLocationDescr;
            holder.txt_irnatureaction.Text = item.ActionPrint;
            holder.txt_irabatedttm.Text = item.AbateDttm.ToShortDateString();

            return view;
        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored as a view tag.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_irsno;
            public TextView txt_irfloor;
            public TextView txt_irlocation;
            public TextView txt_irnatureaction;
            public TextView txt_irabatedttm;
        }
    }
}
