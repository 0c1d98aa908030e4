/*
 * Binds checklist categories to rows, each showing the category description and a button. Rows are
 * recycled through a ViewHolder kept in the view's Tag. On each bind, the button's previous click
 * handler is swapped for one tied to the current position. Pressing the button raises the static
 * evtViewContactAdapterCall with that position, the description and the category's CodeValue.
 */
using Android.App;
using MvvmCross.Platforms.Android.Views;
using ZENDATRO.Phoenix.Object.Inspection;
using System;
using Android.Widget;
using Android.Views;
namespace RemoteInspection.MonoAndroid
{
    public class ChecklistCategoryAdapter : BaseAdapter<InsCheckListCat>
    {
        InsCheckListCatList items;
        Activity context;
        IMvxAndroidView objactivity;

        /// <summary>
        /// Static, so every instance of this adapter reports to the same listeners.
        /// </summary>
        public static event CheckListAdapterCall evtViewContactAdapterCall;

        public ChecklistCategoryAdapter(IMvxAndroidView objactivity, InsCheckListCatList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override InsCheckListCat this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            InsCheckListCat item = items[position];
            ViewHolder holder = null;
            View view = convertView;
            if (view == null) 
            {
                holder = new ViewHolder();
                view = this.objactivity.BindingInflate(Resource.Layout.row_category, null);
                holder.txt_CtegoryName = view.FindViewById<TextView>(Resource.Id.txts_CtegoryName);
                holder.btn_categoryName = view.FindViewById<Button>(Resource.Id.btn_categoryName);

                view.Tag = holder;
            }
            else
                holder = (ViewHolder)view.Tag;
            
            // Refreshed on every bind because a recycled row still shows the text of its previous
            // category.
            holder.txt_CtegoryName.Text = item.objCoded.Description;
     
            // Removing the handler from the previous bind keeps one click from raising the event
            // for several positions at once.
            holder.btn_categoryName.Click -= holder.ClickHandler;
                holder.ClickHandler = (sender, evtarg) => {
                    if (holder.btn_categoryName == sender)
                    {                       
                        if (evtViewContactAdapterCall != null)
                            evtViewContactAdapterCall(position, items[position].objCoded != null ? items[position].objCoded.Description : string.Empty, items[position].objCoded.CodeValue);

                    }
                };
                holder.btn_categoryName.Click += holder.ClickHandler;
            return view;
        }

        /// <summary>
        /// Stored in View.Tag, so the view lookups happen only when a row is first inflated.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_CtegoryName;
            public Button btn_categoryName;
            public EventHandler ClickHandler;
        }
    }
}
