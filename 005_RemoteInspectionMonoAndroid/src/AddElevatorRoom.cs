/*
 * Shows the registration header and a grid of elevator-room entries for the selected registration,
 * and opens a tapped entry for editing. OnCreate fills the header from AppGlobal when a logon
 * exists. OnResume wires the view-model events and button handlers and runs the room list command;
 * OnPause unwires them and disposes the grid's adapter, so every resume loads the list again. The
 * started, finished and error events drive a loading spinner, the ElevatorRoom adapter and a
 * message dialog. Back, submit and cancel raise IsBackCalled, and the next OnPause then finishes
 * the activity.
 */
using System;

using Android.App;
using Android.Views;
using Android.Widget;
using Android.OS;
using MvvmCross.Platforms.Android.Views;
using RemoteInspection.VM;
using Android.Graphics;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    [Activity(Label = "AddElevatorRoom", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateHidden)]

    public class AddElevatorRoomView : BaseView<AddElevatorRoomViewModel>
    {
        private TextView txt_rdbusinessname;
        private TextView txt_rdlocation;
        private TextView txt_rdstatereg;
        private TextView txt_rdcontact;
        private GridView Grid;
        private ProgressDialog spinner;
        private Dialog dialog;
        private InsElevRoomList objInsElevRoomList;
        private ElevatorRoom objElevatorRoom;
        /// <summary>
        /// Raised by the back key and the three buttons; OnPause finishes the activity when it is
        /// set.
        /// </summary>
        private bool IsBackCalled = false;
        private Button performback_btn;
        private Button btn_uxmit;
        private Button btn_ucancel;
        /// <summary>
        /// Caption for the state registration field; when it is empty the header falls back to the
        /// System ID# label.
        /// </summary>
        String StateRegNo = string.Empty;
        /// <summary>
        /// Called by MvvmCross from base.OnCreate, so the layout is in place before OnCreate looks
        /// up its views.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.AddElevatorRoomLayout);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }
        /// <summary>
        /// Unhooks the adapter from the grid before disposing it and clears both fields, so the
        /// next finished load builds a new adapter.
        /// </summary>
        void RemoveUIDeclaration()
        {
            try
            {
                objInsElevRoomList = null;
                if (objElevatorRoom != null)
                {
                    Grid.Adapter = null;
                    objElevatorRoom.Dispose();
                }
                objElevatorRoom = null;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Here the spinner is dismissed and dropped, and the dialog is left as is; handlers
        /// are detached in the same order as on the atrium screen.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            if (spinner != null)
            {
                spinner.Dismiss();
                spinner = null;
            }
            ViewModel.evtElevatorRoomError -= ViewModel_evtElevatorRoomError;
            ViewModel.evtLoadElevatorRoomStarted -= ViewModel_evtLoadElevatorRoomStarted;
            ViewModel.evtLoadElevatorRoomFinished -= ViewModel_evtLoadElevatorRoomFinished;
            RemoveUIDeclaration();
            ViewModel.RemoveWSEvents();
            // The buttons are null when OnCreate found no logon and skipped the view lookups,
            // which is why they are checked here.
            if (performback_btn != null) performback_btn.Click -= performback_btn_Click;
            if (btn_uxmit != null) btn_uxmit.Click -= btn_uxmit_Click;
            if (btn_ucancel != null) btn_ucancel.Click -= btn_ucancel_Click;
            if (IsBackCalled)
            {
                Finish();
            }


        }
        protected override void OnRestart()
        {
            base.OnRestart();

        }
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // Unshown placeholders that give OnPause and the handlers something to dismiss;
                // the started event swaps in a visible spinner.
                spinner = new ProgressDialog(this);
                dialog = new Dialog(this);
                // Events are attached before the command runs so the events it raises are handled
                // here.
                ViewModel.evtElevatorRoomError += ViewModel_evtElevatorRoomError;
                ViewModel.evtLoadElevatorRoomStarted += ViewModel_evtLoadElevatorRoomStarted;
                ViewModel.evtLoadElevatorRoomFinished += ViewModel_evtLoadElevatorRoomFinished;
                performback_btn.Click += performback_btn_Click;
                btn_uxmit.Click += btn_uxmit_Click;
                btn_ucancel.Click += btn_ucancel_Click;
                // Fetches the list on each resume, because the last pause disposed the adapter.
                ViewModel.cmdGetElevatorRoomList.Execute();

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
        /// These handlers only record the flag; finishing happens in OnPause.
        /// </summary>
        void performback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }
        void btn_uxmit_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }
        void btn_ucancel_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }
        /// <summary>
        /// After the base handling, the flag is set and cmdBack runs, and the next pause then
        /// finishes the screen.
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
        /// Usage code for field 7410002, used only to colour the state registration text.
        /// </summary>
        char lblStateRegNo;
        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            try
            {
                // Views are looked up only when a logon is current; otherwise the login flow
                // starts and the view fields stay null.
                if (AppGlobal.objCurLogOn != null)
                {
                    // A value of 1 gives Sensor and 0 gives FullSensor; other values leave the
                    // orientation unchanged.
                    if (AppGlobal.Orientation == 1)
                    {
                        RequestedOrientation = Android.Content.PM.ScreenOrientation.Sensor;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        RequestedOrientation = Android.Content.PM.ScreenOrientation.FullSensor;
                    }
                    txt_rdbusinessname = FindViewById<TextView>(Resource.Id.tvBusinessName);
                    txt_rdlocation = FindViewById<TextView>(Resource.Id.tvLocation);
                    txt_rdstatereg = FindViewById<TextView>(Resource.Id.tvStateReg);
                    txt_rdcontact = FindViewById<TextView>(Resource.Id.tvContact);
                    txt_rdbusinessname.SetTextColor(Color.DarkBlue);
                    // The room grid is found by the gridview_Atrium id in this screen's layout.
                    Grid = FindViewById<GridView>(Resource.Id.gridview_Atrium);
                    performback_btn = FindViewById<Button>(Resource.Id.performback_btn);
                    btn_uxmit = FindViewById<Button>(Resource.Id.uxmit_btn);
                    btn_ucancel = FindViewById<Button>(Resource.Id.ucancel_btn);
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                    // With an empty caption and RegNo 45 the underlined text is "System ID#  45";
                    // otherwise it is the caption, a space and 45.
                    if (string.IsNullOrEmpty(StateRegNo))
                    {
                        txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
                    else
                    {
                        txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
                    lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                    // Usage 'M' gives red, 'Y' black and 'N' silver; any other usage gives dark
                    // blue.
                    if (lblStateRegNo == 'M')
                    {
                        txt_rdstatereg.SetTextColor(Color.Red);
                    }
                    else if (lblStateRegNo == 'Y')
                    {
                        txt_rdstatereg.SetTextColor(Color.Black);
                    }
                    else if (lblStateRegNo == 'N')
                    {
                        txt_rdstatereg.SetTextColor(Color.Silver);
                    }
                    else
                    {
                        txt_rdstatereg.SetTextColor(Color.DarkBlue);
                    }
                    txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                    txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                    // Blank when TotalBalanceIsNull is true, otherwise the balance, shown in red.
                    txt_rdcontact.Text = (AppGlobal.SelectedRegistrationData.TotalBalanceIsNull == true) ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                    txt_rdcontact.SetTextColor(Color.Red);

                }
                else
                {
                    LoginView.DoLogin();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// After dismissing the spinner, builds an adapter only for a non-null, non-empty list;
        /// otherwise the grid is left unchanged.
        /// </summary>
        void ViewModel_evtLoadElevatorRoomFinished()
        {
            try
            {
                if (spinner != null)
                    spinner.Dismiss();
                objInsElevRoomList = null;
                objInsElevRoomList = ViewModel.objInsElevRoomList;
                if (objInsElevRoomList != null && objInsElevRoomList.Count > 0)
                {
                    objElevatorRoom = new ElevatorRoom(this, objInsElevRoomList);
                    Grid.Adapter = objElevatorRoom;
                    // Unsubscribing first leaves one ItemClick handler however many times the load
                    // finishes.
                    Grid.ItemClick -= OnListItemClick;
                    Grid.ItemClick += OnListItemClick;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Dismisses any current spinner before showing a new one, so a single loading dialog is on
        /// screen.
        /// </summary>
        void ViewModel_evtLoadElevatorRoomStarted()
        {
            try
            {
                if (spinner != null)
                    spinner.Dismiss();
                spinner = ProgressDialog.Show(this, " ElevatorRoom ", " loading... ");
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Closes any dialog and spinner, then shows a fresh untitled message dialog with
        /// ViewModel.ErrorMsg, the yes/no bar visible and the OK bar hidden. The cancel button
        /// dismisses it. Exceptions are caught silently.
        /// </summary>
        void ViewModel_evtElevatorRoomError()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                dialog = new Dialog(this);
                // The title feature is requested before SetContentView, as Android requires.
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.LogonMessageLayout);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txt_Msg = (TextView)dialog.FindViewById(Resource.Id.statusId);
                txt_Msg.Text = ViewModel.ErrorMsg;
                LinearLayout ok = (LinearLayout)dialog.FindViewById(Resource.Id.Btnok);
                LinearLayout yesno = (LinearLayout)dialog.FindViewById(Resource.Id.BtnYesNo);
                ok.Visibility = ViewStates.Gone;
                yesno.Visibility = ViewStates.Visible;
                Button cancel = (Button)dialog.FindViewById(Resource.Id.logoncancel);
                cancel.Click += cancel_Click;
                dialog.Show();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Sets the global edit flag, records the tapped position as the current room index and
        /// runs the edit command. Tapping the first row gives index 0.
        /// </summary>
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
				AppGlobal.IsEditSystem = true;
                ViewModel.CurrentElevatorRoomIndex = e.Position;
                ViewModel.cmdEditElevatorRoom.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Dismisses the dialog currently held in the field, which is the last one the error
        /// handler built.
        /// </summary>
        void cancel_Click(object c, EventArgs e)
        {
            dialog.Dismiss();
        }
    }
    /// <summary>
    /// Grid adapter over an InsElevRoomList whose row ids are positions; its rows use the atrium
    /// item layout.
    /// </summary>
    public class ElevatorRoom : BaseAdapter<InsElevRoom>
    {
        private InsElevRoomList items;
        private IMvxAndroidView objactivity;
        public ElevatorRoom(IMvxAndroidView objactivity, InsElevRoomList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        /// <summary>
        /// Row holder derived from Java.Lang.Object so it can be kept in a view tag.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_SNo;
            public TextView txt_ALocation;
            public TextView txt_Cmts;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override InsElevRoom this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }
        /// <summary>
        /// Inflates and tags a new row when no convertView is offered; otherwise reads the holder
        /// back from the tag, keyed by the layout's resource id.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            InsElevRoom item = items[position];
            ElevatorRoom.ViewHolder objHolder = null;
            View view = convertView;
            if (view == null) // no view to re-use, create new
            {
                objHolder = new ElevatorRoom.ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.AtriumItemLayout, null);
                objHolder.txt_SNo = view.FindViewById<TextView>(Resource.Id.txt_ASNo);
                objHolder.txt_ALocation = view.FindViewById<TextView>(Resource.Id.txt_ALocation);
                objHolder.txt_Cmts = view.FindViewById<TextView>(Resource.Id.txt_Cmts);
                view.SetTag(Resource.Layout.AtriumItemLayout, objHolder);
            }
            else
            {
                objHolder = (ElevatorRoom.ViewHolder)convertView.GetTag(Resource.Layout.AtriumItemLayout);
            }
            // Each row shows a 1-based number, then the room location in the location slot and the
            // key location in the comments slot. Position 2 shows "3".
            objHolder.txt_SNo.Text = (position + 1).ToString();
            objHolder.txt_ALocation.Text = item.RoomLocation;
            objHolder.txt_Cmts.Text = item.KeyLocation;

            return view;
        }
    }
}
