/*
 * Lists saved recipients, each row showing a mail ID and a name, with a delete button on every row
 * that isn't the default address. Pressing delete raises the static evtdeleteMailId event with the
 * row position and changes nothing in this adapter itself. Rows are recycled through a ViewHolder
 * in the view's Tag, and the delete handler is replaced on each bind.
 */
using System;
using RemoteInspection.VM;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;


namespace RemoteInspection.MonoAndroid
{
    public class EmailTextAdapter : BaseAdapter<RetrieveName>
    {
        public static event PromptAdapterCall evtPromptAdapterCall;
        public static event ViewContactAdapterCall evtViewContactAdapterCall;
        public static event deleteMailId evtdeleteMailId;

        RetrieveNameList items;
        IMvxAndroidView objactivity;

        string[] temp;
        string[] ParamNames;
        string[] ParamTypes;
        string[] IsParamReq;

        public EmailTextAdapter(IMvxAndroidView objactivity, RetrieveNameList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override RetrieveName this[int position]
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
                rowView = this.objactivity.BindingInflate(Resource.Layout.listview_email_notes, null);
                ViewHolder.email = rowView.FindViewById<TextView>(Resource.Id.txt_date);
                ViewHolder.emailName = rowView.FindViewById<TextView>(Resource.Id.txt_strngvalue);
                ViewHolder.btn_delete = rowView.FindViewById<Button>(Resource.Id.btn_delete);
               
                rowView.Tag = ViewHolder;
            }
            else
                ViewHolder = (ViewHolder)rowView.Tag;
            ViewHolder.email.Text = Item.MailID;
            ViewHolder.emailName.Text = Item.Name;
            // A row flagged DefaultMailID gets no delete button, so the default address can't be
            // removed from this list.
            ViewHolder.btn_delete.Visibility = (Item.DefaultMailID) ? ViewStates.Gone : ViewStates.Visible;
            // Detaching before replacing makes one press raise one event, for the row now shown. A
            // row view moved from position 1 to 6 would otherwise report both 1 and 6.
            ViewHolder.btn_delete.Click -= ViewHolder.ClickHandler;
            // The lambda captures this bind's position, so after items change the list must be
            // redrawn for positions to match again.
            ViewHolder.ClickHandler = (sender, evtarg) =>
            {
                if (evtdeleteMailId != null)
                {
                    evtdeleteMailId(position);
                }
            };
            ViewHolder.btn_delete.Click += ViewHolder.ClickHandler;
            return rowView;
        }

        public class ViewHolder : Java.Lang.Object
        {
            public TextView email;
            public TextView emailName;
            public Button btn_delete;
            public EventHandler ClickHandler;
        }
    }
}
