/*
 * Shows the registration header and a grid of atrium entries for the selected registration, and
 * opens an entry for editing when its row is tapped. OnCreate fills the header from AppGlobal once
 * a logon exists. OnResume attaches the view-model events and button handlers and runs the list
 * command; OnPause detaches them and drops the grid's adapter, so each resume reloads the list.
 * The view model's started, finished and error events drive a loading spinner, the Atrium adapter
 * and a message dialog. Back, submit and cancel only raise IsBackCalled, which makes the next
 * OnPause finish the activity.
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
    [Activity(Label = "Atrium", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateHidden)]

    public class AddAtriumView : BaseView<AddAtriumViewModel>
    {
        private TextView txt_rdbusinessname;
        private TextView txt_rdlocation;
        private TextView txt_rdstatereg;
        private TextView txt_rdcontact;
        private GridView Grid;
        /// <summary>
        /// The spinner and dialog are created in OnResume, replaced or dismissed by the event
        /// handlers, and dismissed and nulled in OnPause.
        /// </summary>
        private ProgressDialog spinner;
        private Dialog dialog;
        private InsAtriumList objInsAtriumList;
        private Atrium objAtrium;
        /// <summary>
        /// Set by the back key and by the three buttons; OnPause reads it to decide whether to call
        /// Finish.
        /// </summary>
        private bool IsBackCalled = false;
        private Button performback_btn;
        private Button btn_uxmit;
        private Button btn_ucancel;
        /// <summary>
        /// Caption read from the repository in OnCreate; when it is empty the header falls back to
        /// the System ID# label.
        /// </summary>
        String StateRegNo = string.Empty;
        /// <summary>
        /// MvvmCross calls this from base.OnCreate, so the layout is in place before OnCreate looks
        /// up its views with FindViewById. A failure is passed to the view model as a UI error.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.AddAtriumLayout);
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
        protected override void OnStop()
        {
            base.OnStop();
        }
        /// <summary>
        /// Releases the current list and adapter. The grid gets a null adapter before the adapter
        /// is disposed, so the grid never holds a disposed adapter, and both fields end null so the
        /// next load builds a fresh one.
        /// </summary>
        void RemoveUIDeclaration()
        {
            try
            {
                objInsAtriumList = null;
                if (objAtrium != null)
                {
                    Grid.Adapter = null;
                    objAtrium.Dispose();
                }
                objAtrium = null;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        protected override void OnPause()
        {
            base.OnPause();
            // Unlike the elevator room screen, this pause dismisses the open dialog as well as the
            // spinner before dropping them, so neither outlives the window.
            try
            {
                ViewModel.Debug("OnPause method is calling...");
                if (spinner != null)
                {
                    spinner.Dismiss();
                    spinner = null;
                }

                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }
                // Detaching here mirrors the attaching in OnResume, so repeated resumes do not
                // stack handlers and a paused screen receives no list events.
                ViewModel.evtAtriumError -= ViewModel_evtAtriumError;
                ViewModel.evtLoadAtriumStarted -= ViewModel_evtLoadAtriumStarted;
                ViewModel.evtLoadAtriumFinished -= ViewModel_evtLoadAtriumFinished;
                RemoveUIDeclaration();
                ViewModel.RemoveWSEvents();
                performback_btn.Click -= performback_btn_Click;
                btn_uxmit.Click -= btn_uxmit_Click;
                btn_ucancel.Click -= btn_ucancel_Click;
                // A flag raised by back or by one of the buttons turns this pause into the end of
                // the activity.
                if (IsBackCalled)
                {
                    Finish();
                }
                ViewModel.Debug("OnPause method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                ViewModel.Debug("OnResume method is calling...");
                // These unshown instances give the null checks in the handlers and in OnPause
                // something to dismiss; the started handler replaces the spinner with a visible
                // one.
                spinner = new ProgressDialog(this);
                dialog = new Dialog(this);
                // Handlers are attached before the list command runs so its started, finished and
                // error events reach this screen.
                ViewModel.evtAtriumError += ViewModel_evtAtriumError;
                ViewModel.evtLoadAtriumStarted += ViewModel_evtLoadAtriumStarted;
                ViewModel.evtLoadAtriumFinished += ViewModel_evtLoadAtriumFinished;
                performback_btn.Click += performback_btn_Click;
                btn_uxmit.Click += btn_uxmit_Click;
                btn_ucancel.Click += btn_ucancel_Click;
                // The list is fetched on every resume, because OnPause discarded the previous
                // adapter.
                ViewModel.cmdGetAtriumList.Execute();
                ViewModel.Debug("OnResume method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// All three button handlers only set the flag; the activity is finished in the next
        /// OnPause.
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
        /// Usage code for the state registration field, read in OnCreate to choose the header
        /// colour.
        /// </summary>
        char lblStateRegNo;
        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            try
            {
                ViewModel.Debug("OnCreate method is calling...");
                // Without a current logon the views are never looked up and the login flow starts
                // instead.
                if (AppGlobal.objCurLogOn != null)
                {
                    // Orientation 1 requests Sensor and 0 requests FullSensor; any other value
                    // keeps the activity's default orientation.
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
                    Grid = FindViewById<GridView>(Resource.Id.gridview_Atrium);
                    performback_btn = FindViewById<Button>(Resource.Id.performback_btn);
                    btn_uxmit = FindViewById<Button>(Resource.Id.uxmit_btn);
                    btn_ucancel = FindViewById<Button>(Resource.Id.ucancel_btn);
                    // Field 7410002 supplies both the caption read here and the usage code read
                    // further down.
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                    // Example: with an empty caption and RegNo 123 the underlined header reads
                    // "System ID#  123"; with a caption it reads the caption, a space, then 123.
                    if (string.IsNullOrEmpty(StateRegNo))
                    {
                        txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
                    else
                    {
                        txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
                    // Usage 'M' shows the field in red, 'Y' in black and 'N' in silver; any other
                    // code gives dark blue.
                    lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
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
                    // The location line joins three parts with ", ", giving Location, City, State.
                    txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                    // The balance is shown in red, or left blank when TotalBalanceIsNull is true.
                    txt_rdcontact.Text = (AppGlobal.SelectedRegistrationData.TotalBalanceIsNull == true) ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                    txt_rdcontact.SetTextColor(Color.Red);

                }
                else
                {
                    LoginView.DoLogin();
                }
                ViewModel.Debug("OnCreate method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        public AddAtriumView() : base()
        {
        }
        /// <summary>
        /// Dismisses the spinner, then builds an adapter only when the list is non-null and
        /// non-empty. If the list is null or empty, the grid is left as it is.
        /// </summary>
        void ViewModel_evtLoadAtriumFinished()
        {
            try
            {
                if (spinner != null)
                    spinner.Dismiss();
                objInsAtriumList = null;
                objInsAtriumList = ViewModel.objInsAtriumList;
                if (objInsAtriumList != null && objInsAtriumList.Count > 0)
                {
                    objAtrium = new Atrium(this, objInsAtriumList);
                    Grid.Adapter = objAtrium;
                    // Removing the handler before adding it keeps a single ItemClick subscription
                    // when the list finishes loading more than once.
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
        /// Any spinner already on screen is dismissed first, so only one loading dialog is visible
        /// at a time.
        /// </summary>
        void ViewModel_evtLoadAtriumStarted()
        {
            try
            {
                if (spinner != null)
                    spinner.Dismiss();
                spinner = ProgressDialog.Show(this, " Atrium ", " loading... ");
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Replaces any open dialog and spinner with a fresh untitled message dialog that shows
        /// ViewModel.ErrorMsg. The OK bar is hidden and the yes/no bar is shown, and the cancel
        /// button closes the dialog. Exceptions while building it are caught and not reported.
        /// </summary>
        void ViewModel_evtAtriumError()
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
                // Android requires the title feature to be requested before SetContentView.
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
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Sets the global edit mode, stores the tapped row's position and runs the edit command.
        /// For example, tapping the third row stores index 2.
        /// </summary>
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
				AppGlobal.IsEditSystem = true;
                ViewModel.CurrentAtriumIndex = e.Position;
                ViewModel.cmdEditAtrium.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// The flag makes the next OnPause finish this activity after cmdBack has run.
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
        /// Closes whichever dialog the field holds, which is the one the error handler showed last.
        /// </summary>
        void cancel_Click(object c, EventArgs e)
        {
            dialog.Dismiss();
        }
    }
    /// <summary>
    /// Grid adapter over an InsAtriumList. Row ids are positions, and each row shows a 1-based
    /// number, the atrium location and the comments.
    /// </summary>
    public class Atrium : BaseAdapter<InsAtrium>
    {
        private InsAtriumList items;
        private IMvxAndroidView objactivity;
        public Atrium(IMvxAndroidView objactivity, InsAtriumList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        /// <summary>
        /// Holds a row's text views; it derives from Java.Lang.Object so it can be stored as a view
        /// tag.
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
        public override InsAtrium this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }
        /// <summary>
        /// Reuses convertView when the grid offers one and reads its holder back from the tag;
        /// otherwise it inflates a new row and tags it. The tag key is the layout's resource id,
        /// since a keyed SetTag needs a resource id.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            InsAtrium item = items[position];
            Atrium.ViewHolder objHolder = null;
            View view = convertView;
            if (view == null) // no view to re-use, create new
            {
                objHolder = new Atrium.ViewHolder();
                view = objactivity.BindingInflate(Resource.Layout.AtriumItemLayout, null);
                objHolder.txt_SNo = view.FindViewById<TextView>(Resource.Id.txt_ASNo);
                objHolder.txt_ALocation = view.FindViewById<TextView>(Resource.Id.txt_ALocation);
                objHolder.txt_Cmts = view.FindViewById<TextView>(Resource.Id.txt_Cmts);
                view.SetTag(Resource.Layout.AtriumItemLayout, objHolder);
            }
            else
            {
                objHolder = (Atrium.ViewHolder)convertView.GetTag(Resource.Layout.AtriumItemLayout);
            }
            // Row numbers are 1-based, so position 0 shows "1".
            objHolder.txt_SNo.Text = (position + 1).ToString();
            objHolder.txt_ALocation.Text = item.AtriumLoction;
            objHolder.txt_Cmts.Text = item.Comments;

            return view;
        }
    }
}
