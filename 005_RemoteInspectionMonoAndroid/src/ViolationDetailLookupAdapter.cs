/*
 * Supplies an Android list with rows built from a CodedList, using each row's position as its id.
 * GetView inflates the shared lookup layout only when no recycled view is given, stores a
 * ViewHolder as a tag keyed by the layout id, and reads that holder back for recycled rows.
 * TypeCount, fixed at construction, chooses the row text. For the values 2 and 12, each call
 * re-points the holder to the item text view and resets the button and text layout visibility.
 */
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Platforms.Android.Views;

namespace RemoteInspection.MonoAndroid
{
    public class ViolationDetaillookupAdapter : BaseAdapter<Coded>
    {
        private CodedList items;
        private int TypeCount;
        private IMvxAndroidView objactivity;
        public ViolationDetaillookupAdapter(IMvxAndroidView objactivity, CodedList items, int TypeCount)
        {
            this.objactivity = objactivity;
            this.items = items;
            this.TypeCount = TypeCount;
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
        public override Android.Views.View GetView(int position, Android.Views.View convertView, ViewGroup parent)
        {
            var item = items[position];
            var holder = default(ViewHolder);
            var view = convertView;
            if (view == null)
            {
                holder = new ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.Inspection_Type_Lookup, null);
                // At inflation the holder points at textView1, which is the view the final else
                // branch writes to.
                holder.txt_inspecttype = view.FindViewById<TextView>(Resource.Id.textView1);
                holder.txt_dueDttm = view.FindViewById<TextView>(Resource.Id.txt_dueDttm);
                view.SetTag(Resource.Layout.Inspection_Type_Lookup, holder);
            }
            else
            {
                holder = (ViewHolder)convertView.GetTag(Resource.Layout.Inspection_Type_Lookup);
            }
            if (TypeCount == 2)
            {
                // This branch runs for recycled rows as well, so the text view lookup and the
                // visibility changes are repeated on every call rather than being done once at
                // inflation.
                holder.txt_inspecttype = view.FindViewById<TextView>(Resource.Id.txt_itemtxt);
                view.FindViewById<LinearLayout>(Resource.Id.btn_layout).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.txtView_ItemLayout).Visibility = ViewStates.Visible;
                // For example, CodeValue "V1" and Description "Fire" give "V1__Fire".
                holder.txt_inspecttype.Text = item.CodeValue + "__" + item.Description;
            }
            else if (TypeCount == 12)
            {
                holder.txt_inspecttype = view.FindViewById<TextView>(Resource.Id.txt_itemtxt);
                view.FindViewById<LinearLayout>(Resource.Id.btn_layout).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.txtView_ItemLayout).Visibility = ViewStates.Visible;
                // Only a null CodeValue drops the prefix. An empty string still gets the dash, so
                // "" and "Fire" give "-Fire", while "V1" and "Fire" give "V1-Fire".
                if (item.CodeValue == null)
                {
                    holder.txt_inspecttype.Text = item.Description;
                }
                else
                {
                    holder.txt_inspecttype.Text = item.CodeValue + "-" + item.Description;
                }
            }
            else
            {
                // Other TypeCount values never re-point the holder, so the description goes into
                // textView1 as set at inflation.
                holder.txt_inspecttype.Text = item.Description;
            }
            return view;
        }
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_inspecttype;
            public TextView txt_dueDttm;
        }
    }
}
