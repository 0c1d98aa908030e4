/*
 * Fills a list of InsMaster rows, each with a checkbox, for choosing a parent registration. A row
 * is checked when its RegNo text equals AppGlobal.SelectedParentRegno. Clicking the checkbox
 * raises the static evtViewPrentRegcontrol event with the row position and 1 for checked or 0 for
 * unchecked. Rows are inflated through the supplied MvvmCross view and recycled through ViewHolder
 * objects stored in each view's Tag.
 */
using System;
using Android.App;
using MvvmCross.Platforms.Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using Android.Views;

namespace RemoteInspection.MonoAndroid
{
    public class ViewOccParentRegAdapter : BaseAdapter<InsMaster>
    {
        /// <summary>
        /// Stored in the row's Tag so recycled rows skip FindViewById; ClickHandler keeps the
        /// current lambda so it can be removed on the next bind.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_Regno;
            public TextView txt_Occupancy;
            public TextView txt_location;
            public TextView txt_contact;
            public CheckBox chk_Regno;
            public EventHandler ClickHandler;
        }


        private InsMasterList items;
        private Activity context;
        private IMvxAndroidView objactivity;

        /// <summary>
        /// Static, so one subscription gets clicks from every instance of this adapter.
        /// </summary>
        public static event ViewOccPrentRegcontrol evtViewPrentRegcontrol;

        /// <summary>
        /// Item ids are just positions, so they do not stay with an item if the list changes.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override InsMaster this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }
        public ViewOccParentRegAdapter(IMvxAndroidView objactivity, InsMasterList items, int CurrentIndex)
        {

            this.objactivity = objactivity;
            this.items = items;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];
            ViewHolder ViewHolder = null;

            // A non-null convertView is a recycled row whose holder is already in its Tag.
            var view = convertView; // re-use an existing view, if one is available
            if (view == null)
            {
                ViewHolder = new ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.modifyrecord_regno, null);

                ViewHolder.txt_Regno = view.FindViewById<TextView>(Resource.Id.txt_ocpregno);
                ViewHolder.txt_Occupancy = view.FindViewById<TextView>(Resource.Id.txt_ocpname);
                ViewHolder.txt_location = view.FindViewById<TextView>(Resource.Id.txt_ocplocation);
                ViewHolder.chk_Regno = view.FindViewById<CheckBox>(Resource.Id.chk_ocpregno);

                view.Tag = ViewHolder;
            }
            else
            {
                ViewHolder = (ViewHolder)view.Tag;
            }

            // The checked state is reset on every bind because a recycled row still holds the
            // previous item's state.
            if (item.RegNo.ToString() == RemoteInspection.VM.AppGlobal.SelectedParentRegno)
            {
                ViewHolder.chk_Regno.Checked = true;
            }
            else
            {
                ViewHolder.chk_Regno.Checked = false;
            }

            var codeViewItem = item.RegNo;

            ViewHolder.txt_Regno.Text = item.RegNo.ToString();

            if (item.BusinessName !=null)
                ViewHolder.txt_Occupancy.Text = item.BusinessName.ToString();
            else
                ViewHolder.txt_Occupancy.Text = "";

            if (item.Location != null)
                ViewHolder.txt_location.Text = item.Location.ToString();
            else
                ViewHolder.txt_location.Text = "";


            // The old handler is removed before the new one is added, so a recycled row does not
            // also report its former position.
            ViewHolder.chk_Regno.Click -= ViewHolder.ClickHandler;
            ViewHolder.ClickHandler = (sender, evtarg) =>
            {
                // Click fires after the checkbox toggles, so Checked is already the new state:
                // checking sends 1 and unchecking sends 0 for this position.
                if (ViewHolder.chk_Regno.Checked == true)
                {
                    if (evtViewPrentRegcontrol != null)
                        evtViewPrentRegcontrol(position, 1);
                }
                else
                {
                    if (evtViewPrentRegcontrol != null)
                        evtViewPrentRegcontrol(position, 0);
                }
            };
            ViewHolder.chk_Regno.Click += ViewHolder.ClickHandler;





            return view;
        }
    }
}
