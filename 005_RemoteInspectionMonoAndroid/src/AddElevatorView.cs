/*
 * Lists the elevator entries of the registration held in AppGlobal.SelectedRegistrationData and
 * passes the user's choices to an MvvmCross AddElevatorViewModel. OnCreate fills the header labels
 * from that registration, OnResume subscribes view-model events and button clicks and runs
 * cmdGetElevatorList, and OnPause removes those same subscriptions, so the two must stay paired.
 * When a load finishes, the Elevator adapter at the bottom shows each InsElevator in the grid;
 * tapping a row sends its index to the view model for editing. The three search buttons open a
 * coded-value lookup whose choice is routed back by ButtonType, and a date-time dialog writes
 * LastInsDttm into the view model.
 */
using System;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.OS;
using MvvmCross.Platforms.Android.Views;
using RemoteInspection.VM;
using Android.Text;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// StateAlwaysHidden keeps the soft keyboard closed when the screen opens, and AdjustPan pans
    /// the window instead of resizing it when the keyboard does appear.
    /// </summary>
    [Activity(Label = "AddElevator", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = Android.Views.SoftInput.AdjustPan | Android.Views.SoftInput.StateAlwaysHidden)]
    public class AddElevatorView : BaseView<AddElevatorViewModel>
    {
        #region Constructor

        public AddElevatorView()
        {
        }
        #endregion
       
        #region UIElements

        /// <summary>
        /// Id checked by OnCreateDialog; only this id yields a DatePickerDialog, and any other id
        /// returns null.
        /// </summary>
        private const int DATE_DIALOG_ID = 0;
        /// <summary>
        /// Date picked in the dialogs; reset to today when the last-service button is tapped and
        /// overwritten only when a date is confirmed.
        /// </summary>
        private DateTime date;
        private TextView txt_rdbusinessname;
        private TextView txt_rdlocation;
        private TextView txt_rdstatereg;
        private TextView txt_rdcontact;
        private GridView Grid;
        /// <summary>
        /// Created in OnResume and replaced by ProgressDialog.Show when a load starts; OnPause
        /// dismisses and clears it.
        /// </summary>
        private ProgressDialog spinner;
        /// <summary>
        /// One dialog slot shared by the coded lookup and the error alert: each dismisses whatever
        /// is here before creating its own, so at most one of them is showing.
        /// </summary>
        private Dialog dialog;
        /// <summary>
        /// Elevator list from the last finished load; OnListItemClick indexes it with the tapped
        /// row position, so it must be the same list the grid's adapter shows.
        /// </summary>
        InsElevList objInsElevList;
        private Button btn_SOTypeSearch;
        private Button btn_SOTCompanySearch;
        private Button btn_ERooNoSearch;
        private Button btn_lisearch;
        private EditText et_lsdvalue;
        private EditText et_ervalue;
        /// <summary>
        /// Set to 1 by each search button and to int.MinValue when the view pauses; CodedList shows
        /// its extra period sections only when it equals 2.
        /// </summary>
        private int CodeType;
        /// <summary>
        /// Coded values taken from ElevatorCodedList on each load and each lookup; the lookup's
        /// item click indexes it by position and OnListItemClick searches it by code value.
        /// </summary>
        CodedList bindcodelist;
        /// <summary>
        /// Which search button opened the lookup, 1, 2 or 3; OnCodedListItemClick uses it to choose
        /// which view-model fields receive the picked code.
        /// </summary>
        private int ButtonType;
        private CheckBox chk_sp;
        private CheckBox chk_recall;
        Elevator objElevator;
        /// <summary>
        /// Set by the back, submit and cancel buttons and by OnBackPressed; OnPause finishes the
        /// activity when it is true.
        /// </summary>
        bool IsBackCalled = false;
        private Button performback_btn;
        private Button btn_uxmit;
        private Button btn_ucancel;
        /// <summary>
        /// Label text read from the repository in OnCreate; when empty, the default "System ID#"
        /// prefix is shown instead.
        /// </summary>
        string StateRegNo = string.Empty;
        /// <summary>
        /// Field-usage flag from the repository that picks the colour of the registration label.
        /// </summary>
        char lblStateRegNo;

        private Button btn_Dateok;
        private Button btn_Datecancel;
        private Button button4;
        private DatePicker datePicker1;
        private TimePicker timePicker1;
        /// <summary>
        /// Rebuilt on each ShowDateTimeDialog call, which dismisses any earlier instance first.
        /// </summary>
        private Dialog datetimedialog;


        #endregion

        #region Custom
        /// <summary>
        /// Sets the layout once the view model is attached; the FindViewById lookups in OnCreate
        /// depend on this content view already being in place.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.AddElevator);

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Drops the references built while the screen was visible and is called from OnPause. The
        /// grid's adapter is detached before the Elevator adapter is disposed, so the grid is not
        /// left holding a disposed adapter; when no adapter was ever built, the grid is left as is.
        /// OnResume reloads everything, so nothing here has to survive a pause.
        /// </summary>
        private void RemoveUIDeclaration()
        {
            try
            {

                bindcodelist = null;
                // int.MinValue marks that no search button has set a code type since the pause.
                CodeType = int.MinValue;
                objInsElevList = null;

                if (objElevator != null)
                {
                    Grid.Adapter = null;
                    objElevator.Dispose();
                }
                objElevator = null;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        #endregion

        #region View Methods

        /// <summary>
        /// Undoes what OnResume set up: every event and click handler added there is removed here,
        /// so none remain after a pause and the next resume does not stack them. Open dialogs are
        /// dismissed and nulled because they belong to this activity's window.
        /// </summary>
        protected override void OnPause()
        {

            base.OnPause();

            try
            {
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

                ViewModel.evtElevatorError -= ViewModel_evtElevatorError;
                ViewModel.evtLoadElevatorStarted -= ViewModel_evtLoadElevatorStarted;
                ViewModel.evtLoadElevatorFinished -= ViewModel_evtLoadElevatorFinished;
                ViewModel.evtNotifyCodedList -= ViewModel_evtNotifyCodedList;

                btn_SOTypeSearch.Click -= btn_SOTypeSearch_Click;
                btn_SOTCompanySearch.Click -= btn_SOTCompanySearch_Click;
                btn_ERooNoSearch.Click -= btn_ERooNoSearch_Click;
                chk_sp.Click -= chk_sp_Click;
                chk_recall.Click -= chk_recall_Click;
                btn_lisearch.Click -= btn_lisearch_Click;

                // Runs after the unsubscribes, so a finished-load event can no longer rebuild the
                // grid once it has been cleared.
                RemoveUIDeclaration();
                ViewModel.RemoveWSEvents();

                performback_btn.Click -= performback_btn_Click;
                btn_uxmit.Click -= btn_uxmit_Click;
                btn_ucancel.Click -= btn_ucancel_Click;
                btn_lisearch.Click -= btn_lisearch_Click;


                // A back, submit or cancel tap, or the back key, sets IsBackCalled; finishing here
                // makes this pause the end of the screen rather than leaving it on the back stack.
                if (IsBackCalled)
                {
                    this.Finish();
                }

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
        /// Creates fresh dialogs, since OnPause nulled them, and subscribes every handler before
        /// cmdGetElevatorList runs so the started, finished and error events of that load reach
        /// this view.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                spinner = new ProgressDialog(this);
                dialog = new Dialog(this);
                //Binding the Errors
                ViewModel.evtElevatorError += ViewModel_evtElevatorError;
                //when view is resumed start loading Elevator
                ViewModel.evtLoadElevatorStarted += ViewModel_evtLoadElevatorStarted;
                //when load is finished display the elevators
                ViewModel.evtLoadElevatorFinished += ViewModel_evtLoadElevatorFinished;

                ViewModel.evtNotifyCodedList += ViewModel_evtNotifyCodedList;

                btn_SOTypeSearch.Click += btn_SOTypeSearch_Click;
                btn_SOTCompanySearch.Click += btn_SOTCompanySearch_Click;
                btn_ERooNoSearch.Click += btn_ERooNoSearch_Click;
                chk_sp.Click += chk_sp_Click;
                chk_recall.Click += chk_recall_Click;
                btn_lisearch.Click += btn_lisearch_Click;

                performback_btn.Click += performback_btn_Click;
                btn_uxmit.Click += btn_uxmit_Click;
                btn_ucancel.Click += btn_ucancel_Click;
                btn_lisearch.Click += btn_lisearch_Click;

                // CodedValue is set before the command runs; the finished-load handler later
                // copies ElevatorCodedList from the view model into bindcodelist.
                ViewModel.CodedValue = "ELEVATOR_ROOM";

                ViewModel.cmdGetElevatorList.Execute();

            }
            catch (Exception e)
            {
                ViewModel.NotifyErrorToUI(e.Message);
            }


        }

        #region Last Service Date
        /// <summary>
        /// Starts from today before opening the picker; the dialog itself starts from DateTime.Now,
        /// and date is only overwritten when OK is pressed.
        /// </summary>
        private void btn_lisearch_Click(object obj, EventArgs args)
        {
            date = DateTime.Today;
            ShowDateTimeDialog();
           
        }

        /// <summary>
        /// Builds a new untitled date-time dialog on each call after dismissing any previous one.
        /// Outside touches don't close it, so it ends only through its OK or cancel button. The
        /// pickers start at the current date and time in 24-hour form, and OK turns the picked
        /// values into date and hands it to UpdateDateDisplay.
        /// </summary>
        private void ShowDateTimeDialog()
        {
            try
            {
                if (datetimedialog != null)
                {
                    datetimedialog.Dismiss();
                }
                datetimedialog = new Dialog(this);
                // Android requires RequestFeature before SetContentView, which is why the untitled
                // flag is set first.
                datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(Android.Views.SoftInput.StateHidden);
                datetimedialog.Window.SetGravity(Android.Views.GravityFlags.Center);
                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.SetContentView(Resource.Layout.DateTimePickerView);
                // -2 is the wrap-content size, so the last branch sizes the dialog to its content,
                // while the first two fix the width in pixels and wrap the height. Orientation 0
                // is the value OnCreate maps to portrait.
                if (AppGlobal.DeviceSize == 7 && AppGlobal.Orientation == 0)
                {
                    datetimedialog.Window.SetLayout(550, -2);
                }
                else if (AppGlobal.DeviceSize == 6)
                {
                    datetimedialog.Window.SetLayout(575, -2);
                }
                else
                {
                    datetimedialog.Window.SetLayout(-2, -2);
                }
                button4 = datetimedialog.FindViewById<Button>(Resource.Id.button4);
                datePicker1 = datetimedialog.FindViewById<DatePicker>(Resource.Id.datePicker1);
                timePicker1 = datetimedialog.FindViewById<TimePicker>(Resource.Id.timePicker1);
                // DatePicker months run 0 to 11, so one is taken off DateTime's 1 to 12 month:
                // July, month 7, is passed as 6.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                timePicker1.CurrentHour = (Java.Lang.Integer)DateTime.Now.Hour;
                timePicker1.CurrentMinute = (Java.Lang.Integer)DateTime.Now.Minute;

                btn_Dateok = datetimedialog.FindViewById<Button>(Resource.Id.dtp_done_button);
                btn_Datecancel = datetimedialog.FindViewById<Button>(Resource.Id.dtp_cancel_button);
                
                // These handlers go on buttons of a dialog that is rebuilt on every call, so they
                // don't pile up across calls.
                btn_Dateok.Click += (c, e) =>
                {
                    try
                    {
                        // Adds the month back, so picker month 6 becomes 7; seconds are fixed at
                        // zero.
                        date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, (int)timePicker1.CurrentHour, (int)timePicker1.CurrentMinute, 0);
                        UpdateDateDisplay();
                        datetimedialog.Dismiss();

                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };


                btn_Datecancel.Click += (c, e) =>
                {
                    try
                    {
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };
                datetimedialog.Show();

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Called from the OK button and from HandleDateSet; any exception is caught and dropped
        /// without being reported.
        /// </summary>
        private void UpdateDateDisplay()
        {
            try
            {
                // Taking the date part drops the hour and minute picked in the dialog, so only the
                // day reaches the view model.
                ViewModel.LastInsDttm = date.Date;
            }
            catch (Exception)
            {

            }
        }

        // Callback for the date picker dialog when a date is set.
        private void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // Takes the date from the DatePickerDialog built by OnCreateDialog and passes it on
            // the same way the OK button does.
            date = e.Date;
            UpdateDateDisplay();

        }
        /// <summary>
        /// Starts the picker at date, with the month shifted to the picker's 0-based form; the
        /// chosen value comes back through HandleDateSet.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            if (id == DATE_DIALOG_ID)
                return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);

            return null;

        }
        #endregion

        /// <summary>
        /// The back, submit and cancel buttons only set IsBackCalled; the activity is finished in
        /// OnPause when the screen next pauses.
        /// </summary>
        private void performback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        private void btn_uxmit_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        private void btn_ucancel_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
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
        /// base.OnBackPressed runs first and by default finishes the activity; the flag and cmdBack
        /// then run while it is closing, and OnPause sees the flag and calls Finish.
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
        /// base.OnCreate must come first so MvvmCross attaches the view model and OnViewModelSet
        /// sets the layout before the lookups below. Without a selected registration nothing is
        /// filled in and control passes to LoginView.DoLogin.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);

            try
            {

                if (AppGlobal.SelectedRegistrationData != null)
                {
                    // Orientation 1 locks to sensor landscape and 0 to sensor portrait; any other
                    // value leaves the requested orientation unchanged.
                    if (AppGlobal.Orientation == 1)
                    {
                        this.RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        this.RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait;
                    }

                    // Get All the Main Views
                    txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
                    txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_rdlocation);
                    txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_rdstatereg);
                    txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_rdcontact);

                    //Set Font Color
                    txt_rdbusinessname.SetTextColor(Android.Graphics.Color.DarkBlue);

                    Grid = FindViewById<GridView>(Resource.Id.gvElevator);


                    et_lsdvalue = FindViewById<EditText>(Resource.Id.et_lsdvalue);
                    et_ervalue = FindViewById<EditText>(Resource.Id.et_ervalue);
                    btn_SOTypeSearch = FindViewById<Button>(Resource.Id.btn_SOTypeSearch);
                    btn_SOTCompanySearch = FindViewById<Button>(Resource.Id.btn_SOTCompanySearch);
                    btn_ERooNoSearch = FindViewById<Button>(Resource.Id.btn_ERooNoSearch);
                    chk_sp = FindViewById<CheckBox>(Resource.Id.chk_sp);
                    chk_recall = FindViewById<CheckBox>(Resource.Id.chk_recall);
                    performback_btn = FindViewById<Button>(Resource.Id.performback_btn);
                    btn_uxmit = FindViewById<Button>(Resource.Id.btn_uxmit);
                    btn_ucancel = FindViewById<Button>(Resource.Id.btn_ucancel);
                    btn_lisearch = FindViewById<Button>(Resource.Id.btn_lisearch);


                    //Displaying data in Label
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);

                    // The label is underlined through HTML. With no repository text it reads
                    // "System ID#  " plus RegNo; otherwise it is the repository text, one space
                    // and RegNo, so text "Reg#" with RegNo 123 gives "Reg# 123".
                    if (string.IsNullOrEmpty(StateRegNo))
                    {
                        txt_rdstatereg.SetText(Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);

                    }
                    else
                    {
                        txt_rdstatereg.SetText(Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"),TextView.BufferType.Normal);

                    }

                    //Set Color Based on the Customer Repository
                    lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);

                    // Colour follows the field-usage flag: M red, Y black, N silver, and any other
                    // value dark blue.
                    if (lblStateRegNo == 'M')
                    {

                        txt_rdstatereg.SetTextColor(Android.Graphics.Color.Red);

                    }
                    else if (lblStateRegNo == 'Y')
                    {

                        txt_rdstatereg.SetTextColor(Android.Graphics.Color.Black);

                    }
                    else if (lblStateRegNo == 'N')
                    {
                        txt_rdstatereg.SetTextColor(Android.Graphics.Color.Silver);

                    }
                    else
                    {
                        txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);

                    }

                    txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName; ;
                    txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                    // DateTime.MinValue stands for no date and shows as empty; any other date is
                    // shown as two-digit month, day and year.
                    et_lsdvalue.Text = AppGlobal.SelectedRegistrationData.LastInsDttm != DateTime.MinValue ? AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy") : "";


                    // TotalBalance is shown only when it is not flagged null, and always in red.
                    if (AppGlobal.SelectedRegistrationData.TotalBalanceIsNull)
                        txt_rdcontact.Text = "";
                    else
                        txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalance;


                    txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);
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
        /// Each search button sets the code set to query and runs cmdGetCodedList; the result
        /// arrives through evtNotifyCodedList, which opens the lookup. ButtonType is read only when
        /// a lookup item is tapped, so setting it after Execute still comes before its use.
        /// </summary>
        private void btn_SOTypeSearch_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.CodedValue = "4507";
                ViewModel.cmdGetCodedList.Execute();
                ButtonType = 1;
                CodeType = 1;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Same flow as the type search, with ButtonType 2 sending the choice to the sprinkler
        /// system fields.
        /// </summary>
        private void btn_SOTCompanySearch_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.CodedValue = "4911";
                ViewModel.cmdGetCodedList.Execute();
                ButtonType = 2;
                CodeType = 1;

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Same flow with the elevator room code set; ButtonType 3 also fills et_ervalue from the
        /// picked item's Custom1.
        /// </summary>
        private void btn_ERooNoSearch_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.CodedValue = "ELEVATOR_ROOM";
                ViewModel.cmdGetCodedList.Execute();
                ButtonType = 3;
                CodeType = 1;


            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }


        /// <summary>
        /// Mirrors the checkbox into the view model as 1 or 0; the finished-load handler maps it
        /// back with == 1.
        /// </summary>
        private void chk_sp_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_sp.Checked == true)
                {
                    ViewModel.StandbyPower =1;
                }
                else
                {
                    ViewModel.StandbyPower = 0;
                }

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Same 1 or 0 mapping for recall, read back the same way after a load.
        /// </summary>
        private void chk_recall_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_recall.Checked == true)
                {
                    ViewModel.Recall = 1;

                }
                else
                {
                    ViewModel.Recall = 0;

                }



            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        // Will be called to display the searched records
        void ViewModel_evtNotifyCodedList()
        {
            try
            {
                CodedList();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
 

        //Event Called to display Elevator List
        void ViewModel_evtLoadElevatorFinished()
        {
            // The spinner is dismissed but kept; OnPause or the next load start replaces it.
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }

                //Show the view model's values, which a successful save resets to defaults
                chk_sp.Checked = ViewModel.StandbyPower == 1;
                chk_recall.Checked = ViewModel.Recall == 1;


                //Clear all the value in the list
                objInsElevList = null;
                bindcodelist = null;

                // Kept so OnListItemClick can turn a row's room code into its Custom1 text.
                bindcodelist = ViewModel.ElevatorCodedList;

                // Both inputs are cleared after each load, including the last service date that
                // OnCreate filled from the registration.
                et_ervalue.Text = "";
                et_lsdvalue.Text = "";

                objInsElevList = ViewModel.objInsElevList;

                //Set the Data in List
                if (objInsElevList != null)
                {
                    // An adapter is built only for a non-empty list; a null or empty list leaves
                    // the grid's current adapter in place. Removing ItemClick before adding it
                    // keeps a single handler however many loads finish.
                    if (objInsElevList.Count > 0)
                    {
                        objElevator = new Elevator(this, objInsElevList);

                        Grid.Adapter = objElevator;
                        Grid.ItemClick -= OnListItemClick;
                        Grid.ItemClick += OnListItemClick;


                    }
                }


            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        //Display Progress Diloag when its loading the Elevators
        void ViewModel_evtLoadElevatorStarted()
        {
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }

                // Any earlier spinner is dismissed first, so repeated starts leave only one
                // progress dialog showing.
                spinner = ProgressDialog.Show(this, " Elevator ", " loading... ");

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        //Display error in case of service calling failure
        void ViewModel_evtElevatorError()
        {
            // Closes any lookup or spinner, then shows ViewModel.ErrorMsg in the MessageAlert
            // layout with linearlayout2 hidden and linearlayout3 shown, so only the ok button can
            // close it. Failures while building it go to the debug log instead of NotifyErrorToUI.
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

                //Setting Alert for User in case of exception
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.MessageAlert);
                dialog.SetCanceledOnTouchOutside(false);

                TextView txtMessage = (TextView)dialog.FindViewById(Resource.Id.Error_txt);
                txtMessage.Text = ViewModel.ErrorMsg;

                LinearLayout mylinearlayoutOld = (LinearLayout)dialog.FindViewById(Resource.Id.linearlayout2);
                LinearLayout mylinearlayoutNew = (LinearLayout)dialog.FindViewById(Resource.Id.linearlayout3);


                mylinearlayoutOld.Visibility = ViewStates.Gone;
                mylinearlayoutNew.Visibility = ViewStates.Visible;

                Button ok = (Button)dialog.FindViewById(Resource.Id.ok_btn);
                ok.Click += (c, e) =>
                {
                    dialog.Dismiss();
                };

                dialog.Show();
            }
            catch (Exception ex)
            {
                Belrinia.Global.Device.State.ZENDATROLog.Debug(ex.Message);
            }
        }

        //Display coded details for each button click(Selecting code)
        public void CodedList()
        {
            // Rebuilds the lookup dialog on each call, replacing whatever sits in the shared
            // dialog slot. bindcodelist is refreshed first because OnCodedListItemClick indexes it
            // by the tapped position, so it must be the same list given to the LookupControl
            // adapter. The dialog is shown even when the list is null or empty, just without
            // items.
            try
            {
                bindcodelist = null;

                bindcodelist = ViewModel.ElevatorCodedList;

                if (dialog != null)
                {
                    dialog.Dismiss();

                }

                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.Lookup);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.coded_background);
                dialog.SetTitle("Coded Details");

                // Above device size 10 the dialog is fixed at 1000 by 1200 pixels; otherwise it
                // wraps its content.
                if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(1000, 1200);
                }
                else
                {
                    dialog.Window.SetLayout(-2, -2);
                }


               
                EditText et_PriodRequired = dialog.FindViewById<EditText>(Resource.Id.et_PriodRequired);
                EditText et_PriodSinceLastService = dialog.FindViewById<EditText>(Resource.Id.et_PriodSinceLastService);


                if (CodeType == 2)
                {
                    LinearLayout ly_priod = dialog.FindViewById<LinearLayout>(Resource.Id.ly_priod);
                    LinearLayout ly_CompleteInspection = dialog.FindViewById<LinearLayout>(Resource.Id.ly_CompleteInspection);
                    TextView tv_Priod = dialog.FindViewById<TextView>(Resource.Id.tv_Priod);
                    LinearLayout ly_PriodsinceCurrentService = dialog.FindViewById<LinearLayout>(Resource.Id.ly_PriodsinceCurrentService);

                    ly_priod.Visibility = ViewStates.Visible;
                    ly_CompleteInspection.Visibility = ViewStates.Visible;
                    tv_Priod.Visibility = ViewStates.Visible;
                    ly_PriodsinceCurrentService.Visibility = ViewStates.Visible;

                }
                dialog.Window.SetSoftInputMode(SoftInput.AdjustPan);
                //to list the coded details
                if (bindcodelist != null)
                {
                    if (bindcodelist.Count > 0)
                    {

                        // This local Grid hides the field of the same name, so only the dialog's
                        // listView1 gets the lookup adapter and the elevator grid is untouched.
                        GridView Grid = (GridView)dialog.FindViewById(Resource.Id.listView1);
                        Grid.Adapter = new LookupControl(this, bindcodelist,2);
                        Grid.ItemClick -= OnCodedListItemClick;
                        Grid.ItemClick += OnCodedListItemClick;

                    }
                }


                dialog.Show();

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        //Display the selected item from the List
        protected void OnCodedListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // e.Position indexes bindcodelist, the same list the lookup adapter shows.
                Coded objcoded = bindcodelist[e.Position];

                // ButtonType is set by the three search buttons (1, 2, 3) before the lookup opens.
                // It is compared against the same numbers here.
                if (ButtonType == 1)
                {
                    ViewModel.SprinklerTypeCode = objcoded.CodeValue;
                    ViewModel.SprinklerTypeDescr = objcoded.Description;

                }
                else if (ButtonType == 2)
                {
                    ViewModel.SprinklerSystemCode = objcoded.CodeValue;
                    ViewModel.SprinklerSystemDescr = objcoded.Description;
                }
                else if (ButtonType == 3)
                {
                    ViewModel.ElevatorRoomCode = objcoded.CodeValue;
                    et_ervalue.Text = objcoded.Custom1;
                    ViewModel.ElevatorRoomDescr = objcoded.Description;
                }

                // The lookup closes after any pick; with a ButtonType other than 1 to 3 nothing is
                // assigned before it closes.
                dialog.Dismiss();

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Puts the tapped elevator into edit mode: the index is stored before cmdEditElevatorRoom
        /// runs, and the checkboxes come from the row of objInsElevList at the same position. The
        /// room text is cleared first and refilled only when a coded item's CodeValue equals
        /// ViewModel.ElevatorRoomCode as it stands after the command.
        /// </summary>
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                et_ervalue.Text = "";

                AppGlobal.IsEditSystem = true;
                //Store the Current Selected System index
                ViewModel.CurrentElevatorIndex = e.Position;

                et_lsdvalue.Text = AppGlobal.SelectedRegistrationData.LastInsDttm != DateTime.MinValue ? AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy") : "";



                //Set the values to boolean variables for Edit
                chk_sp.Checked = objInsElevList[e.Position].IsStandBy == 1;

                chk_recall.Checked = objInsElevList[e.Position].IsRecall == 1;

                ViewModel.cmdEditElevatorRoom.Execute();

                if (bindcodelist != null)
                {
                    // The loop does not stop at the first match, so with duplicate code values the
                    // last match's Custom1 wins; with no match et_ervalue stays empty.
                    for (int i = 0; i < bindcodelist.Count; i++)
                    {
                        if (bindcodelist[i].CodeValue == ViewModel.ElevatorRoomCode)
                        {
                            et_ervalue.Text = bindcodelist[i].Custom1;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }
        #endregion
    }

    /// <summary>
    /// Feeds InsElevator rows to the elevator grid; the activity is kept for MvvmCross
    /// BindingInflate, and positions map straight to indexes of items.
    /// </summary>
    public class Elevator : BaseAdapter<InsElevator>
    {
        InsElevList items;
        IMvxAndroidView objactivity;

        public Elevator(IMvxAndroidView objactivity, InsElevList items)
        {
            this.objactivity = objactivity;
            this.items = items;

        }

        /// <summary>
        /// The row id is the position itself.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override InsElevator this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Holds a row's text views so recycled rows skip the FindViewById lookups; it is stored on
        /// the view as a tag keyed by the row layout's resource id.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_SNo;
            public TextView txt_ALocation;
            public TextView txt_SType;
            public TextView txt_SPower;
            public TextView txt_SRecall;
            public TextView txt_SERoom;
            public TextView txt_SEReg ;
            public TextView txt_SKeyInfo;
            public TextView txt_Cmts;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = items[position];


            ViewHolder holder = null;

            View view = convertView;
            if (view == null)
            {
                holder = new ViewHolder();
                // Rows are inflated through the activity's BindingInflate with no parent.
                view = objactivity.BindingInflate(Resource.Layout.AddElevatorItem, null);

                holder.txt_SNo = view.FindViewById<TextView>(Resource.Id.txt_SNo);
                holder.txt_ALocation = view.FindViewById<TextView>(Resource.Id.txt_ALocation);
                holder.txt_SType = view.FindViewById<TextView>(Resource.Id.txt_SType);
                holder.txt_SPower = view.FindViewById<TextView>(Resource.Id.txt_SPower);
                holder.txt_SRecall = view.FindViewById<TextView>(Resource.Id.txt_SRecall);
                holder.txt_SERoom = view.FindViewById<TextView>(Resource.Id.txt_SERoom);
                holder.txt_SEReg = view.FindViewById<TextView>(Resource.Id.txt_SEReg);
                holder.txt_SKeyInfo = view.FindViewById<TextView>(Resource.Id.txt_SKeyInfo);
                holder.txt_Cmts = view.FindViewById<TextView>(Resource.Id.txt_Cmts);

                //set this holder view in List view
                view.SetTag(Resource.Layout.AddElevatorItem, holder);
            }
            else
            {
                // A recycled view gets its holder back from the tag under the same key it was
                // stored with.
                holder = (ViewHolder)convertView.GetTag(Resource.Layout.AddElevatorItem);
            }


            // Row numbers are 1-based: position 0 shows "1".
            holder.txt_SNo.Text = (position + 1).ToString();
            holder.txt_ALocation.Text =  item.ElevLocation;
            holder.txt_SType.Text = item.SprinkDesc;

            // Each field is written on every call, with empty text when the flag isn't 1, because
            // a recycled view still shows the previous row's values.
            if (item.IsStandBy == 1)
            {
                holder.txt_SPower.Text = "Y";
            }
            else
            {
                holder.txt_SPower.Text = "";
            }

            if (item.IsRecall == 1)
            {
                holder.txt_SRecall.Text = "Y";
            }
            else
            {
                holder.txt_SRecall.Text = "";
            }

            holder.txt_SKeyInfo.Text = item.KeyInfo;
            holder.txt_SERoom.Text = item.ElevRoomDesc;
            holder.txt_SEReg.Text = item.ElevRegNbr;
            holder.txt_Cmts.Text = item.Notes;

            return view;
        }
    }

             
}
