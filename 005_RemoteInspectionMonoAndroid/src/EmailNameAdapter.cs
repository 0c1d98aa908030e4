/*
 * Shows a fixed array of Coded entries as read-only rows, putting each entry's Description in the
 * txt_date view and its CodeValue in the txt_strngvalue view. Rows are recycled through a
 * ViewHolder stored in the view's Tag, and no row gets a click handler.
 */
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Platforms.Android.Views;

namespace RemoteInspection.MonoAndroid
{
    public class EmailNameAdapter : BaseAdapter<Coded>
    {
        public static event PromptAdapterCall evtPromptAdapterCall;
        public static event ViewContactAdapterCall evtViewContactAdapterCall;
        Coded[] items;
        IMvxAndroidView objactivity;
        string[] temp;
        string[] ParamNames;
        string[] ParamTypes;
        string[] IsParamReq;

        /// <summary>
        /// The array reference is kept as given, so the row count is fixed by its length while
        /// later changes to its elements show on the next redraw.
        /// </summary>
        public EmailNameAdapter(IMvxAndroidView objactivity, Coded[] items)
        {
            this.objactivity = objactivity;
            this.items = items;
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
            get { return items.Length; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var Item = items[position];
            ViewHolder ViewHolder = null;
            View rowView = convertView;
            if (rowView == null)
            {
                ViewHolder = new ViewHolder();
                // Uses the same listview_email_notes layout as EmailTextAdapter but binds only its
                // two text views; btn_delete in the holder is never looked up.
                rowView = this.objactivity.BindingInflate(Resource.Layout.listview_email_notes, null);
                ViewHolder.email = rowView.FindViewById<TextView>(Resource.Id.txt_date);
                ViewHolder.emailName = rowView.FindViewById<TextView>(Resource.Id.txt_strngvalue);
                rowView.Tag = ViewHolder;
            }
            else
                ViewHolder = (ViewHolder)rowView.Tag;
            // Both texts are set on every bind, so a recycled row never keeps the previous entry's
            // values.
            ViewHolder.email.Text = Item.Description;
            ViewHolder.emailName.Text = Item.CodeValue;
            return rowView;
        }

        public class ViewHolder : Java.Lang.Object
        {
            public TextView email;
            public TextView emailName;
            public Button btn_delete;
        }
    }
}
