/*
 * Shows one list row per mail entry with its address and name, plus a delete button that is hidden
 * for entries flagged as the default. Rows are recycled through a ViewHolder kept in the view's
 * Tag. A tap on delete raises the static evtdeleteMailId event with the row's position, and the
 * subscriber handles removal and refresh.
 */
using System;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;

namespace RemoteInspection.MonoAndroid
{
    public class EmailPermitTextAdapter : BaseAdapter<RetrievePermitName>
    {
        RetrievePermitNameList items;
        IMvxAndroidView objactivity;

        string[] temp;
        string[] ParamNames;
        string[] ParamTypes;
        string[] IsParamReq;

        public static event PromptAdapterCall evtPromptAdapterCall;
        public static event ViewContactAdapterCall evtViewContactAdapterCall;
        public static event deleteMailId evtdeleteMailId;

        /// <summary>
        /// The activity must also implement IMvxBindingContextOwner, because GetView casts it to
        /// inflate rows; any other type makes that cast throw InvalidCastException.
        /// </summary>
        public EmailPermitTextAdapter(IMvxAndroidView objactivity, RetrievePermitNameList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override RetrievePermitName this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override Android.Views.View GetView(int position, Android.Views.View convertView, ViewGroup parent)
        {
            RetrievePermitName item = items[position];

            EmailPermitTextAdapter.ViewHolder ViewHolder = null;
            var view = convertView;
            if (view == null)
            {
                ViewHolder = new EmailPermitTextAdapter.ViewHolder();

                view = ((IMvxBindingContextOwner)this.objactivity).BindingInflate(Resource.Layout.getemaillayout, null); ;

                ViewHolder.email = view.FindViewById<TextView>(Resource.Id.txt_email);                
                ViewHolder.emailName = view.FindViewById<TextView>(Resource.Id.txt_email_user_name);
                ViewHolder.btn_delete = view.FindViewById<Button>(Resource.Id.btndelete);

                // Storing the holder in Tag lets a recycled row skip the FindViewById lookups.
                view.Tag = ViewHolder;
            }
            else
            {
                ViewHolder = (EmailPermitTextAdapter.ViewHolder)view.Tag;
            }

            ViewHolder.email.Text = item.MailID;            
            ViewHolder.emailName.Text = item.Name;

            // Gone rather than Invisible, so a default entry's row reserves no space for the
            // button.
            ViewHolder.btn_delete.Visibility = item.DefaultMailID ? ViewStates.Gone : ViewStates.Visible;            

            ViewHolder.btn_delete.Click -= ViewHolder.ClickHandler; // remove unwanted Click event(s)
            // The new handler captures this call's position; the removal above keeps a recycled
            // button from also raising delete for the row it showed before.
            ViewHolder.ClickHandler = (sender, evtarg) => {
                if (evtdeleteMailId != null)
                {
                    evtdeleteMailId(position);
                }
            };
            ViewHolder.btn_delete.Click += ViewHolder.ClickHandler;

            return view;

        }

        /// <summary>
        /// Deriving from Java.Lang.Object lets the holder be stored in the Java-side View.Tag.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView email { get; set; }            
            public TextView emailName { get; set; }
            public Button btn_delete { get; set; }
            public EventHandler ClickHandler { get; set; }
        }
    }

}
