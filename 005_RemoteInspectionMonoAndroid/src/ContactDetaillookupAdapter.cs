/*
 * Shows a CodedList as rows of the view_contactlookup_item layout, one per Coded entry, with the
 * text views cached in a ViewHolder under a keyed tag. The TypeCount passed to the constructor
 * picks the row text: 2 shows the code value and description joined by a separator, and any other
 * value shows only the description. Rows have no click handling of their own.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using Android.Views;

namespace RemoteInspection.MonoAndroid
{
    public class ContactDetaillookupAdapter : BaseAdapter<Coded>
    {
        CodedList items;
        int TypeCount;
        IMvxAndroidView objactivity;
        public ContactDetaillookupAdapter(IMvxAndroidView objactivity, CodedList items, int TypeCount)
        {
            this.objactivity = objactivity;
            this.items = items;
            this.TypeCount = TypeCount;
        }

        /// <summary>
        /// Item IDs are positions, not codes.
        /// </summary>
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
            Coded item = items[position];
            ViewHolder ViewHolder = null;
            var view = convertView;
            if (view == null)
            {
                ViewHolder = new ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.view_contactlookup_item, null);
                ViewHolder.txt_inspecttype = view.FindViewById<TextView>(Resource.Id.txt_inspecttype);
                ViewHolder.txt_dueDttm = view.FindViewById<TextView>(Resource.Id.txt_dueDttm);
                // The holder is stored under a key equal to the layout resource ID, and it must be
                // read back with GetTag under the same key, or the lookup yields null.
                view.SetTag(Resource.Layout.view_contactlookup_item, ViewHolder);
            }
            else
            {
                ViewHolder = (ViewHolder)convertView.GetTag(Resource.Layout.view_contactlookup_item);
            }

            //Fill out our view holder
            if (items != null)
            {
                if (items.Count > 0)
                {
                    // Example: CodeValue "A" with Description "B" and TypeCount 2 shows "A    ||
                    // B".
                    if (TypeCount == 2)
                    {
                        ViewHolder.txt_inspecttype.Text = item.CodeValue + "    ||    " + item.Description;
                    }
                    else
                    {
                        ViewHolder.txt_inspecttype.Text = item.Description;
                    }

                }
            }
            return view;
        }
        /// <summary>
        /// Derives from Java.Lang.Object so that it can be stored as a view tag.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_inspecttype;
            public TextView txt_dueDttm;
        }
    }
}
