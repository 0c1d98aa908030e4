/*
 * Shows form templates as rows with an icon, a name and a category, and keeps a single selected
 * form. The selection lives in FormID, which is compared with each item on every bind. Sender
 * holds the checkbox clicked last so it can be unticked directly. After each selection,
 * NotifyDataSetChanged redraws the rows and the static evtAddLookupControl event receives the
 * position.
 */
using System;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Platforms.Android.Views;

namespace RemoteInspection.MonoAndroid
{
    public class RepositoryAdapter : BaseAdapter<FrmRepository>
    {
        public static event ViewInspectionAdapterCall evtAddLookupControl;

        FrmRepositoryList items;
        IMvxAndroidView objactivity;
        /// <summary>
        /// Starts at long.MinValue so no row is ticked until a checkbox is clicked, unless some
        /// form has that ID.
        /// </summary>
        long FormID = long.MinValue;
        /// <summary>
        /// The checkbox clicked last. Because row views are recycled, it may by now show another
        /// item, which is why the list is redrawn after every change.
        /// </summary>
        object Sender;
        public RepositoryAdapter(IMvxAndroidView objactivity, FrmRepositoryList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override FrmRepository this[int position]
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
                rowView = this.objactivity.BindingInflate(Resource.Layout.ListViewRepository, null);
                ViewHolder.select_check = rowView.FindViewById<CheckBox>(Resource.Id.select_check);
                ViewHolder.img_form = rowView.FindViewById<ImageView>(Resource.Id.img_form);
                ViewHolder.txt_templatename = rowView.FindViewById<TextView>(Resource.Id.txt_templatename);
                ViewHolder.txt_category = rowView.FindViewById<TextView>(Resource.Id.txt_category);
                rowView.Tag = ViewHolder;
            }
            else
                ViewHolder = (ViewHolder)rowView.Tag;

            // The tick comes from FormID alone, so a recycled checkbox shows the state of the item
            // it now holds.
            if (FormID == Item.FormID)
                ViewHolder.select_check.Checked = true;
            else
                ViewHolder.select_check.Checked = false;

            // FormType 0 gets the pdf icon, 1 gets the doc icon, and any other value gets the xls
            // icon.
            if (Item.FormType == 0)
                ViewHolder.img_form.SetBackgroundResource(Resource.Drawable.icon_template_pdf);
            else if (Item.FormType == 1)
                ViewHolder.img_form.SetBackgroundResource(Resource.Drawable.icon_template_doc);
            else
                ViewHolder.img_form.SetBackgroundResource(Resource.Drawable.icon_template_xls);

            ViewHolder.txt_templatename.Text = Item.FormName;
            ViewHolder.txt_category.Text = Item.ScreenCat;

            ViewHolder.select_check.Click -= ViewHolder.ClickHandler;
            ViewHolder.ClickHandler = ((sender, evtarg) =>
            {
                if (ViewHolder.select_check == sender)
                {
                    // Clicking the selected row again keeps it ticked; a row can only be unticked
                    // by choosing another one.
                    ViewHolder.select_check.Checked = true;
                    // Unticks the previous checkbox at once; both branches then record this item
                    // as the selection.
                    if (Sender != null && Sender != sender)
                    {
                        ((CheckBox)Sender).Checked = false;
                        this.FormID = Item.FormID;
                        this.Sender = sender;
                    }
                    else
                    {
                        this.FormID = Item.FormID;
                        this.Sender = sender;
                    }

                    // Redraws so every visible row takes its tick from the new FormID, including
                    // rows whose views were recycled after Sender was stored.
                    this.NotifyDataSetChanged();

                    if (evtAddLookupControl != null)
                    {
                        evtAddLookupControl(position);
                    }
                }
            });

            ViewHolder.select_check.Click += ViewHolder.ClickHandler;
            return rowView;
        }

        public class ViewHolder : Java.Lang.Object
        {
            public CheckBox select_check;
            public ImageView img_form;
            public TextView txt_templatename;
            public TextView txt_category;
            public EventHandler ClickHandler;
        }
    }
}
