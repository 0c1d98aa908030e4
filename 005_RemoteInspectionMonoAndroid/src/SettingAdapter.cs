/*
 * Fills an Android list with one text row per parameter. It reads the list it was given on every
 * call and keeps no copy, so later changes to that list show up on the next redraw.
 */
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// Adapter for the system parameter grid of the settings screen: one "name : value" row a parameter.
    /// </summary>
    public class SettingAdapter : BaseAdapter<InsParameter>
    {
        IMvxAndroidView objactivity;
        InsParameterList items;

        public SettingAdapter(IMvxAndroidView objactivity, InsParameterList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }

        /// <summary>
        /// Row ids are positions, so they shift when a parameter is added or removed.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override InsParameter this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row is reused as it is. The cast needs the root of the inflated layout to
            // be a TextView.
            var view = (TextView)(convertView ?? objactivity.BindingInflate(Android.Resource.Layout.SelectDialogItem, null));
            // A null name or value joins as empty, e.g. name "Port" with a null value shows "Port
            // : ".
            view.Text = items[position].ParamName + " : " + items[position].ParamValue;
            return view;
        }
    }
}
