/*
 * Runs an Android screen that lists the occupancy records of the selected registration and lets
 * the user pick coded values for a space name and up to three occupant types. OnCreate fills a
 * header from AppGlobal registration data, and OnResume subscribes to view-model events and button
 * clicks and then requests the list. The view model's events then show a spinner, fill the grid
 * through OccupancyAdaptor, open a coded-list picker, or show an error alert. OnPause removes each
 * subscription made in OnResume and releases the adapters, and it finishes the activity once back
 * or transmit has set IsBackCalled.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using RemoteInspection.VM;
using MvvmCross.Platforms.Android.Views;
using Android.Views;
using Android.Graphics;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The soft keyboard stays hidden when the screen gains focus, and the window pans rather than
    /// resizes so that a focused field stays in view.
    /// </summary>
    [Activity(Label = "AddOccupancy"
       , Theme = "@style/Remote.AppTheme"
       , WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan)]
    public class AddOccupancyView : BaseView<AddOccupancyViewModel>
    {
        /// <summary>
        /// Header fields are found in OnCreate and filled only when
        /// AppGlobal.SelectedRegistrationData is present.
        /// </summary>
        TextView txt_rdbusinessname;
        TextView txt_rdlocation;
        TextView txt_rdstatereg;
        TextView txt_rdcontact;
        /// <summary>
        /// Holds the free-text space name that btn_uxmit_Click copies into the view model before
        /// transmitting.
        /// </summary>
        TextView txt_ocnamedesc;

        GridView Grid;
        /// <summary>
        /// Takes the repository value read in OnCreate; when it is empty the header falls back to a
        /// fixed "System ID#" prefix.
        /// </summary>
        string StateRegNo = string.Empty;
        /// <summary>
        /// Created in OnResume and replaced on each load start, so at most one spinner is
        /// referenced at a time.
        /// </summary>
        private ProgressDialog spinner;
        /// <summary>
        /// Shared by the error alert and the coded-list picker: each dismisses the previous dialog
        /// before building its own, so only one is tracked.
        /// </summary>
        private Android.App.Dialog dialog;
        ZENDATRO.Phoenix.Object.Inspection.InsOccupancyList objInsOccupancyList;
        /// <summary>
        /// Picker buttons are wired in OnResume and unwired in OnPause, which pairs each
        /// subscription with its removal.
        /// </summary>
        Button btn_osname, btn_occdesc1, btn_occdesc2, btn_occdesc3;

        /// <summary>
        /// The coded list behind the open picker dialog; OnCodedListItemClick indexes it by the
        /// clicked grid position.
        /// </summary>
        ZENDATRO.Phoenix.Object.Inspection.CodedList objCodedList;
        /// <summary>
        /// Selects which view-model field pair a coded-list pick fills: 1 is the space name, 2 to 4
        /// are occupant types 1 to 3, and 0 means no picker button has been pressed yet.
        /// </summary>
        int buttontype = 0;
        LookupControl objLookupControl;
        OccupancyAdaptor objOccupancyAdaptor;
        /// <summary>
        /// Set by the back button, the hardware back key and transmit; OnPause reads it to decide
        /// whether to finish the activity.
        /// </summary>
        bool IsBackCalled;
        Button performback_btn;
        Button btn_uxmit;
        /// <summary>
        /// Field-usage flag for the state registration number; it only selects the header text
        /// colour.
        /// </summary>
        char lblStateRegNo = '\0';

        /// <summary>
        /// The layout has to be set here because the FindViewById calls in OnCreate look up views
        /// in it.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                this.SetContentView(Resource.Layout.addoccupancyview);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Releases the lists and adapters built from view-model data; OnPause calls it once the
        /// dialogs that show them are dismissed.
        /// </summary>
        private void RemoveUIDeclaration()
        {
            try
            {
                objCodedList = null;
                objInsOccupancyList = null;
                if (objLookupControl != null)
                    objLookupControl.Dispose();
                objLookupControl = null;

                // The adapter is detached from the grid before it is disposed, so the grid never
                // holds a disposed adapter.
                if (objOccupancyAdaptor != null)
                {
                    Grid.Adapter = null;
                    objOccupancyAdaptor.Dispose();
                }
                objOccupancyAdaptor = null;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Mirrors OnResume step by step, so that a pause followed by a resume does not add a
        /// second copy of any handler.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                // Dialogs are dismissed first so that the lookup adapter disposed in
                // RemoveUIDeclaration is no longer on screen.
                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }
                if (spinner != null)
                {
                    spinner.Dismiss();
                    spinner = null;
                }
                // Each removal builds a new delegate, but delegates with the same target and
                // method compare equal, so -= removes the handler that OnResume added.
                ViewModel.evtLoadOccupancyStarted -= new BelriniaNotification(ViewModel_evtLoadOccupancyStarted);
                ViewModel.evtLoadOccupancyFinished -= new BelriniaNotification(ViewModel_evtLoadOccupancyFinished);
                ViewModel.evtOccupancyError -= new BelriniaNotification(ViewModel_evtOccupancyError);
                ViewModel.evtCodedListReceived -= new BelriniaNotification(ViewModel_evtCodedListReceived);

                btn_osname.Click -= new EventHandler(btn_osname_Click);
                btn_occdesc1.Click -= new EventHandler(btn_occdesc1_Click);
                btn_occdesc2.Click -= new EventHandler(btn_occdesc2_Click);
                btn_occdesc3.Click -= new EventHandler(btn_occdesc3_Click);
                RemoveUIDeclaration();
                ViewModel.RemoveWSEvents();
                performback_btn.Click -= new EventHandler(performback_btn_Click);
                btn_uxmit.Click -= new EventHandler(btn_uxmit_Click);

                // The back button and transmit only set the flag, so the activity closes here on
                // the next pause rather than in the click handler itself.
                if (IsBackCalled)
                    this.Finish();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        protected override void OnRestart()
        {
            base.OnRestart();
        }
        /// <summary>
        /// Every resume rebuilds the dialogs and handlers that OnPause released, then reloads the
        /// occupancy list, so the grid reflects changes made on other screens.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                spinner = new ProgressDialog(this);
                dialog = new Android.App.Dialog(this);
                // Cleared here and set to true only when a grid row is clicked, so
                // AppGlobal.IsEditSystem marks an edit of an existing row rather than a new entry.
                AppGlobal.IsEditSystem = false;

                ViewModel.evtLoadOccupancyStarted += new BelriniaNotification(ViewModel_evtLoadOccupancyStarted);
                ViewModel.evtLoadOccupancyFinished += new BelriniaNotification(ViewModel_evtLoadOccupancyFinished);
                ViewModel.evtOccupancyError += new BelriniaNotification(ViewModel_evtOccupancyError);
                ViewModel.evtCodedListReceived += new BelriniaNotification(ViewModel_evtCodedListReceived);
                btn_osname.Click += new EventHandler(btn_osname_Click);
                btn_occdesc1.Click += new EventHandler(btn_occdesc1_Click);
                btn_occdesc2.Click += new EventHandler(btn_occdesc2_Click);
                btn_occdesc3.Click += new EventHandler(btn_occdesc3_Click);
                performback_btn.Click += new EventHandler(performback_btn_Click);
                btn_uxmit.Click += new EventHandler(btn_uxmit_Click);

                // The load is requested only after the event handlers are attached, so the started
                // and finished events are not missed.
                ViewModel.cmdGetOccupancyList.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        protected override void OnStop()
        {
            base.OnStop();
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        /// <summary>
        /// Does not navigate by itself; the screen closes at the next OnPause.
        /// </summary>
        private void performback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }
        /// <summary>
        /// Exceptions here are swallowed, so a failing transmit shows no message to the user.
        /// </summary>
        private void btn_uxmit_Click(object obj, EventArgs args)
        {
            try
            {
                // Set before the command runs, so the pause that any following navigation triggers
                // finishes this activity.
                IsBackCalled = true;

                if (!string.IsNullOrEmpty(txt_ocnamedesc.Text))
                {
                    // Typed text that differs from the picked description goes into both the
                    // description and the code. A space name picked from the lookup keeps its code.
                    if (txt_ocnamedesc.Text != ViewModel.OccupanySpaceNameDesc)
                        ViewModel.OccupanySpaceNameCode = txt_ocnamedesc.Text;
                    ViewModel.OccupanySpaceNameDesc = txt_ocnamedesc.Text;
                }
                // An empty text box leaves the view model's space name fields as the picker set
                // them.
                ViewModel.cmdXmitClicked.Execute();
            }
            catch (Exception)
            {              
            }
        }
       
        /// <summary>
        /// The flag is set after the base call, so OnPause still finishes the activity if it runs
        /// later.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                IsBackCalled = true;
                ViewModel.cmdBack.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Without selected registration data no views are looked up and the user is sent to login,
        /// so later handlers that use these fields would fail inside their try blocks.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    // AppGlobal.Orientation 1 locks the screen to landscape and 0 to portrait,
                    // both following the sensor; any other value leaves the orientation unlocked.
                    if (AppGlobal.Orientation == 1)
                        this.RequestedOrientation = ScreenOrientation.SensorLandscape;
                    else if (AppGlobal.Orientation == 0)
                        this.RequestedOrientation = ScreenOrientation.SensorPortrait;

                    txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
                    txt_ocnamedesc = FindViewById<TextView>(Resource.Id.txt_ocnamedesc);
                    txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_rdlocation);
                    txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_rdstatereg);
                    txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_rdcontact);
                    txt_rdbusinessname.SetTextColor(Color.DarkBlue);

                    btn_osname = FindViewById<Button>(Resource.Id.btn_osname);
                    btn_occdesc1 = FindViewById<Button>(Resource.Id.btn_occdesc1);
                    btn_occdesc2 = FindViewById<Button>(Resource.Id.btn_occdesc2);
                    btn_occdesc3 = FindViewById<Button>(Resource.Id.btn_occdesc3);
                    Grid = FindViewById<GridView>(Resource.Id.OccupancyGrid);
                    performback_btn = FindViewById<Button>(Resource.Id.performback_btn);
                    btn_uxmit = FindViewById<Button>(Resource.Id.btn_uxmit);
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                    // For example, with an empty repository value and RegNo 123 the header reads
                    // "System ID#  123" underlined; with a value V it reads "V 123".
                    if (string.IsNullOrEmpty(StateRegNo))
                        txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo + "</u>"), TextView.BufferType.Normal);
                    else
                        txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo+ " "+ AppGlobal.SelectedRegistrationData.RegNo + "</u>"), TextView.BufferType.Normal);

                    //Get State Regikstration Number's Field usage.
                    lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                    // Only 'M', 'Y' and 'N' get their own colours; any other flag, including the
                    // '\0' default, shows dark blue.
                    if (lblStateRegNo == 'M')
                        txt_rdstatereg.SetTextColor(Color.Red);
                    else if (lblStateRegNo == 'Y')
                        txt_rdstatereg.SetTextColor(Color.Black);
                    else if (lblStateRegNo == 'N')
                        txt_rdstatereg.SetTextColor(Color.Silver);
                    else
                        txt_rdstatereg.SetTextColor(Color.DarkBlue);

                    txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                    txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                    // TotalBalanceIsNull shows an empty string instead of the balance.
                    txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                    txt_rdcontact.SetTextColor(Color.Red);
                }
                else
                    LoginView.DoLogin();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// The buttons differ only in buttontype and CodeValue: the space name uses "6604" and all
        /// three occupant types share "6603", so buttontype alone tells the picker which field to
        /// fill.
        /// </summary>
        private void btn_osname_Click(object obj, EventArgs args)
        {
            try
            {
                buttontype = 1;
                ViewModel.CodeValue = "6604";
                ViewModel.cmdCodedList.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        private void btn_occdesc1_Click(object obj, EventArgs args)
        {
            try
            {
                buttontype = 2;
                ViewModel.CodeValue = "6603";
                ViewModel.cmdCodedList.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        private void btn_occdesc2_Click(object obj, EventArgs args)
        {
            try
            {
                buttontype = 3;
                ViewModel.CodeValue = "6603";
                ViewModel.cmdCodedList.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        private void btn_occdesc3_Click(object obj, EventArgs args)
        {
            try
            {
                buttontype = 4;
                ViewModel.CodeValue = "6603";
                ViewModel.cmdCodedList.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        #region view model event

        /// <summary>
        /// Both spinner and dialog are dismissed because an error can arrive in the middle of a
        /// load or while the picker is open.
        /// </summary>
        void ViewModel_evtOccupancyError()
        {
            try
            {
                if (spinner != null)
                    spinner.Dismiss();
                if (dialog != null)
                    dialog.Dismiss();
                // A fresh dialog is built each time, so the OK handler below is attached to a new
                // button and does not pile up.
                dialog = new Android.App.Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.alertview);
                dialog.SetCanceledOnTouchOutside(false);
                TextView textView111 = (TextView)dialog.FindViewById(Resource.Id.alertview_msg);
                textView111.Text = ViewModel.ErrorMsg;
                LinearLayout ll1 = (LinearLayout)dialog.FindViewById(Resource.Id.lltwobuttons);
                LinearLayout ll2 = (LinearLayout)dialog.FindViewById(Resource.Id.llsinglebutton);
                // The alert layout has both a one-button row and a two-button row; only the single
                // OK row is shown here.
                ll1.Visibility = ViewStates.Gone;
                ll2.Visibility = ViewStates.Visible;
                Button btn_singlebutton = (Android.Widget.Button)dialog.FindViewById(Resource.Id.btn_singlebutton);
                btn_singlebutton.Click += new EventHandler(this.messageView_OkClick);
                dialog.Show();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Dismissing first prevents a second load from stacking a spinner over an orphaned one.
        /// </summary>
        void ViewModel_evtLoadOccupancyStarted()
        {
            try
            {
                if (spinner != null)
                    spinner.Dismiss();
                spinner = ProgressDialog.Show(this, " Occupancy ", " loading... ");
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// A new adapter is built from the view model's list each time the load finishes.
        /// </summary>
        void ViewModel_evtLoadOccupancyFinished()
        {
            try
            {
                if (spinner != null)
                    spinner.Dismiss();
                objInsOccupancyList = null;
                objInsOccupancyList = ViewModel.objAddInsOccupancyList;
                // With an empty or null list, the grid keeps its previous adapter, which OnPause
                // has already cleared.
                if (objInsOccupancyList != null && objInsOccupancyList.Count > 0)
                {
                    objOccupancyAdaptor = new OccupancyAdaptor(this, objInsOccupancyList);
                    Grid.Adapter = objOccupancyAdaptor;
                    // The remove then add keeps exactly one ItemClick handler when the load
                    // finishes more than once during a single resume.
                    Grid.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(OnListItemClick);
                    Grid.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnListItemClick);
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Opens the picker for whatever list the view model returned; with an empty or null list
        /// the dialog still opens, showing an empty grid.
        /// </summary>
        void ViewModel_evtCodedListReceived()
        {
            try
            {
                objCodedList = null;
                objCodedList = ViewModel.objCodedList;

                if (dialog != null)
                    dialog.Dismiss();
                dialog = new Android.App.Dialog(this);
                dialog.SetContentView(Resource.Layout.codedlistdetailview);
                dialog.Window.SetBackgroundDrawableResource(Resource.Color.transparent);
                dialog.SetTitle("Coded Details");
                // When AppGlobal.DeviceSize is greater than 10 the dialog gets a fixed 1000 by
                // 1200 pixel window; otherwise it wraps its content.
                if (AppGlobal.DeviceSize > 10)
                    dialog.Window.SetLayout(1000, 1200);
                else
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                EditText txt_codesoundslike = (EditText)dialog.FindViewById(Resource.Id.txt_codesoundslike);
                EditText txt_desccontains = (EditText)dialog.FindViewById(Resource.Id.txt_desccontains);

                dialog.Window.SetSoftInputMode(SoftInput.AdjustPan);

                GridView RefTypeGrid = (GridView)dialog.FindViewById(Resource.Id.RefTypeGrid);
                // The lookup adapter is created with mode 1 and kept in objLookupControl, so
                // RemoveUIDeclaration can dispose it later.
                if (objCodedList != null && objCodedList.Count > 0)
                {
                    objLookupControl = new LookupControl(this, objCodedList, 1);
                    RefTypeGrid.Adapter = objLookupControl;
                    RefTypeGrid.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(OnCodedListItemClick);
                    RefTypeGrid.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnCodedListItemClick);
                }
                dialog.Show();

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// The clicked position indexes objCodedList, the same list given to the lookup adapter, so
        /// row and item stay aligned.
        /// </summary>
        protected void OnCodedListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // When buttontype is 0 nothing is stored and the dialog just closes.
                if (buttontype == 1)
                {
                    ViewModel.OccupanySpaceNameDesc = objCodedList[e.Position].Description;
                    ViewModel.OccupanySpaceNameCode = objCodedList[e.Position].CodeValue;
                }
                else if (buttontype == 2)
                {
                    ViewModel.OccupantsType1Desc = objCodedList[e.Position].Description;
                    ViewModel.OccupantsType1Code = objCodedList[e.Position].CodeValue;
                }
                else if (buttontype == 3)
                {
                    ViewModel.OccupantsType2Desc = objCodedList[e.Position].Description;
                    ViewModel.OccupantsType2Code = objCodedList[e.Position].CodeValue;
                }
                else if (buttontype == 4)
                {
                    ViewModel.OccupantsType3Desc = objCodedList[e.Position].Description;
                    ViewModel.OccupantsType3Code = objCodedList[e.Position].CodeValue;
                }
                // Dismisses the picker only when the assignment succeeds; if it throws, the error
                // is reported and the dialog stays open.
                dialog.Dismiss();

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
       
        /// <summary>
        /// Passes the clicked row's position as the index of the occupancy to edit; the adapter's
        /// row order matches the list order.
        /// </summary>
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                AppGlobal.IsEditSystem = true;

                ViewModel.CurrentOccupancyIndex = e.Position;
                ViewModel.cmdEditOccupancy.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Closes whichever dialog the field holds, which is the alert this handler was attached
        /// to.
        /// </summary>
        void messageView_OkClick(object c, EventArgs e) { dialog.Dismiss(); }
    }

    /// <summary>
    /// Supplies one grid row per occupancy record, using item ids equal to their positions.
    /// </summary>
    public class OccupancyAdaptor : BaseAdapter<ZENDATRO.Phoenix.Object.Inspection.InsOccupancy>
    {

        private ZENDATRO.Phoenix.Object.Inspection.InsOccupancyList items;
        private IMvxAndroidView objactivity;

        /// <summary>
        /// The activity is kept as an IMvxAndroidView so rows are inflated through its binding
        /// inflater.
        /// </summary>
        public OccupancyAdaptor(IMvxAndroidView objactivity, ZENDATRO.Phoenix.Object.Inspection.InsOccupancyList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }
        public override ZENDATRO.Phoenix.Object.Inspection.InsOccupancy this[int position]
        {
            get
            {
                return items[position];
            }
        }
        public override int Count
        {
            get
            {
                return items.Count;
            }
        }

        /// <summary>
        /// Recycles row views through a ViewHolder stored as a tag, so the four TextViews are
        /// looked up only when a row is first inflated.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var _ObjInsOccupancy = items[position];
            string lbl_valuedisplay = string.Empty;
            ViewHolder holder = null;
            var view = convertView;
            if (view == null)
            {
                holder = new ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.addoccupancyitemview, null);
                holder.txt_SNo = view.FindViewById<TextView>(Resource.Id.txt_SNo);
                holder.txt_ALocation = view.FindViewById<TextView>(Resource.Id.txt_ALocation);
                holder.txt_Cmts = view.FindViewById<TextView>(Resource.Id.txt_Cmts);
                holder.txt_maxcount = view.FindViewById<TextView>(Resource.Id.txt_maxcount);
                view.SetTag(Resource.Id.SNo, holder);
            }
            else
            {
                // A recycled view always carries the holder set when it was inflated, under the
                // same tag key.
                holder = (ViewHolder)convertView.GetTag(Resource.Id.SNo);
            }
            // Row numbers are 1-based, so position 0 shows "1".
            holder.txt_SNo.Text = (position + 1).ToString();
            // Falls back to the raw space value when no description is present.
            if(string.IsNullOrEmpty(_ObjInsOccupancy.OccupancySpaceDesc))
                holder.txt_ALocation.Text = _ObjInsOccupancy.OccupancySpace;
            else
                holder.txt_ALocation.Text = _ObjInsOccupancy.OccupancySpaceDesc;
            // Each occupant type is shown only when its code is set. For example, type 1 "A" with
            // 4 and type 3 "C" with 7 give "A:4,C:7"; when only type 2 is set the text starts with
            // a comma.
            lbl_valuedisplay = (!string.IsNullOrEmpty(_ObjInsOccupancy.OccupancyType)) ? _ObjInsOccupancy.OccupancyTypeDesc+ ":" + _ObjInsOccupancy.Occupants.ToString(): "";
            lbl_valuedisplay += (!string.IsNullOrEmpty(_ObjInsOccupancy.OccupancyType2)) ? "," + _ObjInsOccupancy.OccupancyType2Desc + ":" + _ObjInsOccupancy.Occupants2.ToString()  : "";
            lbl_valuedisplay += (!string.IsNullOrEmpty(_ObjInsOccupancy.OccupancyType3)) ? "," + _ObjInsOccupancy.OccupancyType3Desc + ":" + _ObjInsOccupancy.Occupants3.ToString() : "";
            holder.txt_Cmts.Text = lbl_valuedisplay;
            // Shows the largest of the three counts, for example 4, 0 and 7 give "7"; a negative
            // first count leaves the cell blank.
            holder.txt_maxcount.Text = (_ObjInsOccupancy.Occupants >= 0) ? Math.Max(_ObjInsOccupancy.Occupants,Math.Max(_ObjInsOccupancy.Occupants2 , _ObjInsOccupancy.Occupants3)).ToString() : "";
            return view;
        }
        /// <summary>
        /// Derives from Java.Lang.Object so that it can be stored with View.SetTag.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_SNo;
            public TextView txt_ALocation;
            public TextView txt_Cmts;
            public TextView txt_maxcount;
        }
    }
}
