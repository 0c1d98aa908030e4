/*
 * Builds an input form in which each row edits one permit parameter described by a
 * semicolon-separated string. GetView parses the parameter's type and name from that string and
 * shows one of three panels: a date field with a picker button, a text field (read-only with a
 * picker button when the name is To), or a yes/no checkbox pair. Each user action raises the
 * static evtPromptAdapterCall with the row position, an action code, the EditText to fill (or
 * null) and a value, so the subscriber collects the answers. Yes/no answers are also kept in
 * ParamValues so a recycled row can show them again.
 */
using System;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using System.Linq;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;

namespace RemoteInspection.MonoAndroid
{
    public class PermitParamAdapter : BaseAdapter<string>
    {
        string[] items;
        IMvxAndroidView objactivity;

        string[] temp;
        string[] ParamNames;
        string[] ParamTypes;
        string[] IsParamReq;
        string[] ParamValues;

        public static event PromptAdapterCall evtPromptAdapterCall;
        public static event ViewContactAdapterCall evtViewContactAdapterCall;

        /// <summary>
        /// Each per-row array matches items in length, and a null items array throws
        /// NullReferenceException here.
        /// </summary>
        public PermitParamAdapter(IMvxAndroidView objactivity, string[] items)
        {
            this.objactivity = objactivity;
            this.items = items;

            // These arrays are filled by position during GetView, and ParamValues when a yes/no box
            // is clicked, so an entry stays null until then.
            ParamNames = new string[items.Length];
            ParamTypes = new string[items.Length];
            IsParamReq = new string[items.Length];
            ParamValues = new string[items.Length];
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

        public override Android.Views.View GetView(int position, Android.Views.View convertView, ViewGroup parent)
        {
            var item = items[position];
            PermitParamAdapter.ViewHolder ViewHolder = null;
            var view = convertView;
            if (view == null)
            {
                ViewHolder = new PermitParamAdapter.ViewHolder();

                // Inflating through the activity's binding context requires the activity to
                // implement IMvxBindingContextOwner; all three panels start hidden and one is
                // chosen per row below.
                view = ((IMvxBindingContextOwner)this.objactivity).BindingInflate(Resource.Layout.listview_Permit_Param, null);

                ViewHolder.txt_bool = view.FindViewById<TextView>(Resource.Id.txt_bool);
                ViewHolder.chk_bool = view.FindViewById<CheckBox>(Resource.Id.cbb);
                ViewHolder.chk_yes = view.FindViewById<CheckBox>(Resource.Id.cbbyes);
                ViewHolder.chk_no = view.FindViewById<CheckBox>(Resource.Id.cbbno);

                ViewHolder.txt_strngvalue = view.FindViewById<TextView>(Resource.Id.txt_strngvalue);
                ViewHolder.et_strngvalue = view.FindViewById<EditText>(Resource.Id.et_strngvalue);
                ViewHolder.btn_strngvalue = view.FindViewById<Button>(Resource.Id.btnstrng);
                
                ViewHolder.txt_date = view.FindViewById<TextView>(Resource.Id.txt_date);
                ViewHolder.et_dt = view.FindViewById<EditText>(Resource.Id.et_dt);
                ViewHolder.btn_dt = view.FindViewById<Button>(Resource.Id.btndt);

                ViewHolder.linear_choice = view.FindViewById<LinearLayout>(Resource.Id.linear_choice);
                ViewHolder.linear_txt = view.FindViewById<LinearLayout>(Resource.Id.linear_txt);
                ViewHolder.linear_date = view.FindViewById<LinearLayout>(Resource.Id.linear_date);

                ViewHolder.linear_choice.Visibility = ViewStates.Gone;
                ViewHolder.linear_txt.Visibility = ViewStates.Gone;
                ViewHolder.linear_date.Visibility = ViewStates.Gone;                

                view.Tag = ViewHolder;
            }
            else
            {
                ViewHolder = (PermitParamAdapter.ViewHolder)view.Tag;
            }

            // Field 1 and field 3 are each key:value pairs, and only the text after the first
            // colon (up to any second colon) is kept; for example, an item whose second field is
            // T:String and fourth is N:To gives type String and name To. An item needs at least
            // four fields and a colon in each of those two, or the indexing throws.
            temp = item.Split(';');

            ParamNames[position] = temp[3].Split(':').ToArray()[1];
            ParamTypes[position] = temp[1].Split(':').ToArray()[1];
            // Every row is marked required, so the red label tint below applies to all three panel
            // types.
            IsParamReq[position] = "TRUE";
                       
            // A recycled row may still show another parameter's panel or carry its handler, so all
            // panels are hidden and the shared ClickHandler is detached from every control before
            // one panel is set up again.
            ViewHolder.chk_bool.Checked = false;
            ViewHolder.chk_bool.Visibility = ViewStates.Gone;
            ViewHolder.linear_choice.Visibility = ViewStates.Gone;
            ViewHolder.linear_txt.Visibility = ViewStates.Gone;
            ViewHolder.linear_date.Visibility = ViewStates.Gone;
            ViewHolder.btn_dt.Click -= ViewHolder.ClickHandler;
            ViewHolder.btn_strngvalue.Click -= ViewHolder.ClickHandler;
            ViewHolder.chk_yes.Click -= ViewHolder.ClickHandler;
            ViewHolder.chk_no.Click -= ViewHolder.ClickHandler;
            
            // Type names are compared exactly; a row whose type is none of DateTime, String or
            // Boolean keeps every panel hidden.
            if (ParamTypes[position]== "DateTime")
            {
                ViewHolder.linear_date.Visibility = ViewStates.Visible;                
                ViewHolder.btn_dt.Click -= ViewHolder.ClickHandler;
                // The date text is cleared on each bind; the picker handler passes et_dt with
                // action code 0 so the subscriber can write the chosen date into it.
                ViewHolder.et_dt.Text = "";

                if (System.Convert.ToBoolean(IsParamReq[position]))
                {
                    ViewHolder.txt_date.SetTextColor(Color.Red);
                }

                ViewHolder.txt_date.Text = ParamNames[position];

                // Tapping the date button empties the field again before asking the subscriber for
                // a new date.
                ViewHolder.ClickHandler = (sender, evtarg) => {
                    ViewHolder.et_dt.Text = "";
                    if (PermitParamAdapter.evtPromptAdapterCall != null)
                    {
                        PermitParamAdapter.evtPromptAdapterCall(position, "0", ViewHolder.et_dt, "");
                    }
                };
                ViewHolder.btn_dt.Click += ViewHolder.ClickHandler;
            }
            else if (ParamTypes[position] == "String")
            {
                ViewHolder.linear_txt.Visibility = ViewStates.Visible;

                if (System.Convert.ToBoolean(IsParamReq[position]))
                {
                    ViewHolder.txt_strngvalue.SetTextColor(Color.Red);
                }

                ViewHolder.txt_strngvalue.Text = ParamNames[position];

                // Trim lets a name padded with spaces still match To; that field is filled only
                // through the picker, which raises action 3 with the EditText.
                if (ParamNames[position].Trim() == "To")
                {
                    ViewHolder.et_strngvalue.Enabled = false;
                    ViewHolder.btn_strngvalue.Visibility = ViewStates.Visible;
                    ViewHolder.btn_strngvalue.Click -= ViewHolder.ClickHandler;
                    ViewHolder.ClickHandler = (sender, evtarg) => {
                        if (PermitParamAdapter.evtPromptAdapterCall != null)
                        {
                            PermitParamAdapter.evtPromptAdapterCall(position, "3", ViewHolder.et_strngvalue, null);
                        }
                    };
                    ViewHolder.btn_strngvalue.Click += ViewHolder.ClickHandler;
                }
                else
                {
                    ViewHolder.et_strngvalue.Enabled = true;
                    ViewHolder.btn_strngvalue.Visibility = ViewStates.Gone;
                }

                // Detaching before clearing the text keeps the reset from raising action 2 for the
                // old position; each later keystroke raises action 2 with the whole current text.
                ViewHolder.et_strngvalue.TextChanged -= ViewHolder.TCCahngeHandler;
                ViewHolder.et_strngvalue.Text = "";
                ViewHolder.TCCahngeHandler = (sender, evtarg) => {
                    if (PermitParamAdapter.evtPromptAdapterCall != null)
                    {
                        PermitParamAdapter.evtPromptAdapterCall(position, "2", null, ViewHolder.et_strngvalue.Text);
                    }
                };
                ViewHolder.et_strngvalue.TextChanged += ViewHolder.TCCahngeHandler;
            }
            else if (ParamTypes[position] == "Boolean")
            {
                ViewHolder.linear_choice.Visibility = ViewStates.Visible;

                if (System.Convert.ToBoolean(IsParamReq[position]))
                {
                    ViewHolder.txt_bool.SetTextColor(Color.Red);
                }

                ViewHolder.txt_bool.Text = ParamNames[position];

                // The checkboxes are looked up again from this row's own view before use.
                ViewHolder.chk_bool = view.FindViewById<CheckBox>(Resource.Id.cbb);

                ViewHolder.chk_yes = view.FindViewById<CheckBox>(Resource.Id.cbbyes);

                ViewHolder.chk_no = view.FindViewById<CheckBox>(Resource.Id.cbbno);

                // chk_bool stays hidden and unticked; only the yes and no boxes are offered.
                ViewHolder.chk_bool.Visibility = ViewStates.Gone;
                ViewHolder.chk_yes.Visibility = ViewStates.Visible;

                ViewHolder.chk_no.Visibility = ViewStates.Visible;

                ViewHolder.chk_yes.Click -= ViewHolder.ClickHandler;
                ViewHolder.chk_no.Click -= ViewHolder.ClickHandler;
                // A null stored answer leaves both boxes unticked.
                ViewHolder.chk_yes.Checked = ParamValues[position] == "true";
                ViewHolder.chk_no.Checked = ParamValues[position] == "false";

                    ViewHolder.ClickHandler = (sender, evtarg) =>
                    {
                        // "Yes" sends "true" with action "1" and "no" sends "false" with action
                        // "NoP".
                        string value = ViewHolder.chk_yes.Checked ? "true" : "false";
                        
                        // Unticking a box raises nothing. Example: with yes ticked, a tap on no
                        // ticks it, clears yes, raises NoP with false and stores false; a second
                        // tap on no unticks it and stores null.
                        if (ViewHolder.chk_yes == (CheckBox)sender)
                        {
                            if (ViewHolder.chk_yes.Checked)
                            {
                                ViewHolder.chk_no.Checked = false;                                
                                if (PermitParamAdapter.evtPromptAdapterCall != null)
                                {
                                    PermitParamAdapter.evtPromptAdapterCall(position, "1", null, value);
                                }
                            }
                        }
                        else if(ViewHolder.chk_no == (CheckBox)sender)
                        {
                            
                            if (ViewHolder.chk_no.Checked)
                            {
                                ViewHolder.chk_yes.Checked = false;
                                if (PermitParamAdapter.evtPromptAdapterCall != null)
                                {
                                    PermitParamAdapter.evtPromptAdapterCall(position, "NoP", null, "false");
                                }
                            }
                        }
                        // Runs after either branch, including an untick, so ParamValues holds
                        // true, false or null to match the boxes.
                        ParamValues[position] = ViewHolder.chk_yes.Checked ? "true" : ViewHolder.chk_no.Checked ? "false" : null;
                    };
                    ViewHolder.chk_yes.Click += ViewHolder.ClickHandler;
                    ViewHolder.chk_no.Click += ViewHolder.ClickHandler;
            }
            return view;
        }

        /// <summary>
        /// One ClickHandler slot serves the date button, the To button and both checkboxes, since a
        /// row shows one panel at a time.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {

            public TextView txt_bool { get; set; }
            public CheckBox chk_bool { get; set; }
            public CheckBox chk_yes { get; set; }
            public CheckBox chk_no { get; set; }
            public EventHandler ClickHandler { get; set; }


            public TextView txt_strngvalue { get; set; }
            public EditText et_strngvalue { get; set; }
            public Button btn_strngvalue { get; set; }

            public TextView txt_date { get; set; }
            public EditText et_dt { get; set; }
            public Button btn_dt { get; set; }

            public LinearLayout linear_choice { get; set; }
            public LinearLayout linear_txt { get; set; }
            public LinearLayout linear_date { get; set; }

            /// <summary>
            /// Kept apart from ClickHandler so the text field's TextChanged subscription can be
            /// removed on rebind.
            /// </summary>
            public EventHandler<Android.Text.TextChangedEventArgs> TCCahngeHandler { get; set; }

        }

    }

}
