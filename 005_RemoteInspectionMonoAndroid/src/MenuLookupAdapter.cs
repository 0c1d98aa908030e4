/*
 * Shows a fixed string array as list rows, one row per element, inflating each new row through the
 * MvvmCross view's binding inflater and reusing recycled rows via a holder kept in the row's Tag.
 */
using Android.Widget;
using Android.Views;
using MvvmCross.Platforms.Android.Views;

namespace RemoteInspection.MonoAndroid
{
    public class MenuLookupAdapter : BaseAdapter<string>
    {
        string[] items;
        int TypeCount;
        IMvxAndroidView objactivity;
        public MenuLookupAdapter(IMvxAndroidView objactivity, string[] items, int TypeCount)
        {
            this.objactivity = objactivity;
            this.items = items;
            this.TypeCount = TypeCount;
        }

        /// <summary>
        /// The id is the row index, so ids match items only while the array stays unchanged.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override string this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Length; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];
            ViewHolder view;
            var currentView = convertView;
            // A null convertView means no recycled row is available, so a row is inflated and its
            // holder cached in Tag for later reuse.
            if (currentView == null)
            {
                view = new ViewHolder();
                currentView = objactivity.BindingInflate(Resource.Layout.adapter_menulookup, null);
                view.txt_menuitem = currentView.FindViewById<TextView>(Resource.Id.txt_menuitem);

                currentView.Tag = view;
            }
            else
            {
                view = (ViewHolder)currentView.Tag;
            }
            // Set on both paths so a reused row never keeps its previous text.
            view.txt_menuitem.Text = item;
            return currentView;
        }

        /// <summary>
        /// Derives from Java.Lang.Object because View.Tag only accepts Java objects.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_menuitem;
        }


    }
}
