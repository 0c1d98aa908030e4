/*
 * Shows a list of inspector entries, one row per item, each with a sequence number starting at
 * one, the PFCode, the name and a remove button. Each row is inflated once through the MvvmCross
 * view and then reused, with a ViewHolder kept in the row's Tag that holds the child views and the
 * current click handler. Pressing remove raises the static evtdeleteMailId event with the row
 * position. The adapter itself never changes the list.
 */
using System;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using MvvmCross.Platforms.Android.Views;
 
 
 

namespace RemoteInspection.MonoAndroid
{
    public class InspectorgridAdapter : BaseAdapter<InsInspector>
    {


        private InsInspectorList items;

        private IMvxAndroidView objactivity;


        /// <summary>
        /// Static, so every instance of this adapter shares one subscriber list. Handlers receive
        /// the position of the row whose remove button was pressed.
        /// </summary>
        public static event deleteMailId evtdeleteMailId;
        
        public InspectorgridAdapter(IMvxAndroidView objactivity, InsInspectorList items)
            : base()
        {

            this.objactivity = objactivity;
            
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override InsInspector this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            InsInspector item = items[position];
            ViewHolder ViewHolder = null;
            View ViewResult = convertView;

            if (ViewResult == null)
            {
                ViewHolder = new ViewHolder();
                ViewResult = objactivity.BindingInflate(Resource.Layout.inspector_pf_item, null);


                ViewHolder.txt_seq = ViewResult.FindViewById<TextView>(Resource.Id.txt_seq);
                ViewHolder.txt_pfnames = ViewResult.FindViewById<TextView>(Resource.Id.txt_pfname);
                ViewHolder.txt_inspectorsName = ViewResult.FindViewById<TextView>(Resource.Id.txt_inspectorName);
                ViewHolder.btn_remove = ViewResult.FindViewById<Button>(Resource.Id.btn_rmvpf);

                ViewResult.Tag = ViewHolder;
            }
            else
                ViewHolder = (ViewHolder)convertView.Tag;

            // Position 0 shows "1", so the numbering shown to the user starts at one.
            ViewHolder.txt_seq.Text = (position+1).ToString();
            ViewHolder.txt_pfnames.Text = item.PFCode.ToString();
            ViewHolder.txt_inspectorsName.Text = item.Name;

            // The previous handler is detached before the new closure is attached. A reused button
            // then fires only for the position it now shows. Without this, a button reused from
            // row 2 for row 5 would raise the event for both positions.
            ViewHolder.btn_remove.Click -= ViewHolder.ClickHandler;
            ViewHolder.ClickHandler = delegate(object sender, EventArgs evtarg)
            { 
                if (evtdeleteMailId != null)
                {
                    evtdeleteMailId(position);
                }
            };

            ViewHolder.btn_remove.Click += ViewHolder.ClickHandler;

            return ViewResult;
        }


        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in the view's Tag.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_seq ;
            public TextView txt_pfnames;
            public TextView txt_inspectorsName;
            public Button btn_remove;
            public EventHandler ClickHandler;
        }

    }
}
