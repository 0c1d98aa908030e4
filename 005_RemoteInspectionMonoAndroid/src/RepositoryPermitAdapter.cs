/*
 * Lists form templates with a checkbox, icon, name and category per row, and lets the user pick at
 * most one. The chosen form's FormID and the checkbox tapped last are kept on the adapter, so
 * every bind ticks only the row whose FormID matches. A tap updates both, redraws the list and
 * raises the static evtAddLookupControl event with the tapped position.
 */
using System;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;

namespace RemoteInspection.MonoAndroid
{
    public class RepositoryPermitAdapter : BaseAdapter<FrmRepository>
    {
        FrmRepositoryList items;
        IMvxAndroidView objactivity;
        /// <summary>
        /// The checkbox tapped last, or null before any tap.
        /// </summary>
        object Sender;
        /// <summary>
        /// Int64.MinValue means no form has been chosen yet.
        /// </summary>
        long FormID = Int64.MinValue;
        public static event ViewInspectionAdapterCall evtAddLookupControl;
                
        public RepositoryPermitAdapter(IMvxAndroidView objactivity, FrmRepositoryList items)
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

        public override Android.Views.View GetView(int position, Android.Views.View convertView, ViewGroup parent)
        {
            FrmRepository item = items[position];
           
          
            RepositoryPermitAdapter.ViewHolder ViewHolder = null;
            var view = convertView;
            if (view == null)
            {
                ViewHolder = new RepositoryPermitAdapter.ViewHolder();
                
                          
                // The activity must implement IMvxBindingContextOwner for this cast to succeed.
                view = ((IMvxBindingContextOwner)this.objactivity).BindingInflate( Resource.Layout.listview_LU_startinspection , null);

                ViewHolder.select_check = view.FindViewById<CheckBox>(Resource.Id.check);
                ViewHolder.img_form = view.FindViewById<ImageView>(Resource.Id.img_form);
                ViewHolder.txt_templatename = view.FindViewById<TextView>(Resource.Id.txt_templatename);
                ViewHolder.txt_category = view.FindViewById<TextView>(Resource.Id.txt_category);

                view.Tag = ViewHolder;
            }
            else
            {
                ViewHolder = (RepositoryPermitAdapter.ViewHolder)view.Tag;
            }

            // Ticks come from FormID and not from the recycled checkbox's previous state, so
            // scrolling keeps the choice on the right form.
            if (FormID == item.FormID)
            {
                ViewHolder.select_check.Checked = true;
            }else
            {
                ViewHolder.select_check.Checked = false;
            }
            
            // FormType 0 and 1 have their own icons; every other value, negative ones included,
            // shows the drawing icon.
            if (item.FormType == 0)
            {
                ViewHolder.img_form.SetBackgroundResource(Resource.Drawable.TestScreen);
            }
            else if (item.FormType == 1)
            {
                ViewHolder.img_form.SetBackgroundResource(Resource.Drawable.group);
            }
            else
            {
                ViewHolder.img_form.SetBackgroundResource(Resource.Drawable.DrawingIcon);
            }

            ViewHolder.txt_templatename.Text = item.FormName;
            ViewHolder.txt_category.Text = item.ScreenCat;

            ViewHolder.select_check.Click -= ViewHolder.ClickHandler; // remove unwanted Click event(s)

            // The handler captures this bind's item and position; the removal above keeps a
            // recycled checkbox from acting for its old row.
            ViewHolder.ClickHandler = (sender, evtarg) =>
            {
                if (ViewHolder.select_check == (CheckBox)sender)
                {
                    // A tap on a ticked box would untick it; forcing it back on means tapping the
                    // chosen form again keeps it chosen.
                    ViewHolder.select_check.Checked = true;
                    // Sender is the checkbox ticked last; it is unticked by hand, and the list is
                    // then redrawn so every visible row shows the tick that matches FormID, even
                    // if that checkbox has since been recycled for another row.
                    if (Sender != null && Sender != sender)
                    {
                        ((CheckBox)Sender).Checked = false;
                        FormID = item.FormID;
                        Sender = sender;
                    }
                    else
                    {
                        FormID = item.FormID;
                        Sender = sender;
                    }
                    NotifyDataSetChanged();
                    // The event fires after the choice is stored and the redraw requested, and
                    // passes the position of the chosen row.
                    if (RepositoryPermitAdapter.evtAddLookupControl != null)
                    {
                        RepositoryPermitAdapter.evtAddLookupControl(position);
                    }
                }
            };

            ViewHolder.select_check.Click += ViewHolder.ClickHandler;


            return view;
        }

        /// <summary>
        /// The Java.Lang.Object base lets the holder sit in View.Tag; ClickHandler is kept so the
        /// next bind can detach it.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {

            public CheckBox select_check { get; set; }
            public ImageView img_form { get; set; }
            public TextView txt_templatename { get; set; }
            public TextView txt_category { get; set; }

            public EventHandler ClickHandler { get; set; }

        }
    }
}
