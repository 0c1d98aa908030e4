/*
 * Adapts a PhoneNumberList to rows of the view_contactphone_item layout, showing order number,
 * phone type, formatted number, extension and notes, with inactive numbers in red. Each row's edit
 * and delete buttons share one handler that raises the static evtEditContactPhone event with the
 * row position. The second argument is "E" for edit or an empty string for delete, so subscribers
 * tell the two actions apart only by that argument. Rows are recycled through a ViewHolder in the
 * view's Tag, which also keeps the layout's default text colours so active rows can get them back.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using Android.Views;
using RemoteInspection.VM;

namespace RemoteInspection.MonoAndroid
{    
    public class ContactPhoneAdapter : BaseAdapter<PhoneNumber>
    {
        PhoneNumberList items;
        IMvxAndroidView objactivity;
        /// <summary>
        /// Static, so it is shared across all instances; handlers get the row position and an
        /// action string.
        /// </summary>
        public static event ViewContactAdapterCall evtEditContactPhone;        
        public ContactPhoneAdapter(IMvxAndroidView objactivity, PhoneNumberList items)
        {
            this.objactivity = objactivity;
            this.items = items;            
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override PhoneNumber this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {            
            PhoneNumber item = items[position];
            ViewHolder ViewHolder = null;
            var view = convertView;
            if (view == null)
            {
                ViewHolder = new ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.view_contactphone_item, null);
                ViewHolder.txt_order = view.FindViewById<TextView>(Resource.Id.txt_order);
                ViewHolder.txt_phtype = view.FindViewById<TextView>(Resource.Id.txt_phtype);
                ViewHolder.txt_phone = view.FindViewById<TextView>(Resource.Id.txt_phone);
                ViewHolder.txt_extphno = view.FindViewById<TextView>(Resource.Id.txt_extphno);
                ViewHolder.txt_notes = view.FindViewById<TextView>(Resource.Id.txt_notes);
                ViewHolder.btn_cpedit = view.FindViewById<Button>(Resource.Id.btn_cpedit);
                ViewHolder.btn_cpdelete = view.FindViewById<Button>(Resource.Id.btn_cpdelete);
                // The colours are captured in the order order, type, phone, extension, notes, and
                // the restore branch below reads indexes 0 to 4 in that same order, so both lists
                // must change together.
                ViewHolder.defaultColors = new Android.Content.Res.ColorStateList[] { ViewHolder.txt_order.TextColors, ViewHolder.txt_phtype.TextColors, ViewHolder.txt_phone.TextColors, ViewHolder.txt_extphno.TextColors, ViewHolder.txt_notes.TextColors };
                view.Tag = ViewHolder;
            }
            else
            {                
                ViewHolder = (ViewHolder)view.Tag;
            }

            //Fill out our view holder
            ViewHolder.btn_cpedit.Click -= ViewHolder.ClickHandler;
            // Both buttons drop the previous bind's handler before a new one is attached at the
            // end, so a recycled row raises one event per tap and only for its current position.
            ViewHolder.btn_cpdelete.Click -= ViewHolder.ClickHandler;
            // Only inactive numbers (0) get red text; active ones get the layout's original
            // colours back.
            if (item.IsActive == 0)
            {
                ViewHolder.txt_order.SetTextColor(Android.Graphics.Color.Red);
                ViewHolder.txt_phtype.SetTextColor(Android.Graphics.Color.Red);
                ViewHolder.txt_phone.SetTextColor(Android.Graphics.Color.Red);
                ViewHolder.txt_extphno.SetTextColor(Android.Graphics.Color.Red);
                ViewHolder.txt_notes.SetTextColor(Android.Graphics.Color.Red);
            }
            else
            {
                ViewHolder.txt_order.SetTextColor(ViewHolder.defaultColors[0]);
                ViewHolder.txt_phtype.SetTextColor(ViewHolder.defaultColors[1]);
                ViewHolder.txt_phone.SetTextColor(ViewHolder.defaultColors[2]);
                ViewHolder.txt_extphno.SetTextColor(ViewHolder.defaultColors[3]);
                ViewHolder.txt_notes.SetTextColor(ViewHolder.defaultColors[4]);
            }
            // OrderNo is always shown through ToString, with no blank substitution.
            ViewHolder.txt_order.Text = item.OrderNo.ToString();
            ViewHolder.txt_phtype.Text = !string.IsNullOrEmpty(item.PhoneTypeDesc) ? item.PhoneTypeDesc : "";
            if (!string.IsNullOrEmpty(item.PhoneNbr))
            {
                // A number shorter than 10 characters shows blank; a null or empty number also
                // shows blank.
                ViewHolder.txt_phone.Text = item.PhoneNbr.Length >= 10 ? AppGlobal.FormatPhoneNbr(item.PhoneNbr) : "";
            }
            else
            {
                ViewHolder.txt_phone.Text = "";
            }
            // Extension and Notes are assigned as they are, with no empty-string fallback.
            ViewHolder.txt_extphno.Text = item.Extension;
            ViewHolder.txt_notes.Text = item.Notes;

            // Captures this call's position and holder, so the event reports the row the button
            // belongs to at this bind; the sender comparison picks edit or delete.
            ViewHolder.ClickHandler = (sender, evtarg) =>
            {
                if (ViewHolder.btn_cpedit == sender)
                {
                    if (evtEditContactPhone != null)
                    {
                        evtEditContactPhone(position, "E");
                    }
                }
                else if (ViewHolder.btn_cpdelete == sender)
                {
                    if (evtEditContactPhone != null)
                    {
                        // Delete is signalled by an empty action string on the same event rather
                        // than by a separate event.
                        evtEditContactPhone(position, "");
                    }
                }
            };
            ViewHolder.btn_cpedit.Click += ViewHolder.ClickHandler;
            ViewHolder.btn_cpdelete.Click += ViewHolder.ClickHandler;           
            return view;
        }
        /// <summary>
        /// Derives from Java.Lang.Object so that it can be stored in View.Tag.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_order;
            public TextView txt_phtype;
            public TextView txt_phone;
            public TextView txt_extphno;
            public TextView txt_notes;
            public Button btn_cpedit;
            public Button btn_cpdelete;
            public EventHandler ClickHandler;            
            /// <summary>
            /// Default colour lists of the five text views, filled once when the row is inflated.
            /// </summary>
            public Android.Content.Res.ColorStateList[] defaultColors;
        }

    }
}
