/*
 * Binds a TxtAttachList to a grid, one row per attachment showing modified date, file name and
 * category, plus a button. Rows are inflated through the hosting view, and recycled rows reuse a
 * ViewHolder stored as a tag. A button press reports only the row position through a static event,
 * and subscribers map that position back to their own copy of the list.
 */
using Android.Views;
using Android.Widget;
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Platforms.Android.Views;

namespace RemoteInspection.MonoAndroid
{
    public class PreplanAttachmentAdapter : BaseAdapter<TxtAttach>
    {
        TxtAttachList items;
        IMvxAndroidView objactivity;
        /// <summary>
        /// Static, so every adapter instance raises the same event and every subscriber hears
        /// clicks from all of them.
        /// </summary>
        public static event preplanAttachmentcontrol evtAttachmentcontrol;
        public PreplanAttachmentAdapter(IMvxAndroidView objactivity, TxtAttachList items) 
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        #region implemented abstract members of BaseAdapter
        /// <summary>
        /// The row position doubles as the item ID.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override TxtAttach this[int position]
        {
            get { return items[position];}
        }
        public override int Count
        {
            get{return items.Count;}
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            TxtAttach item = items[position];
            ViewHolder ViewHolder = null;
            View ObjectView = convertView;
            if (ObjectView == null)
            {
                ViewHolder = new ViewHolder();
                ObjectView = objactivity.BindingInflate(Resource.Layout.viewmultipletxtattachlistitem, null);

                ViewHolder.txt_sno = ObjectView.FindViewById<TextView>(Resource.Id.txt_sno);
                ViewHolder.txt_datetime = ObjectView.FindViewById<TextView>(Resource.Id.txt_datetime);
                ViewHolder.txt_filename = ObjectView.FindViewById<TextView>(Resource.Id.txt_filename);
                ViewHolder.txt_category = ObjectView.FindViewById<TextView>(Resource.Id.txt_category);
                ViewHolder.btn_Category = ObjectView.FindViewById<Button>(Resource.Id.btn_Category);
                // The holder is tagged under the layout resource ID, so the recycled path reads it
                // back with the same key.
                ObjectView.SetTag(Resource.Layout.viewmultipletxtattachlistitem, ViewHolder);
            }
            else
            {
                ViewHolder = (ViewHolder)convertView.GetTag(Resource.Layout.viewmultipletxtattachlistitem);
            }
            // The position is captured per bind so the handler reports the row it was bound for.
            int pos = position;
            ViewHolder.txt_sno.Text = "";
            ViewHolder.txt_datetime.Text = item.ModifiedDttm.ToString("MM-dd-yy");
            ViewHolder.txt_filename.Text = item.FileName;
            ViewHolder.txt_category.Text = item.CategoryDesc;
            // Recycled views keep their holder, so the old handler is removed first; otherwise one
            // click would fire for every position the view had shown.
            ViewHolder.btn_Category.Click -= ViewHolder.ClickEvthandler;
            ViewHolder.ClickEvthandler = (sender, evtarg) =>
            {
                if (ViewHolder.btn_Category == sender)
                {
                    if (evtAttachmentcontrol != null)
                    {
                        evtAttachmentcontrol(pos);
                    }
                }
            };
            ViewHolder.btn_Category.Click += ViewHolder.ClickEvthandler;

            return ObjectView;
        }
        #endregion
        /// <summary>
        /// It derives from Java.Lang.Object so it can be stored on a view with SetTag.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_sno, txt_datetime, txt_filename, txt_category,txt_remarks;
            public Button btn_Category;
            public EventHandler ClickEvthandler;
        }
    }
}
