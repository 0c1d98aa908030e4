/*
 * Shows a list of Coded entries as checkable rows and reports each tick or untick through the
 * static evtViewContactAdapterCall event, passing the row position with "Add" or "Delete". Which
 * rows start ticked comes from the static objMulticoded array, which is read by position on every
 * bind, so callers set it before the list is drawn or refreshed. Rows are recycled through a
 * ViewHolder kept in the view's Tag. Each bind swaps that holder's click handler for a new one
 * that captures the current position.
 */
using System;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Platforms.Android.Views;

namespace RemoteInspection.MonoAndroid
{
    public class EmailAdapter : BaseAdapter<Coded>
    {
        public static event ViewContactAdapterCall evtViewContactAdapterCall;
        /// <summary>
        /// Selection state shared by all instances. When it is non-null and non-empty, a non-null
        /// entry at index n ticks row n, so it needs at least as many entries as the list has rows.
        /// </summary>
        public static Coded[] objMulticoded;
        public static event ViewContactAdapter evtViewContactAdapter;

        CodedList items;
        IMvxAndroidView objactivity;
        Coded[] objCoded;
        public static CheckBox chk_sender;
        /// <summary>
        /// Set to true by the first GetView call and never reset here.
        /// </summary>
        public bool start = false;
        public EmailAdapter(IMvxAndroidView objactivity, CodedList items, Coded[] objCoded)
        {
            this.objactivity = objactivity;
            this.items = items;
            this.objCoded = objCoded;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override Coded this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var Item = items[position];
            ViewHolder ViewHolder = null;
            View rowView = convertView;
            if (rowView == null)
            {
                ViewHolder = new ViewHolder();
                rowView = this.objactivity.BindingInflate(Resource.Layout.listview_email, null);
                ViewHolder.select_check = rowView.FindViewById<CheckBox>(Resource.Id.select_check);
                ViewHolder.txt_mailName = rowView.FindViewById<TextView>(Resource.Id.txt_mailName);
                rowView.Tag = ViewHolder;
            }
            else
                ViewHolder = (ViewHolder)rowView.Tag;
            // Cleared first because a recycled row may still carry the tick of the row it showed
            // before.
            ViewHolder.select_check.Checked = false;

            if (objMulticoded != null && objMulticoded.Length > 0)
            {
                if (objMulticoded[position] != null)
                {
                    ViewHolder.select_check.Checked = true;
                }
            }

            // A row with no Description hides its checkbox, so that row can't be ticked or
            // unticked.
            if (!string.IsNullOrEmpty(Item.Description))
            {
                ViewHolder.select_check.Text = Item.Description;
                ViewHolder.txt_mailName.Text = Item.CodeValue;
                ViewHolder.select_check.Visibility = ViewStates.Visible;
            }
            else
            {
                ViewHolder.select_check.Visibility = ViewStates.Gone;
            }
            // Detaching the previous handler before replacing it keeps one handler per checkbox.
            // Otherwise a row view reused from position 2 for position 9 would report both 2 and 9
            // on a single click.
            ViewHolder.select_check.Click -= ViewHolder.ClickHandler;
            ViewHolder.ClickHandler =
                ((sender, evtarg) =>
                {
                    if (ViewHolder.select_check == sender)
                    {
                        // Android toggles a CheckBox before raising Click, so Checked already
                        // holds the new state here: now ticked sends "Add", now unticked sends
                        // "Delete".
                        if (ViewHolder.select_check.Checked)
                        {
                            ViewHolder.select_check.Checked = true;
                            if (evtViewContactAdapterCall != null)
                            {
                                evtViewContactAdapterCall(position, "Add");
                            }
                        }
                        else
                        {
                            ViewHolder.select_check.Checked = false;
                            if (evtViewContactAdapterCall != null)
                            {
                                evtViewContactAdapterCall(position, "Delete");
                            }
                        }
                    }
                });
            ViewHolder.select_check.Click += ViewHolder.ClickHandler;

            start = true;
            return rowView;
        }

        /// <summary>
        /// Per-row view cache stored in the row's Tag. ClickHandler keeps the attached handler so
        /// the next bind can detach it.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public CheckBox select_check;
            public ImageView img_form;
            public TextView txt_templatename;
            public TextView txt_category;
            public EventHandler ClickHandler;
            public TextView txt_mailName;
        }
    }
}
