
/*
 * Supplies rows of Coded values, inflating the spinner layout once per row and reusing it through
 * a ViewHolder. The holder is stored under a keyed tag. TypeCount, fixed at construction, chooses
 * the display. A value of 2 puts the code and description together in one text view, and any other
 * value puts the description and the code in separate views.
 */
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Platforms.Android.Views;
 
namespace RemoteInspection.MonoAndroid
{
    public class SelectlookupAdapter : BaseAdapter<Coded>
    {

        private CodedList items;
        /// <summary>
        /// Selects the row format used in GetView. It is fixed when the adapter is built.
        /// </summary>
        int TypeCount;
        private IMvxAndroidView objactivity;

        public SelectlookupAdapter(IMvxAndroidView objactivity, CodedList items, int TypeCount)
            : base()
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

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Coded item = items[position];
            ViewHolder ViewHolder = null;
            View ViewResult = convertView;

               
                    if (ViewResult == null)
                    {
                        ViewHolder = new ViewHolder();
                        ViewResult = objactivity.BindingInflate(Resource.Layout.spinner, null);
                        ViewHolder.txt_inspecttype = ViewResult.FindViewById<TextView>(Resource.Id.txt_inspecttype);
                        ViewHolder.txt_dueDttm = ViewResult.FindViewById<TextView>(Resource.Id.txt_duedate);
                        // The holder is stored with the layout's resource id as the key and read
                        // back with the same key. A mismatched key would return null instead of
                        // the holder.
                        ViewResult.SetTag(Resource.Layout.spinner, ViewHolder);
                    }
                    else
                        ViewHolder = (ViewHolder)convertView.GetTag(Resource.Layout.spinner);
                    // Example: CodeValue "A1" and Description "Main" show "A1-Main" when TypeCount
                    // is 2. Otherwise "Main" goes in the first view and "A1" in the second.
                    if (TypeCount == 2)
                    {
                        ViewHolder.txt_inspecttype.Text = item.CodeValue + "-" + item.Description;
                    }
                    else
                    {
                        ViewHolder.txt_inspecttype.Text = item.Description;
                        ViewHolder.txt_dueDttm.Text = item.CodeValue;
                    }
                

           

            return ViewResult;
        }


        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored as a view tag.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_inspecttype;
            public TextView txt_dueDttm;

        }

    }
}
