/*
 * Three list adapters bind rows inflated through the MvvmCross view to list items and report taps
 * through static events. ViewLinkRegAdapter lists InsMaster records with a checkbox. It remembers
 * checked positions itself and raises one event for checkbox taps and another for taps on the
 * row's text. ViewLinkParentRegAdapter checks the row whose RegNo matches
 * AppGlobal.SelectedParentRegno and reports checkbox taps. LHUActionAdapter lists Coded entries,
 * pre-checks rows that have a matching InsMore record, and reports check changes and description
 * edits. Each GetView reuses a recycled row through a ViewHolder kept in the view's Tag and swaps
 * the handlers stored there, so a row fires only for the position it currently shows. Because the
 * events are static, a subscriber hears taps from every instance of an adapter.
 */
using System;
using Android.App;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.VM;
using MvvmCross.Platforms.Android.Views;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// Positions passed to the events are indexes into items, the same index that the indexer and
    /// GetItemId use.
    /// </summary>
    public class ViewLinkRegAdapter : BaseAdapter<InsMaster>
    {
        private InsMasterList items;

        private Activity context;
        /// <summary>
        /// Raised with (position, 1) when a row's checkbox becomes checked and with (position, 0)
        /// when it is cleared.
        /// </summary>
        public static event ViewLinkPrentRegcontrol evtViewLinkPrentRegcontrol;
        /// <summary>
        /// Raised with the row position when any of the row's four text views is tapped.
        /// </summary>
        public static event RecordsclickPrentRegcontrol evtRecordsLinkPrentRegcontrol;

        private IMvxAndroidView objactivity = null;

        private int CurrentIndex;

        /// <summary>
        /// Checked state is kept here, keyed by position, because a recycled row view still shows
        /// whatever row used it last. GetView restores each checkbox from this set.
        /// </summary>
        private System.Collections.Generic.HashSet<int> checkedPositions = new System.Collections.Generic.HashSet<int>();

        public ViewLinkRegAdapter(IMvxAndroidView objactivity, InsMasterList items, int CurrentIndex)
        {
            this.objactivity = objactivity;
            this.items = items;
            this.CurrentIndex = CurrentIndex;
        }


        /// <summary>
        /// The position doubles as the id, so ids follow list order, not the records themselves.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override InsMaster this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }
        // Class representing the View for each row in the listview.
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_Regno;
            public TextView txt_Occupancy;
            public TextView txt_location;
            public TextView txt_contact;
            public CheckBox chk_Regno;
            /// <summary>
            /// Handlers are stored in the holder so the next GetView on the same recycled view can
            /// remove them before binding a new position.
            /// </summary>
            public EventHandler ClickHandler;
            public EventHandler RecordsClickHandler;
            public EventHandler RemoveClickHandler;
        }

        /// <summary>
        /// Builds or recycles the row, fills its texts and restores the checkbox from
        /// checkedPositions. It then replaces the click handlers with new closures that capture
        /// this position.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {

                InsMaster item = items[position];
                ViewHolder ViewHolder = null;

                View view = convertView; // re-use an existing view, if one is available
                if (view == null)
                {
                    ViewHolder = new ViewHolder();
                    // Inflated through the hosting MvvmCross view so the row layout goes through
                    // its binding-aware inflater.
                    view = objactivity.BindingInflate(Resource.Layout.view_linkreg_list, null);
                    ViewHolder.txt_Regno = view.FindViewById<TextView>(Resource.Id.txt_Regno);
                    ViewHolder.txt_Occupancy = view.FindViewById<TextView>(Resource.Id.txt_Occupancy);
                    ViewHolder.txt_location = view.FindViewById<TextView>(Resource.Id.txt_location);
                    ViewHolder.txt_contact = view.FindViewById<TextView>(Resource.Id.txt_contact);
                    ViewHolder.chk_Regno = view.FindViewById<CheckBox>(Resource.Id.chk_Regno);
                    // Stores the holder in Tag so later calls that receive this convertView skip
                    // the FindViewById lookups.
                    view.Tag = ViewHolder;
                }
                else
                {
                    ViewHolder = (ViewHolder)view.Tag;
                }

                // Null values blank the field so a recycled view does not keep the text from
                // whichever row last used it.
                if (item.RegNbr != null)
                {
                    ViewHolder.txt_Regno.Text = item.RegNbr.ToString();
                }
                else
                {
                    ViewHolder.txt_Regno.Text = "";
                }
                if (item.BusinessName != null)
                {
                    ViewHolder.txt_Occupancy.Text = item.BusinessName.ToString();
                }
                else
                {
                    ViewHolder.txt_Occupancy.Text = "";
                }
                if (item.Location != null)
                {
                    ViewHolder.txt_location.Text = item.Location.ToString();
                }
                else
                {
                    ViewHolder.txt_location.Text = "";
                }
                if (item.BusinessName != null)
                {
                    ViewHolder.txt_contact.Text = item.BusinessName.ToString();
                }
                else
                {
                    ViewHolder.txt_contact.Text = "";
                }

                // The old closures captured the position this view showed before, so they are
                // removed first. Otherwise one tap would report both the old and the new position.
                // The four text views share one handler instance.
                ViewHolder.chk_Regno.Click -= ViewHolder.ClickHandler;
                ViewHolder.txt_Regno.Click -= ViewHolder.RecordsClickHandler;
                ViewHolder.txt_Occupancy.Click -= ViewHolder.RecordsClickHandler;
                ViewHolder.txt_location.Click -= ViewHolder.RecordsClickHandler;
                ViewHolder.txt_contact.Click -= ViewHolder.RecordsClickHandler;
                // Assigning Checked does not raise Click, which follows only user taps, so
                // restoring the state here fires no event.
                ViewHolder.chk_Regno.Checked = checkedPositions.Contains(position);

                // Click arrives after the checkbox has already toggled, so Checked holds the new
                // state. For example, tapping an unchecked box in row 3 adds 3 to the set and
                // raises (3, 1); tapping it again removes 3 and raises (3, 0).
                ViewHolder.ClickHandler = (sender, evtarg) =>
                {
                    if (ViewHolder.chk_Regno.Checked) checkedPositions.Add(position); else checkedPositions.Remove(position);
                    if (ViewHolder.chk_Regno.Checked)
                    {
                        if (evtViewLinkPrentRegcontrol != null)
                        {
                            evtViewLinkPrentRegcontrol(position, 1);
                        }
                    }
                    else
                    {
                        if (evtViewLinkPrentRegcontrol != null)
                        {
                            evtViewLinkPrentRegcontrol(position, 0);
                        }
                    }
                };
                // One closure serves all four text views, so a tap anywhere on the row's text
                // reports the same position.
                ViewHolder.RecordsClickHandler = (sender, evtarg) =>
                {
                    if (evtRecordsLinkPrentRegcontrol != null)
                    {
                        evtRecordsLinkPrentRegcontrol(position);
                    }
                };
                // Attached after the state assignments above, so only user taps from here on raise
                // the events.
                ViewHolder.chk_Regno.Click += ViewHolder.ClickHandler;
                ViewHolder.txt_Regno.Click += ViewHolder.RecordsClickHandler;
                ViewHolder.txt_Occupancy.Click += ViewHolder.RecordsClickHandler;
                ViewHolder.txt_location.Click += ViewHolder.RecordsClickHandler;
                ViewHolder.txt_contact.Click += ViewHolder.RecordsClickHandler;


                return view;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }

    /// <summary>
    /// Keeps no checked state of its own. On every GetView a row is checked only when its RegNo, as
    /// a string, equals AppGlobal.SelectedParentRegno.
    /// </summary>
    public class ViewLinkParentRegAdapter : BaseAdapter<InsMaster>
    {
        private InsMasterList items;
        private Activity context;

        public static event ViewPrentRegcontrol evtViewPrentRegcontrol;


        private IMvxAndroidView objactivity = null;

        public ViewLinkParentRegAdapter(IMvxAndroidView objactivity, InsMasterList items, int CurrentIndex)
        {
            this.objactivity = objactivity;
            this.items = items;
        }


        public override long GetItemId(int position)
        {
            return position;
        }

        public override InsMaster this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }
        // Class representing the View for each row in the listview.
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_Regno;
            public TextView txt_Occupancy;
            public TextView txt_location;
            public TextView txt_contact;
            public CheckBox chk_Regno;
            public EventHandler ClickHandler;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            InsMaster item = items[position];
            ViewHolder ViewHolder = null;

            View view = convertView; // re-use an existing view, if one is available
            if (view == null)
            {
                ViewHolder = new ViewHolder();
                // Inflates a different row layout from ViewLinkRegAdapter. Only the text views and
                // checkbox looked up below are filled.
                view = objactivity.BindingInflate(Resource.Layout.view_parentlinkreg_list, null);
                ViewHolder.txt_Regno = view.FindViewById<TextView>(Resource.Id.txt_Regno);
                ViewHolder.txt_Occupancy = view.FindViewById<TextView>(Resource.Id.txt_Occupancy);
                ViewHolder.txt_location = view.FindViewById<TextView>(Resource.Id.txt_location);
                ViewHolder.chk_Regno = view.FindViewById<CheckBox>(Resource.Id.chk_Regno);
                view.Tag = ViewHolder;
            }
            else
            {
                ViewHolder = (ViewHolder)view.Tag;
            }


            // The comparison is by string: RegNo 42 matches only when SelectedParentRegno is
            // exactly "42".
            if (item.RegNo.ToString() == AppGlobal.SelectedParentRegno)
            {
                ViewHolder.chk_Regno.Checked = true;
            }
            else
            {
                ViewHolder.chk_Regno.Checked = false;
            }

            ViewHolder.txt_Regno.Text = item.RegNo.ToString();
            if (item.BusinessName != null)
            {
                ViewHolder.txt_Occupancy.Text = item.BusinessName.ToString();
            }
            else
            {
                ViewHolder.txt_Occupancy.Text = "";
            }
            if (item.Location != null)
            {
                ViewHolder.txt_location.Text = item.Location.ToString();
            }
            else
            {
                ViewHolder.txt_location.Text = "";
            }

            // Removes the closure bound to this view's previous position before a new one is
            // attached.
            ViewHolder.chk_Regno.Click -= ViewHolder.ClickHandler;

            // Reports (position, 1) or (position, 0) from the already toggled state. Which row
            // appears checked on the next redraw is decided by AppGlobal.SelectedParentRegno, not
            // by this tap.
            ViewHolder.ClickHandler = (sender, evtarg) =>
            {
                if (ViewHolder.chk_Regno.Checked)
                {
                    if (evtViewPrentRegcontrol != null)
                    {

                        evtViewPrentRegcontrol(position, 1);
                    }
                }
                else
                {
                    if (evtViewPrentRegcontrol != null)
                    {
                        evtViewPrentRegcontrol(position, 0);
                    }
                }
            };
            ViewHolder.chk_Regno.Click += ViewHolder.ClickHandler;
            return view;
        }
    }

    /// <summary>
    /// Rows pair each Coded item with the InsMore entry at the same index of objCheckListData. A
    /// row starts checked when that entry exists and its RefID is anything other than
    /// long.MinValue.
    /// </summary>
    public class LHUActionAdapter : BaseAdapter<Coded>
    {
        private CodedList items;
        private Activity context;
        public static string CategoryDesc = string.Empty;
        public static event ViewInspectionAdapterCall evtAddLookupControl = null;
        public static event CheckListAdapterChecklistCall evtCheckListAdapterChecklistCall = null;
        public static event LHUAdapterChecklistCall evtLHUAdapterChecklistCall = null;
        public static event CheckListTextAdapterCall evtCheckListTextAdapterCall = null;

        private IMvxAndroidView objactivity = null;

        /// <summary>
        /// Indexed by list position. When not null, it must be at least as long as items, or
        /// GetView throws for the later rows.
        /// </summary>
        InsMore[] objCheckListData;
        public LHUActionAdapter(IMvxAndroidView objactivity, CodedList items, InsMore[] objInsMoreData)
        {
            this.objactivity = objactivity;
            this.items = items;
            this.objCheckListData = objInsMoreData;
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
            get
            {
                return items.Count;
            }
        }
        // Class representing the View for each row in the listview.
        public class ViewHolder : Java.Lang.Object
        {
            public CheckBox chk_action;
            public EditText et_actiondesc;
            public EventHandler ClickHandler;
            public EventHandler<Android.Text.TextChangedEventArgs> TCCahngeHandler;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Coded item = items[position];
            ViewHolder ViewHolder = null;

            View view = convertView; // re-use an existing view, if one is available
            if (view == null)
            {
                ViewHolder = new ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.view_lhulocationlist, null);
                ViewHolder.chk_action = view.FindViewById<CheckBox>(Resource.Id.chk_action);
                ViewHolder.et_actiondesc = view.FindViewById<EditText>(Resource.Id.et_actiondesc);

                view.Tag = ViewHolder;
            }
            else
            {
                ViewHolder = (ViewHolder)view.Tag;
            }

            // The text handler is removed before the text is cleared, so resetting a recycled row
            // does not send the previous row's Custom1 with an empty description. The field is
            // hidden and the checkbox cleared so each row starts from the same state before its
            // own data is applied.
            ViewHolder.et_actiondesc.TextChanged -= ViewHolder.TCCahngeHandler;
            ViewHolder.et_actiondesc.Visibility = ViewStates.Gone;
            ViewHolder.et_actiondesc.Text = "";
            ViewHolder.chk_action.Checked = false;

            // Whatever the count of AppGlobal.objLHURegDatalist and whatever the position, the box
            // ends up checked once this condition holds. Otherwise it stays cleared from the reset
            // above.
            if (objCheckListData != null && objCheckListData[position] != null && objCheckListData[position].RefID != long.MinValue)
            {
                if (AppGlobal.objLHURegDatalist.Count == 1)
                {
                    if (position != 0)
                    {
                        ViewHolder.chk_action.Checked = true;
                    }
                    else
                    {
                        ViewHolder.chk_action.Checked = true;
                    }
                }
                else
                {
                    ViewHolder.chk_action.Checked = true;
                }
            }

            // CodeValue "A1" with Description "Desc" gives the label "A1 - Desc".
            ViewHolder.chk_action.Text = item.CodeValue + " - " + item.Description;

            // Detach the click handler from the previous binding so a recycled view does not report
            // changes for another row.
            ViewHolder.chk_action.Click -= ViewHolder.ClickHandler;

            // Acts only when the sender is this row's own checkbox. It passes the position, CodeID
            // as a string and CodeValue, with "Add" when the box is now checked and "DeleteCode"
            // when it is now cleared.
            ViewHolder.ClickHandler = (sender, evtarg) =>
            {
                if (ViewHolder.chk_action == sender)
                {
                    if (ViewHolder.chk_action.Checked)
                    {
                        ViewHolder.chk_action.Checked = true;
                        if (evtLHUAdapterChecklistCall != null)
                        {
                            evtLHUAdapterChecklistCall(position, item.CodeID.ToString(), item.CodeValue, "Add");
                        }
                    }
                    else
                    {
                        ViewHolder.chk_action.Checked = false;
                        if (evtLHUAdapterChecklistCall != null)
                        {
                            evtLHUAdapterChecklistCall(position, item.CodeID.ToString(), item.CodeValue, "DeleteCode");
                        }
                    }
                }
            };
            // Each edit sends Custom1 converted to an int, together with the field's full current
            // text rather than only the changed part.
            ViewHolder.TCCahngeHandler = (sender, evtarg) =>
            {
                if (evtCheckListTextAdapterCall != null)
                {
                    evtCheckListTextAdapterCall(Convert.ToInt32(item.Custom1), ViewHolder.et_actiondesc.Text);
                }
            };
            // Both handlers are attached only after the text and check state have been set, so
            // those assignments raise neither event.
            ViewHolder.chk_action.Click += ViewHolder.ClickHandler;
            ViewHolder.et_actiondesc.TextChanged += ViewHolder.TCCahngeHandler;

            return view;
        }
    }
}
