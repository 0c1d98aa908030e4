/*
 * Supplies an Android list with rows built from an InsViolCodeList, one row per entry, with the
 * row position used as its id. GetView inflates the lookup row layout through the MvvmCross view
 * only when Android passes no recycled view. In that case it caches the row's text view in a
 * ViewHolder and stores it as a tag keyed by the layout resource id; recycled rows read the holder
 * back instead of searching the layout again. The TypeCount given at construction picks the row
 * text: code plus description, or description alone.
 */
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Platforms.Android.Views;

namespace RemoteInspection.MonoAndroid
{
    public class ViolationCodeLookupAdapter : BaseAdapter<InsViolCode>
    {
        private InsViolCodeList items;
        private int TypeCount;
        private IMvxAndroidView objactivity;
        public ViolationCodeLookupAdapter(IMvxAndroidView objactivity, InsViolCodeList items, int TypeCount)
        {
            this.objactivity = objactivity;
            this.items = items;
            this.TypeCount = TypeCount;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override InsViolCode this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }
        public override Android.Views.View GetView(int position, Android.Views.View convertView, ViewGroup parent)
        {
            var item = items[position];
            var holder = default(ViewHolder);
            var view = convertView;
            // A null convertView means there is no recycled row to reuse; otherwise the holder
            // must be read back under the same layout id that SetTag used below.
            if (view == null)
            {
                holder = new ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.Inspection_Type_Lookup, null);
                holder.txt_inspecttype = view.FindViewById<TextView>(Resource.Id.txt_itemtxt);
                // The button area is hidden and the text area shown only at inflation, because
                // recycled rows keep these visibility settings.
                view.FindViewById<LinearLayout>(Resource.Id.btn_layout).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.txtView_ItemLayout).Visibility = ViewStates.Visible;
                view.SetTag(Resource.Layout.Inspection_Type_Lookup, holder);
            }
            else
            {
                holder = (ViewHolder)convertView.GetTag(Resource.Layout.Inspection_Type_Lookup);
            }
            // Row text is set only when the list has entries.
            if (this.items != null && this.items.Count > 0)
            {
                if (TypeCount == 2)
                {
                    // With TypeCount 2 the code has trailing spaces trimmed, then comes a wide
                    // separator and the description; for example "A12  " and "Exit blocked" give
                    // "A12     ||     Exit blocked". A null or empty code is used as is, so the
                    // separator still appears.
                    holder.txt_inspecttype.Text = !string.IsNullOrEmpty(item.ViolCode) ? item.ViolCode.TrimEnd() + "     ||     " + item.CodeDescription : item.ViolCode + "     ||     " + item.CodeDescription ;
                }
                else
                {
                    // Any TypeCount other than 2 shows the description alone.
                    holder.txt_inspecttype.Text = item.CodeDescription;
                }
            }
            return view;
        }
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_inspecttype;
        }
    }
}
