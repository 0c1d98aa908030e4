/*
 * Adapts a GcContactsList to an Android list adapter. It builds one row per contact from the
 * view_contact_item layout and recycles rows through a ViewHolder stored in the view's Tag.
 * GetView fills in the type label, name, first phone number and relation, and colours the text by
 * ProductID and IsActive. It also rewires the row's edit button so that a tap raises the static
 * evtEditContact event with the row position. Because the event is static, each subscriber hears
 * taps from every ContactAdapter instance and must look up the contact from the position itself.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using Android.Views;
using RemoteInspection.VM;

namespace RemoteInspection.MonoAndroid
{    
    /// <summary>
    /// Item IDs are just positions, and the indexer and Count read straight from the list passed to
    /// the constructor, so that list must be non-null and is read afresh on every call.
    /// </summary>
    public class ContactAdapter : BaseAdapter<GcContacts>
    {
        GcContactsList items;
        IMvxAndroidView objactivity;
        /// <summary>
        /// Static, so it is shared by all ContactAdapter instances; handlers receive only the row
        /// position, not the contact object.
        /// </summary>
        public static event ViewInspectionAdapterCall evtEditContact;
        public ContactAdapter(IMvxAndroidView objactivity, GcContactsList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override GcContacts this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {            
            GcContacts item = items[position];
            ViewHolder ViewHolder = null;
            var view = convertView;
            if (view == null)
            {
                ViewHolder = new ViewHolder();
                // Inflates through the MvvmCross activity with a null parent. The child views are
                // looked up once here and cached in the holder, so recycled rows need no further
                // FindViewById calls.
                view = objactivity.BindingInflate(Resource.Layout.view_contact_item, null);
                ViewHolder.txt_type = view.FindViewById<TextView>(Resource.Id.txt_type);
                ViewHolder.txt_name = view.FindViewById<TextView>(Resource.Id.txt_name);
                ViewHolder.txt_phone = view.FindViewById<TextView>(Resource.Id.txt_phone);
                ViewHolder.txt_relation = view.FindViewById<TextView>(Resource.Id.txt_relation);
                ViewHolder.btn_cedit = view.FindViewById<Button>(Resource.Id.btn_cedit);
                // The layout's original colour lists are saved before any SetTextColor call, so an
                // active contact can get them back after a recycled row showed an inactive one in
                // dark red.
                ViewHolder.name_colors = ViewHolder.txt_name.TextColors;
                ViewHolder.phone_colors = ViewHolder.txt_phone.TextColors;
                ViewHolder.relation_colors = ViewHolder.txt_relation.TextColors;
                view.Tag = ViewHolder;
            }
            else
            {                
                ViewHolder = (ViewHolder)view.Tag;
            }

            //Fill out our view holder            
            ViewHolder.btn_cedit.Click -= ViewHolder.ClickHandler;
            // ProductID 1 gives a blue "PD", 7 gives a green-yellow "CSP", and any other value,
            // including 0, gives a red "FD"; each branch sets both text and colour, so no colour
            // from a recycled row is left behind.
            if (item.ProductID == 1)
            {
                ViewHolder.txt_type.Text = "PD";
                ViewHolder.txt_type.SetTextColor(Android.Graphics.Color.Blue);                
            }
            else if (item.ProductID == 7)
            {
                ViewHolder.txt_type.Text = "CSP";
                ViewHolder.txt_type.SetTextColor(Android.Graphics.Color.GreenYellow);
            }
            else
            {
                ViewHolder.txt_type.Text = "FD";
                ViewHolder.txt_type.SetTextColor(Android.Graphics.Color.Red);
            }
            // Inactive contacts ("0") are shown in dark red; other contacts get the layout's
            // original text colours back.
            if (item.IsActive == "0")
            {
                ViewHolder.txt_name.SetTextColor(Android.Graphics.Color.DarkRed);
                ViewHolder.txt_phone.SetTextColor(Android.Graphics.Color.DarkRed);
                ViewHolder.txt_relation.SetTextColor(Android.Graphics.Color.DarkRed);
            }
            else
            {
                ViewHolder.txt_name.SetTextColor(ViewHolder.name_colors);
                ViewHolder.txt_phone.SetTextColor(ViewHolder.phone_colors);
                ViewHolder.txt_relation.SetTextColor(ViewHolder.relation_colors);
            }
            // A null or empty FullName is shown as an empty string.
            ViewHolder.txt_name.Text = !string.IsNullOrEmpty(item.FullName) ? item.FullName : "";
            // The phone text is set only when the first number exists and is non-empty; otherwise
            // it stays empty.
            ViewHolder.txt_phone.Text = "";
            if (item.GcPhoneNoList != null)
            {
                if (item.GcPhoneNoList.Count > 0)
                {
                    if (!string.IsNullOrEmpty(item.GcPhoneNoList[0].PhoneNbr))
                    {
                        // Only the first entry of GcPhoneNoList is used. A number of 10 or more
                        // characters goes through AppGlobal.FormatPhoneNbr, while a shorter one,
                        // say 9 digits, leaves the field blank.
                        ViewHolder.txt_phone.Text = item.GcPhoneNoList[0].PhoneNbr.Length >= 10 ? AppGlobal.FormatPhoneNbr(item.GcPhoneNoList[0].PhoneNbr) : "";
                    }
                }
            }
            
            // Unlike the fields above, RelationDescription is assigned with no empty-string
            // substitution.
            ViewHolder.txt_relation.Text = item.RelationDescription;

            // A new handler that captures this call's position replaces the one detached earlier
            // in this method, so a recycled row's button reports only its current position and
            // raises the event once per tap.
            ViewHolder.ClickHandler = (sender, evtarg) =>
            {
                // Only a click whose sender is this row's edit button raises the event, and
                // nothing happens when there are no subscribers.
                if (ViewHolder.btn_cedit == sender)
                {
                    if (evtEditContact != null)
                    {
                        evtEditContact(position);
                    }
                }
            };
            ViewHolder.btn_cedit.Click += ViewHolder.ClickHandler;
            
            return view;
        }
        /// <summary>
        /// Derives from Java.Lang.Object so that it can be stored in the Android View.Tag property.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_type;
            public TextView txt_name;
            public TextView txt_phone;
            public TextView txt_relation;
            public Button btn_cedit;
            /// <summary>
            /// Kept on the holder so the next GetView for this recycled row can detach it before
            /// attaching a fresh one.
            /// </summary>
            public EventHandler ClickHandler;            
            public Android.Content.Res.ColorStateList name_colors;
            public Android.Content.Res.ColorStateList phone_colors;
            public Android.Content.Res.ColorStateList relation_colors;
        }

    }
}
