/*
 * Binds a list of GCPhoneNumber entries to rows of the ContactEntry layout, showing the number,
 * its type text and its extension. GetView inflates a row only when Android offers no recycled
 * view, and keeps the looked-up child views in a holder stored in the row's Tag. Each row's delete
 * image raises the static evtDeleteContact event with that row's position. Removing the contact
 * from the list is left to the event's subscriber.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;


namespace RemoteInspection.MonoAndroid.Adapter
{
    /// <summary>
    /// Carries the list position of the contact whose delete image was tapped.
    /// </summary>
    public delegate void DeleteContactCall(int position);
    class ContactEntryAdapter : BaseAdapter<GCPhoneNumber>
    {
        Context context;
        /// <summary>
        /// Static, so a subscriber hears delete taps from rows of every instance of this adapter;
        /// it is raised only from the click handler built in GetView.
        /// </summary>
        public static event DeleteContactCall evtDeleteContact;
        List<GCPhoneNumber> objPhoneNoList = new List<GCPhoneNumber>();

        public ContactEntryAdapter(Context mContext, List<GCPhoneNumber> PhoneNoList)
        {
            context = mContext;
            // Replaces the initializer's empty list with the caller's list reference, so Count and
            // the indexer read whatever that list holds at the time.
            objPhoneNoList = PhoneNoList;
        }

        public override GCPhoneNumber this[int position]
        {
            get { return objPhoneNoList[position]; }
        }

        public override int Count
        {
            get
            {
                return objPhoneNoList.Count;
            }
        }
        public override long GetItemId(int position)
        {
            // The id is just the position, so ids are not stable once the list changes.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            GCPhoneNumber item = objPhoneNoList[position];
            ViewHolder ViewHolder = null;

            View row = convertView;
            // Without this branch every bind would inflate and search the layout again; recycled
            // rows reuse the holder kept in Tag.
            if (row == null)
            {
                ViewHolder = new ViewHolder();

                row = LayoutInflater.From(context).Inflate(Resource.Layout.ContactEntry, null);
                ViewHolder.txt_PhoneType = row.FindViewById<TextView>(Resource.Id.txt_phnType);
                ViewHolder.txt_PhoneNum = row.FindViewById<TextView>(Resource.Id.txt_number);
                ViewHolder.txt_Extension = row.FindViewById<TextView>(Resource.Id.txt_extension);
                ViewHolder.btn_DeleteContact = row.FindViewById<ImageView>(Resource.Id.btn_delete);
                row.Tag = ViewHolder;
            }
            else
            {
                ViewHolder = (ViewHolder)row.Tag;
            }
            ViewHolder.txt_PhoneNum.Text = item.PhoneNbr;
            ViewHolder.txt_PhoneType.Text = item.PhoneTypeDesc;
            ViewHolder.txt_Extension.Text = item.Extension;

            // Unhooking the previous handler first leaves a recycled row with one handler;
            // otherwise a tap would raise the event once per earlier binding, some with old
            // positions. On the first bind ClickHandler is null and the removal does nothing.
            ViewHolder.btn_DeleteContact.Click -= ViewHolder.ClickHandler;
            // The closure captures this bind's position, so the event reports the row now shown
            // rather than the one the view was first built for.
            ViewHolder.ClickHandler = delegate (object sender, EventArgs evtarg)
            {
                if (ViewHolder.btn_DeleteContact == sender)
                    if (evtDeleteContact != null)
                    {
                        evtDeleteContact(position);
                    }
            };
            ViewHolder.btn_DeleteContact.Click += ViewHolder.ClickHandler;
            return row;
        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in View.Tag.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_PhoneType;
            public TextView txt_PhoneNum;
            public TextView txt_Extension;
            public ImageView btn_DeleteContact;
            public EventHandler ClickHandler;
        }
    }
}
