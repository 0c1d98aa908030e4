/*
 * Builds an input form from parameter description strings, one row per string, and picks a date
 * row, a text row or a checkbox row from each parameter's type. Values that are typed or ticked
 * are kept in ParamValues by position so that recycled rows can show them again. Each action is
 * reported through the static evtPromptAdapterCall event with the position and a code: "0" for the
 * date button, "1" and "" for tick and untick, "2" for text edits and "3" for the "To" button.
 * Every bind detaches the holder's handlers and replaces them, so only the current position's
 * handlers stay attached.
 */
using System;
using System.Linq;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Views;
using Android.Text;
using Android.Graphics;

namespace RemoteInspection.MonoAndroid
{
    public class ParamAdapter : BaseAdapter<string>
    {
        public static event PromptAdapterCall evtPromptAdapterCall;
        public static event ViewContactAdapterCall evtViewContactAdapterCall;
        /// <summary>
        /// Each item is a ';'-separated string; fields 1 and 3 are 'key:value' pairs holding the
        /// type and the name.
        /// </summary>
        string[] items;
        IMvxAndroidView objactivity;
        /// <summary>
        /// Scratch space for the split of the row being bound; each GetView call overwrites it.
        /// </summary>
        string[] temp;
        string[] ParamNames;
        string[] ParamTypes;
        string[] IsParamReq;
        /// <summary>
        /// Per-position values entered by the user. An entry stays null until its row is edited,
        /// and null reads as unticked and empty text.
        /// </summary>
        string[] ParamValues;

        public ParamAdapter(IMvxAndroidView objactivity, string[] items)
        {
            this.objactivity = objactivity;
            this.items = items;
            // Every per-position array has the same length as items, so GetView positions index
            // them directly.
            this.ParamNames = new string[items.Length];
            this.ParamTypes = new string[items.Length];
            this.IsParamReq = new string[items.Length];
            this.ParamValues = new string[items.Length];
        }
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
            var Item = items[position];
            ViewHolder ViewHolder = null;
            View rowView = convertView;
            if (rowView == null)
            {
                ViewHolder = new ViewHolder();
                rowView = this.objactivity.BindingInflate(Resource.Layout.listview_paramrow, null);
                ViewHolder.txt_bool = rowView.FindViewById<TextView>(Resource.Id.txt_bool);
                ViewHolder.chk_bool = rowView.FindViewById<CheckBox>(Resource.Id.chk_bool);

                ViewHolder.chk_yes = rowView.FindViewById<CheckBox>(Resource.Id.chk_yes);
                ViewHolder.chk_no = rowView.FindViewById<CheckBox>(Resource.Id.chk_no);

                ViewHolder.txt_strngvalue = rowView.FindViewById<TextView>(Resource.Id.txt_strngvalue);
                ViewHolder.et_strngvalue = rowView.FindViewById<EditText>(Resource.Id.et_strngvalue);
                ViewHolder.btn_strngvalue = rowView.FindViewById<Button>(Resource.Id.btn_strngvalue);
                ViewHolder.txt_date = rowView.FindViewById<TextView>(Resource.Id.txt_date);
                ViewHolder.et_dt = rowView.FindViewById<EditText>(Resource.Id.et_dt);
                ViewHolder.btn_dt = rowView.FindViewById<Button>(Resource.Id.btn_dt);

                ViewHolder.linear_choice = rowView.FindViewById<LinearLayout>(Resource.Id.linear_choice);
                ViewHolder.linear_txt = rowView.FindViewById<LinearLayout>(Resource.Id.linear_txt);
                ViewHolder.linear_date = rowView.FindViewById<LinearLayout>(Resource.Id.linear_date);

                // Hidden when the row is created; each bind hides them again and shows only the
                // one that matches the row's type.
                ViewHolder.linear_choice.Visibility = ViewStates.Gone;
                ViewHolder.linear_txt.Visibility = ViewStates.Gone;
                ViewHolder.linear_date.Visibility = ViewStates.Gone;
                rowView.Tag = ViewHolder;
            }
            else
                ViewHolder = (ViewHolder)rowView.Tag;

            // An item needs at least four ';' fields, with a ':' in fields 1 and 3, or the
            // indexing throws. For "a;Type:String;b;Name:To", ParamTypes gets "String" and
            // ParamNames gets "To". Only the text between the first and second ':' is kept.
            temp = Item.Split(';');
            ParamNames[position] = temp[3].Split(':').ToArray()[1];
            ParamTypes[position] = temp[1].Split(':').ToArray()[1];
            // Every parameter is marked required, so each label below is drawn in red.
            IsParamReq[position] = "TRUE";

            // Set before the type branch from this position's value, so a recycled row shows its own tick.
            ViewHolder.chk_bool.Checked = ParamValues[position] == "true";
            // These lookups return the same views that were cached when the row was created.
            ViewHolder.chk_bool = rowView.FindViewById<CheckBox>(Resource.Id.chk_bool);
            ViewHolder.chk_yes = rowView.FindViewById<CheckBox>(Resource.Id.chk_yes);
            ViewHolder.chk_no = rowView.FindViewById<CheckBox>(Resource.Id.chk_no);
            ViewHolder.chk_bool.Visibility = ViewStates.Visible;
            // chk_yes and chk_no stay hidden for every type.
            ViewHolder.chk_yes.Visibility = ViewStates.Gone;
            ViewHolder.chk_no.Visibility = ViewStates.Gone;
            ViewHolder.linear_choice.Visibility = ViewStates.Gone;
            ViewHolder.linear_txt.Visibility = ViewStates.Gone;
            ViewHolder.linear_date.Visibility = ViewStates.Gone;
            // ClickHandler may be attached to the date button, the "To" button or the checkbox,
            // depending on what this row view showed last, so it is detached from all three. A
            // view bound as Boolean and reused as DateTime would otherwise still react for its old
            // position.
            if (ViewHolder.ClickHandler != null)
            {
                ViewHolder.btn_dt.Click -= ViewHolder.ClickHandler;
                ViewHolder.btn_strngvalue.Click -= ViewHolder.ClickHandler;
                ViewHolder.chk_bool.Click -= ViewHolder.ClickHandler;
            }

            // Only "DateTime", "String" and "Boolean" get an editor; any other type shows none.
            if (ParamTypes[position] == "DateTime")
            {
                ViewHolder.linear_date.Visibility = ViewStates.Visible;
                ViewHolder.btn_dt.Click -= ViewHolder.ClickHandler;
                // The date text is cleared on every bind; dates are not kept in ParamValues.
                ViewHolder.et_dt.Text = "";
                if (Convert.ToBoolean(IsParamReq[position]))
                    ViewHolder.txt_date.SetTextColor(Color.Red);
                ViewHolder.txt_date.Text = ParamNames[position];
                ViewHolder.ClickHandler = ((sender, evtarg) =>
                {
                    ViewHolder.et_dt.Text = "";
                    if (evtPromptAdapterCall != null)
                    {
                        // Passes the date EditText itself along with code "0", so the event's
                        // handler gets that field.
                        evtPromptAdapterCall(position, "0", ViewHolder.et_dt, "");
                    }
                });
                ViewHolder.btn_dt.Click += ViewHolder.ClickHandler;
            }
            else if (ParamTypes[position] == "String")
            {
                ViewHolder.linear_txt.Visibility = ViewStates.Visible;
                if (Convert.ToBoolean(IsParamReq[position]))
                    ViewHolder.txt_strngvalue.SetTextColor(Color.Red);
                ViewHolder.txt_strngvalue.Text = ParamNames[position];

                // A parameter named "To" can't be typed into. Its button instead raises code "3"
                // and passes the text field.
                if (ParamNames[position].Trim() == "To")
                {
                    ViewHolder.et_strngvalue.Enabled = false;
                    ViewHolder.btn_strngvalue.Visibility = ViewStates.Visible;
                    ViewHolder.btn_strngvalue.Click -= ViewHolder.ClickHandler;
                    ViewHolder.ClickHandler =
                        ((sender, evtarg) =>
                        {
                            if (evtPromptAdapterCall != null)
                            {
                                evtPromptAdapterCall(position, "3", ViewHolder.et_strngvalue, null);
                            }
                        });
                    ViewHolder.btn_strngvalue.Click += ViewHolder.ClickHandler;
                }
                else
                {
                    ViewHolder.et_strngvalue.Enabled = true;
                    ViewHolder.btn_strngvalue.Visibility = ViewStates.Gone;
                }
                // The text-changed handler is detached before the stored value is written back.
                // Otherwise restoring a recycled row's text would store it again and raise a "2"
                // event for the old position.
                ViewHolder.et_strngvalue.TextChanged -= ViewHolder.TCCahngeHandler;
                ViewHolder.et_strngvalue.Text = ParamValues[position] ?? "";
                ViewHolder.TCCahngeHandler =
                    ((sender, evtarg) =>
                    {
                        // Storing every change is what lets the text come back when this row is
                        // recycled and shown again.
                        ParamValues[position] = ViewHolder.et_strngvalue.Text;
                        if (evtPromptAdapterCall != null)
                        {
                            evtPromptAdapterCall(position, "2", null, ViewHolder.et_strngvalue.Text);
                        }
                    });
                ViewHolder.et_strngvalue.TextChanged += ViewHolder.TCCahngeHandler;
            }
            else if (ParamTypes[position] == "Boolean")
            {
                ViewHolder.linear_choice.Visibility = ViewStates.Visible;
                if (Convert.ToBoolean(IsParamReq[position]))
                    ViewHolder.txt_bool.SetTextColor(Color.Red);
                ViewHolder.txt_bool.Text = ParamNames[position];

                ViewHolder.chk_bool.Click -= ViewHolder.ClickHandler;
                ViewHolder.chk_bool = rowView.FindViewById<CheckBox>(Resource.Id.chk_bool);
                ViewHolder.ClickHandler =
                ((sender, evtarg) =>
                {
                    // Click arrives after the CheckBox has toggled, so the stored string and the
                    // code follow its new state: "1" when ticked, "" when unticked.
                    var Checked = (ViewHolder.chk_bool.Checked) ? "true" : "false";
                    ParamValues[position] = Checked;
                    if (ViewHolder.chk_bool.Checked)
                    {
                        if (evtPromptAdapterCall != null)
                        {
                            evtPromptAdapterCall(position, "1", null, Checked);
                        }
                    }
                    else
                    {
                        if (evtPromptAdapterCall != null)
                        {
                            evtPromptAdapterCall(position, "", null, Checked);
                        }
                    }
                });
                ViewHolder.chk_bool.Click += ViewHolder.ClickHandler;
            }
            return rowView;
        }

        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_bool;
            public TextView txt_strngvalue;
            public TextView txt_date;
            public CheckBox chk_bool;

            public CheckBox chk_yes;
            public CheckBox chk_no;

            public EditText et_strngvalue;
            public EditText et_dt;
            public Button btn_dt;
            public Button btn_strngvalue;
            public EventHandler ClickHandler;
            public LinearLayout linear_choice;
            public LinearLayout linear_txt;
            public LinearLayout linear_date;
            public EventHandler<TextChangedEventArgs> TCCahngeHandler;
        }
    }
}
