/*
 * Drives an Android screen for adding or editing an alarm record of the selected registration:
 * user choices go into an AddAlarmsViewModel, and controls are repainted when the view model
 * reports back. OnCreate looks up the controls and fills the header from
 * AppGlobal.SelectedRegistrationData. OnResume subscribes to view model events and control clicks,
 * and OnPause removes exactly those subscriptions, so the two must stay paired. Lookup buttons set
 * ButtonType and CodeType and ask the view model for a coded list; evtNotifyCodedList then opens a
 * filterable grid, and PickCoded writes the picked item back according to ButtonType. A date and
 * time dialog supplies the last test date, and PropertyActionChanged re-derives enabled states,
 * colors and due-date visibility from view model values after a load or a cycle change.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Widget;
using Android.Views;
using RemoteInspection.VM;
using System;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The activity attribute keeps the soft keyboard hidden on entry and pans the window instead
    /// of resizing it when a field takes focus. StateNotNeeded tells Android that this activity's
    /// saved state need not be kept.
    /// </summary>
    [Activity(Label = "AddEdit_Alarms", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = Android.Views.SoftInput.AdjustPan | Android.Views.SoftInput.StateAlwaysHidden, StateNotNeeded = true)]
    public class AlarmsView : BaseView<AddAlarmsViewModel>
    {
        /// <summary>
        /// Header labels filled once in OnCreate from the selected registration. txt_sstateregno
        /// shows the registration number with a label text and color taken from the repository
        /// field settings.
        /// </summary>
        TextView txt_vidbusinessname, txt_vidlocation, txt_sstateregno;

        /// <summary>
        /// Labels whose color signals required input. txt_albmonth and txt_alcycle turn red when
        /// inspection is required, and txt_aldttm turns red when the chosen cycle needs a last test
        /// date. txt_duedttm stays hidden unless PropertyActionChanged shows it.
        /// </summary>
        TextView txt_albmonth, txt_alcycle, txt_duedttm, txt_aldttm;
        TextView txt_vidcontact;
        /// <summary>
        /// et_alcurrendate shows the last test date as MM-dd-yy or stays empty. txt_allocesc is
        /// enabled only while the annunciator box is checked.
        /// </summary>
        EditText et_alcurrendate, et_alduedate, txt_allocesc;

        /// <summary>
        /// Buttons that open coded-list lookups or the date dialog.
        /// </summary>
        Button btn_altype, btn_alsvrctype, btn_aldate;
        Button btn_albmsearch, btn_alcyclesearch, btn_alcmpnysearch, btn_duedate;

        /// <summary>
        /// Each check box mirrors an Int16 flag on the view model, stored as 1 when checked and 0
        /// when not.
        /// </summary>
        CheckBox chk_annunciator, chk_alisreq, chk_test;

        /// <summary>
        /// Full coded list copied from the view model when the lookup dialog opens.
        /// OnCodedListItemClick indexes into it, so it must be the same list the unfiltered grid
        /// adapter was built from.
        /// </summary>
        CodedList AlarmCodedList;

        /// <summary>
        /// Label text for the registration number, read from the repository list. When it is empty,
        /// the fallback "System ID#" label is used.
        /// </summary>
        string StateRegNo = string.Empty;

        #region "Initialize variable"
        /// <summary>
        /// Holds whichever modal is current: the lookup grid, the error box or the cycle
        /// confirmation. Each new one replaces the reference, and PickCoded dismisses through it.
        /// </summary>
        Dialog dialog;
        /// <summary>
        /// Filtered subset rebuilt on each keystroke in a lookup filter box. Gv_PfDetails_ItemClick
        /// indexes into it.
        /// </summary>
        CodedList bindcodelist;
        /// <summary>
        /// Only id for which OnCreateDialog returns a dialog.
        /// </summary>
        const int DATE_DIALOG_ID = 0;
        /// <summary>
        /// Date being edited. It is reset to today when the date button is pressed and overwritten
        /// from the pickers when OK is pressed.
        /// </summary>
        DateTime date;

        /// <summary>
        /// ButtonType records which lookup is open (1 alarm type, 2 supervision, 4 baseline month,
        /// 5 cycle, 6 company) and tells PickCoded which view model fields to fill. CodeType 2
        /// shows the extra detail rows in the lookup dialog and CodeType 1 hides them.
        /// </summary>
        int ButtonType, CodeType;

        /// <summary>
        /// Progress dialog shown while an alarm is being added. evtAddAlarmStarted replaces it, and
        /// evtAddAlarmFinished or an error event dismisses it.
        /// </summary>
        ProgressDialog spinner;
        /// <summary>
        /// Adapter for the lookup grid. Only the one currently referenced is disposed when the
        /// screen pauses.
        /// </summary>
        LookupControl objLookupControl;

        /// <summary>
        /// Set by the back, submit or cancel actions. OnPause finishes the activity only when this
        /// is true, so leaving the screen for any other reason keeps the activity alive.
        /// </summary>
        bool IsBackCalled;
        /// <summary>
        /// Set once the view model reports an edited alarm as loaded, so that returning to the
        /// screen does not run the load again.
        /// </summary>
        bool IsAlarmLoaded;

        /// <summary>
        /// The click handlers of these three buttons only raise IsBackCalled.
        /// </summary>
        Button performback_btn;
        Button btn_uxmit;
        Button btn_ucancel;

        /// <summary>
        /// Field usage code for the registration number field, read in OnCreate to pick the label
        /// color.
        /// </summary>
        char lblStateRegNo; 
        #endregion
        /// <summary>
        /// Sets the layout. The FindViewById calls in OnCreate rely on this layout already being in
        /// place when they run.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.Alarm);
            }
            catch (Exception ex)
            {
                // A layout failure is passed to the view model's error channel instead of being
                // thrown.
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Drops the references to lookup data and disposes the current grid adapter. OnPause calls
        /// it so that a paused screen holds no lookup state.
        /// </summary>
        private void RemoveUIDeclaration()
        {
            try
            {
                AlarmCodedList = null;
                bindcodelist = null;

                // Only the adapter currently referenced is disposed; the reference is then
                // cleared.
                if (objLookupControl != null)
                    objLookupControl.Dispose();
                objLookupControl = null;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Tears down what OnResume set up: open dialogs, view model events, control clicks and web
        /// service events.
        /// </summary>
        protected override void OnPause()
        {
            try
            {
                base.OnPause();
                // Both fields are set to null after dismissing, so later code that checks for null
                // does not act on a dismissed dialog.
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

                //unregister all the event
                ViewModel.evtAlarmError -= ViewModel_evtAlarmError;
                ViewModel.evtNotifyCodedList -= ViewModel_evtNotifyCodedList;
                ViewModel.evtLoadAlarmFinished -= ViewModel_evtLoadAlarmFinished;
                ViewModel.evtAddAlarmStarted -= ViewModel_evtAddAlarmStarted;
                ViewModel.evtAddAlarmFinished -= ViewModel_evtAddAlarmFinished;

                // Each removal here matches an addition in OnResume. Without it, every resume
                // would add another handler, and one click would run its handler several times.
                chk_annunciator.Click -= chk_annunciator_Click;
                chk_alisreq.Click -= chk_alisreq_Click;
                chk_test.Click -= chk_test_Click;
                btn_altype.Click -= btn_altype_Click;
                btn_alsvrctype.Click -= btn_alsvrctype_Click;
                btn_albmsearch.Click -= btn_albmsearch_Click;
                btn_alcyclesearch.Click -= btn_alcyclesearch_Click;
                btn_alcmpnysearch.Click -= btn_alcmpnysearch_Click;
                btn_aldate.Click -= btn_aldate_Click;
                performback_btn.Click -= performback_btn_Click;
                btn_uxmit.Click -= btn_uxmit_Click;
                btn_ucancel.Click -= btn_ucancel_Click;

                // Runs after the dialogs are dismissed, because the adapter being disposed belongs
                // to the lookup dialog's grid.
                RemoveUIDeclaration();

                // Asks the view model to detach its web service events while the screen is not
                // visible.
                ViewModel.RemoveWSEvents();

                // The back, submit and cancel actions only set a flag; the activity is finished
                // here, when Android pauses it, not in their handlers.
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

        /// <summary>
        /// Runs after OnCreate and on every return to the screen, so subscriptions are added here
        /// and removed in OnPause. It depends on the controls that OnCreate found.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            try
            {
                // Fresh dialog and spinner objects replace the ones that OnPause dismissed and
                // cleared.
                dialog = new Dialog(this);
                spinner = new ProgressDialog(this);

                //register all the event
                ViewModel.evtAlarmError += ViewModel_evtAlarmError;
                ViewModel.evtNotifyCodedList += ViewModel_evtNotifyCodedList;
                ViewModel.evtLoadAlarmFinished += ViewModel_evtLoadAlarmFinished;
                ViewModel.evtAddAlarmStarted += ViewModel_evtAddAlarmStarted;
                ViewModel.evtAddAlarmFinished += ViewModel_evtAddAlarmFinished;

                chk_annunciator.Click += chk_annunciator_Click;
                chk_alisreq.Click += chk_alisreq_Click;
                chk_test.Click += chk_test_Click;
                btn_altype.Click += btn_altype_Click;
                btn_alsvrctype.Click += btn_alsvrctype_Click;
                btn_albmsearch.Click += btn_albmsearch_Click;
                btn_alcyclesearch.Click += btn_alcyclesearch_Click;
                btn_alcmpnysearch.Click += btn_alcmpnysearch_Click;
                btn_aldate.Click += btn_aldate_Click;

                performback_btn.Click += performback_btn_Click;
                btn_uxmit.Click += btn_uxmit_Click;
                btn_ucancel.Click += btn_ucancel_Click;

                // Existing alarm data is loaded when editing until a load has finished. Completion
                // arrives through evtLoadAlarmFinished.
                if (AppGlobal.IsEditSystem && !IsAlarmLoaded)
                {
                    ViewModel.cmdIsEditAlarm.Execute();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Sets the flag only; the activity finishes at the next OnPause.
        /// </summary>
        private void performback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        /// <summary>
        /// Like the back button, this marks the screen to be finished on pause.
        /// </summary>
        private void btn_uxmit_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        /// <summary>
        /// Like the back button, this marks the screen to be finished on pause.
        /// </summary>
        private void btn_ucancel_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }
        
        /// <summary>
        /// base.OnBackPressed runs first and by default finishes the activity. The OnPause that
        /// results comes later on the main thread, after IsBackCalled has been set and the back
        /// command has run here.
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
        /// Builds the header and the initial control state from the selected registration. Without
        /// a selection, it sends the user to log in instead.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            try
            {
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    // Orientation 1 locks the screen to landscape and 0 locks it to portrait, each
                    // still following the sensor within that orientation. Any other value leaves
                    // the requested orientation unchanged.
                    if (AppGlobal.Orientation == 1)
                    {
                        this.RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape;
                    }

                    else if (AppGlobal.Orientation == 0)
                    { this.RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait; }
                    txt_vidbusinessname = FindViewById<TextView>(Resource.Id.txt_vidbusinessname);
                    txt_vidbusinessname.SetTextColor(Color.DarkBlue);
                    txt_vidlocation = FindViewById<TextView>(Resource.Id.txt_vidlocation);
                    txt_albmonth = FindViewById<TextView>(Resource.Id.txt_albmonth);
                    txt_alcycle = FindViewById<TextView>(Resource.Id.txt_alcycle);
                    txt_duedttm = FindViewById<TextView>(Resource.Id.txt_duedttm);
                    txt_aldttm = FindViewById<TextView>(Resource.Id.txt_aldttm);

                    txt_sstateregno = FindViewById<TextView>(Resource.Id.txt_sstateregno);
                    txt_vidcontact = FindViewById<TextView>(Resource.Id.txt_vidcontact);
                    et_alcurrendate = FindViewById<EditText>(Resource.Id.et_alcurrendate);
                    txt_allocesc = FindViewById<EditText>(Resource.Id.txt_allocesc);
                    btn_altype = FindViewById<Button>(Resource.Id.btn_altype);
                    btn_alsvrctype = FindViewById<Button>(Resource.Id.btn_alsvrctype);
                    btn_aldate = FindViewById<Button>(Resource.Id.btn_aldate);
                    btn_albmsearch = FindViewById<Button>(Resource.Id.btn_albmsearch);
                    btn_alcyclesearch = FindViewById<Button>(Resource.Id.btn_alcyclesearch);
                    btn_alcmpnysearch = FindViewById<Button>(Resource.Id.btn_alcmpnysearch);
                    chk_annunciator = FindViewById<CheckBox>(Resource.Id.chk_annunciator);
                    chk_alisreq = FindViewById<CheckBox>(Resource.Id.chk_alisreq);
                    chk_test = FindViewById<CheckBox>(Resource.Id.chk_test);
                    btn_duedate = FindViewById<Button>(Resource.Id.btn_duedate);
                    et_alduedate = FindViewById<EditText>(Resource.Id.et_alduedate);

                    performback_btn = FindViewById<Button>(Resource.Id.performback_btn);
                    btn_uxmit = FindViewById<Button>(Resource.Id.btn_uxmit);
                    btn_ucancel = FindViewById<Button>(Resource.Id.btn_ucancel);
                    // The repository value for this field supplies the label shown in front of the
                    // registration number.
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                    // An empty label falls back to the "System ID#" prefix. For example, with
                    // RegNo 15 and no label the underlined text reads "System ID#  15"; with the
                    // label "ABC" it reads "ABC 15".
                    if (string.IsNullOrEmpty(StateRegNo))
                    {
                        txt_sstateregno.SetText(Android.Text.Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
                    else
                    {
                        txt_sstateregno.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
                    
                    // The field usage code chooses the label color: M gives red, Y black and N
                    // silver, and any other code dark blue.
                    lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                    if (lblStateRegNo == 'M') // Mandatory
                    {
                        txt_sstateregno.SetTextColor(Color.Red);
                    }
                    else if (lblStateRegNo == 'Y') // Standard
                    {
                        txt_sstateregno.SetTextColor(Color.Black);
                    }
                    else if (lblStateRegNo == 'N') // Not Used
                    {
                        txt_sstateregno.SetTextColor(Color.Silver);
                    }
                    else // System ID (default)
                    {
                        txt_sstateregno.SetTextColor(Color.DarkBlue);
                    }
                    txt_vidbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                    // Joined as Location, City, State with comma-and-space separators, so empty
                    // parts leave bare commas.
                    txt_vidlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;

                    // A null total balance shows as empty text. The contact field shows the
                    // balance in red.
                    txt_vidcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                    txt_vidcontact.SetTextColor(Color.Red);
                    // Initial date, used if OnCreateDialog builds a date dialog before any date
                    // has been chosen.
                    date = DateTime.Today;
                    et_alcurrendate.Text = "";
                    // The due date controls start hidden. PropertyActionChanged shows them only
                    // for edited alarms that require inspection.
                    et_alduedate.Visibility = ViewStates.Invisible;
                    btn_duedate.Visibility = ViewStates.Invisible;
                    txt_duedttm.Visibility = ViewStates.Invisible;
                    // The date button starts enabled. PropertyActionChanged later enables it only
                    // when the chosen cycle needs a last test date.
                    btn_aldate.Enabled = true;
                }
                else
                {
                    // With no selected registration, none of the controls are looked up in this
                    // method.
                    LoginView.DoLogin();
                }
            }
            catch (Exception error)
            {
                ViewModel.NotifyErrorToUI(error.Message);
            }
        }



        /// <summary>
        /// Is annunciator Checkbox changed.
        /// </summary>
        /// <param name="obj">Checkbox</param>
        /// <param name="args">Event Args</param>
        private void chk_annunciator_Click(object obj, EventArgs args)
        {
            try
            {
                // Stored as Int16 1 or 0, the values that Int16.Parse gives for these literal
                // strings.
                ViewModel.IsAnnunciator = chk_annunciator.Checked ? Int16.Parse("1") : Int16.Parse("0");
                txt_allocesc.Enabled = chk_annunciator.Checked ? true : false;
                // Unchecking clears the stored location in the view model. The text field itself
                // is only disabled, not cleared.
                if (chk_annunciator.Checked == false)
                {
                    ViewModel.Location = "";
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Is inspection required Checkbox changed.
        /// </summary>
        /// <param name="obj">Checkbox</param>
        /// <param name="args">Event Args</param>
        private void chk_alisreq_Click(object obj, EventArgs args)
        {
            try
            {
                // Uses the same 1/0 encoding. The baseline month and cycle labels turn red
                // (#C90202) when inspection is required and black otherwise, matching what
                // PropertyActionChanged applies after a load.
                ViewModel.IsInspectionReq = chk_alisreq.Checked ? Int16.Parse("1") : Int16.Parse("0");
                txt_albmonth.SetTextColor(ViewModel.IsInspectionReq == 1 ? Color.ParseColor("#C90202") : Color.Black);
                txt_alcycle.SetTextColor(ViewModel.IsInspectionReq == 1 ? Color.ParseColor("#C90202") : Color.Black);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Is test record Checkbox changed.
        /// </summary>
        /// <param name="obj">Checkbox</param>
        /// <param name="args">Event Args</param>
        void chk_test_Click(object obj, EventArgs args)
        {
            try
            {
                // Writes 1 or 0. PropertyActionChanged reads the value back and sets the box when
                // the alarm is loaded or the cycle changes.
                if (chk_test.Checked)
                {
                    ViewModel.IsTestRecords = 1;
                }
                else
                {
                    ViewModel.IsTestRecords = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Alarm type button click.
        /// </summary>
        /// <param name="obj">Button</param>
        /// <param name="args">Event Args</param>
        private void btn_altype_Click(object obj, EventArgs args)
        {
            try
            {
                // The coded value names the list the view model fetches. cmdGetCodedList answers
                // through evtNotifyCodedList, which opens the lookup dialog.
                ViewModel.CodedValue = "4506";
                ViewModel.cmdGetCodedList.Execute();
                // ButtonType 1 sends the pick to the alarm type fields. CodeType 2 makes the
                // lookup dialog show its detail rows.
                ButtonType = 1;
                CodeType = 2;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// System supervision button click.
        /// </summary>
        /// <param name="obj">Button</param>
        /// <param name="args">Event Args</param>
        private void btn_alsvrctype_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.CodedValue = "2519";
                ViewModel.cmdGetCodedList.Execute();
                // ButtonType 2 sends the pick to the supervision type fields. CodeType 1 hides the
                // detail rows.
                ButtonType = 2;
                CodeType = 1;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }


        /// <summary>
        /// Baseline Month button click.
        /// </summary>
        /// <param name="obj">Button</param>
        /// <param name="args">Event Args</param>
        private void btn_albmsearch_Click(object obj, EventArgs args)
        {
            try
            {
                // ButtonType 4 sends the pick to the baseline month fields. Both types are set
                // here before the list is requested.
                ButtonType = 4;
                CodeType = 1;
                ViewModel.CodedValue = "2510";
                ViewModel.cmdGetCodedList.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Monitoring Cycle button click.
        /// </summary>
        /// <param name="obj">Button</param>
        /// <param name="args">Event Args</param>
        private void btn_alcyclesearch_Click(object obj, EventArgs args)
        {
            try
            {
                // ButtonType 5 sends the pick to the inspection cycle, which may need confirmation
                // when an existing system's cycle changes.
                ViewModel.CodedValue = "OTHER_INSCYCLE";
                ButtonType = 5;
                CodeType = 1;
                ViewModel.cmdGetCodedList.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Alarm company name button click.
        /// </summary>
        /// <param name="obj">Button</param>
        /// <param name="args">Event Args</param>
        private void btn_alcmpnysearch_Click(object obj, EventArgs args)
        {
            try
            {
                // ButtonType 6 sends the pick to the company fields and also sets CompanyID from
                // the item's Custom1 value.
                ViewModel.CodedValue = "SERVICECOMPANY";
                ButtonType = 6;
                CodeType = 1;
                ViewModel.cmdGetCodedList.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }


        /// <summary>
        /// Date button click.
        /// </summary>
        /// <param name="obj">Button</param>
        /// <param name="args">Event Args</param>
        private void btn_aldate_Click(object obj, EventArgs args)
        {
            try
            {
                // Resets the working date to today. The dialog itself starts its pickers from the
                // current time, not from this field.
                date = DateTime.Today;
                ShowDateTimeDialog();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        #region Show Date Time Dialog
        /// <summary>
        /// Shows dialog for date of last test and time.
        /// </summary>
        Dialog datetimedialog;
        Button button4;
        Button btn_Dateok;
        Button btn_Datecancel;
        DatePicker datePicker1;
        TimePicker timePicker1;
        /// <summary>
        /// Builds a new date and time picker dialog each time it is called, starting at the current
        /// date and time. OK stores the choice through UpdateDateDisplay, and Cancel discards it.
        /// </summary>
        private void ShowDateTimeDialog()
        {
            try
            {
                // Any previous instance is dismissed so that only one picker is on screen.
                if (datetimedialog != null)
                {
                    datetimedialog.Dismiss();
                }

                datetimedialog = new Dialog(this);
                // Window features must be requested before content is set, so this call has to
                // come before SetContentView.
                datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                datetimedialog.Window.SetGravity(GravityFlags.Center);
                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.SetContentView(Resource.Layout.MyDatePicker);
                // Width in pixels is 550 on device size 7 in portrait and 575 on device size 6;
                // otherwise the dialog wraps its content.
                if (AppGlobal.DeviceSize == 7 && AppGlobal.Orientation == 0)
                {
                    datetimedialog.Window.SetLayout(550, ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    if (AppGlobal.DeviceSize == 6)
                    {
                        datetimedialog.Window.SetLayout(575, ViewGroup.LayoutParams.WrapContent);
                    }
                    else
                    {
                        datetimedialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    }
                }
                button4 = (Button)datetimedialog.FindViewById(Resource.Id.btn_cancel);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.datePicker);
                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.timePicker);
                // Android date pickers count months from 0, so the current month is reduced by one
                // here and increased again on OK. For example, month 3 is passed to the picker as
                // 2.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                // The 24-hour view means the hour read on OK is already in the range 0 to 23.
                timePicker1.SetIs24HourView(new Java.Lang.Boolean(true));
                timePicker1.CurrentHour = new Java.Lang.Integer(DateTime.Now.Hour);
                timePicker1.CurrentMinute = new Java.Lang.Integer(DateTime.Now.Minute);

                //save the button
                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.btn_dateok);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.btn_datecancel);
                // These handlers attach to the buttons of the newly built dialog, so they do not
                // pile up across openings.
                btn_Dateok.Click += delegate
               {
                   try
                   {
                       // Seconds are fixed at 0. For example, picker month 2, day 9 at 14:05
                       // becomes month 3, day 9 at 14:05:00 of the picked year.
                       date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, timePicker1.CurrentHour.IntValue(), timePicker1.CurrentMinute.IntValue(), 0);
                       // The future-date check happens in UpdateDateDisplay, after the value has
                       // been stored in date.
                       UpdateDateDisplay();
                       datetimedialog.Dismiss();
                   }
                   catch (Exception ex)
                   {
                       ViewModel.NotifyErrorToUI(ex.Message);
                   }
               };

                btn_Datecancel.Click += delegate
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
            catch (Exception error)
            {
                ViewModel.NotifyErrorToUI(error.Message);
            } 
        #endregion
        }

        /// <summary>
        /// Show spinner if alarm start adding (if not online then also).
        /// </summary>
        private void ViewModel_evtAddAlarmStarted()
        {
            // Replaces any existing spinner, including the unshown one made in OnResume, with a
            // visible progress dialog. Its message is the view model's ErrorMsg text.
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }

                spinner = ProgressDialog.Show(this, " Alarms ", ViewModel.ErrorMsg);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Dismiss spinner when alarm is addded (if not online then also).
        /// </summary>
        private void ViewModel_evtAddAlarmFinished()
        {
            try
            {
                // Only dismisses the spinner; the field keeps the dismissed dialog until the next
                // start event replaces it.
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Shows coded list on notify event.
        /// </summary>
        private void ViewModel_evtNotifyCodedList()
        {
            try
            {
                // Opens the lookup dialog for the list the view model has just fetched.
                CodedList();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Show details of alarm load on notify event.
        /// </summary>
        private void ViewModel_evtLoadAlarmFinished()
        {
            try
            {
                // Marks the load as done so OnResume does not request it again, then repaints the
                // controls from the loaded values.
                IsAlarmLoaded = true;
                PropertyActionChanged();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Shows error msg from VM.
        /// </summary>
        private void ViewModel_evtAlarmError()
        {
            try
            {
                // Closes the spinner and any current dialog, then shows ErrorMsg in a modal box
                // that cannot be closed by touching outside it.
                if (spinner != null) spinner.Dismiss();
                if (dialog != null)
                {
                    dialog.Dismiss();

                }

                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.AlertDialog);
                dialog.SetCanceledOnTouchOutside(false);
                TextView errormsg = (TextView)dialog.FindViewById(Resource.Id.lblerrmsg);
                errormsg.Text = ViewModel.ErrorMsg;
                LinearLayout alarm_c = (LinearLayout)dialog.FindViewById(Resource.Id.alarm_c);
                LinearLayout confirm_c = (LinearLayout)dialog.FindViewById(Resource.Id.confirm_c);
                // The same layout serves the cycle confirmation in AlertDialog. Here only the
                // single OK section is made visible.
                alarm_c.Visibility = ViewStates.Gone;
                confirm_c.Visibility = ViewStates.Visible;
                Button ok_btn = (Button)dialog.FindViewById(Resource.Id.ok_btn);

                ok_btn.Click += delegate
                {
                    // Dismisses through the field, which still refers to this box unless another
                    // dialog has replaced it since.
                    dialog.Dismiss();
                };

                dialog.Show();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refreshes the alarm controls from the current view model values.
        /// </summary>
        private void PropertyActionChanged()
        {
            try
            {
                // ret is true when the cycle code appears in AppGlobal.CycleReqLstInsDt. It drives
                // the date label color and whether the date button is enabled.
                bool ret = (AppGlobal.CycleReqLstInsDt.Contains(ViewModel.InsCycleCode)) ? true : false;

                txt_aldttm.SetTextColor(ret ? Color.ParseColor("#C90202") : Color.Black);
                // DateTime.MinValue stands for no date and shows as empty text; any other value
                // shows as two-digit month, day and year joined by hyphens.
                et_alcurrendate.Text = (ViewModel.LastTestDate != DateTime.MinValue) ? ViewModel.LastTestDate.ToString("MM-dd-yy") : "";

                chk_alisreq.Checked = ViewModel.IsInspectionReq == 1;
                chk_annunciator.Checked = ViewModel.IsAnnunciator == 1;
                txt_allocesc.Enabled = chk_annunciator.Checked ? true : false;

                // The date button is enabled only for cycles that require a last test date.
                btn_aldate.Enabled = ret;

                // The due date controls are hidden first and shown again below only when the edit
                // conditions hold, so a change that no longer qualifies hides them.
                et_alduedate.Visibility = ViewStates.Invisible;
                btn_duedate.Visibility = ViewStates.Invisible;
                txt_duedttm.Visibility = ViewStates.Invisible;
                txt_albmonth.SetTextColor(ViewModel.IsInspectionReq == 1 ? Color.ParseColor("#C90202") : Color.Black);
                txt_alcycle.SetTextColor(ViewModel.IsInspectionReq == 1 ? Color.ParseColor("#C90202") : Color.Black);
                // For an edited system whose IsDeviceDB is neither 1 nor -32768, the inspection
                // settings are locked: the required box and the baseline and cycle searches are
                // disabled, and the due date appears when inspection is required. Otherwise all
                // three stay editable.
                if (AppGlobal.IsEditSystem && ViewModel.IsDeviceDB != 1 && ViewModel.IsDeviceDB != -32768)
                {
                    if (ViewModel.IsInspectionReq == 1)
                    {
                        et_alduedate.Visibility = ViewStates.Visible;
                        btn_duedate.Visibility = ViewStates.Visible;
                        txt_duedttm.Visibility = ViewStates.Visible;
                        et_alduedate.Text = ViewModel.NextDueDate;

                    }
                    chk_alisreq.Enabled = false;
                    btn_albmsearch.Enabled = false;
                    btn_alcyclesearch.Enabled = false;
                }
                else
                {
                    chk_alisreq.Enabled = true;
                    btn_albmsearch.Enabled = true;
                    btn_alcyclesearch.Enabled = true;
                }
                // The test box follows the stored flag, so any value other than 1 leaves it
                // unchecked.
                if (ViewModel.IsTestRecords == 1)
                {
                    chk_test.Checked = true;
                }
                else
                {
                    chk_test.Checked = false;
                }
            }
            catch (Exception error)
            {
                ViewModel.NotifyErrorToUI(error.Message);
            }
        }

        /// <summary>
        /// Opens a dialog with a grid over ViewModel.AlarmCodedList and two filter boxes, one
        /// matching code values and one matching descriptions. Grid clicks go to PickCoded with the
        /// list the grid currently shows.
        /// </summary>
        public void CodedList()
        {
            try
            {
                AlarmCodedList = ViewModel.AlarmCodedList;

                // The new dialog replaces the dialog reference, so the dismiss in PickCoded closes
                // this one.
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.Contacttypelookup);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.custom_dialog);
                dialog.SetTitle("Coded Details");

                // Device sizes above 10 get a fixed width of 1000 pixels; all others wrap their
                // content.
                if (AppGlobal.DeviceSize > 10)
                { dialog.Window.SetLayout(1000, ViewGroup.LayoutParams.WrapContent); }
                else
                { dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent); }
                // Declared before the filter handlers so that they can capture it. It is assigned
                // further down, before the dialog is shown and before any text can change.
                GridView Gv_PfDetails = null;
                EditText custtxt_codevalue = dialog.FindViewById<EditText>(Resource.Id.et_codevalue);
                custtxt_codevalue.TextChanged += delegate (object c, TextChangedEventArgs e)
                {
                    try
                    {
                        // Both click handlers are removed first, so at most one is attached after
                        // this handler runs, and none when nothing matches.
                        Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                        Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                        // A new list is built on each keystroke, so grid positions always match
                        // the adapter built from it.
                        bindcodelist = new CodedList();
                        if (!string.IsNullOrEmpty(custtxt_codevalue.Text))
                        {
                            if (AlarmCodedList != null && AlarmCodedList.Count > 0)
                            {
                                Coded codedobj = null;
                                for (int i = 0; i < AlarmCodedList.Count; i++)
                                {

                                    codedobj = new Coded();
                                    if (!string.IsNullOrEmpty(AlarmCodedList[i].CodeValue))
                                    {
                                        // Code matching is a case-sensitive substring test. For
                                        // example, the filter "A1" matches "XA12" but not "xa12".
                                        if (AlarmCodedList[i].CodeValue.Contains(custtxt_codevalue.Text))
                                        {

                                            codedobj.CodeValue = AlarmCodedList[i].CodeValue;
                                            codedobj.Description = AlarmCodedList[i].Description;
                                            // The code id is stored in Custom1 as text, where
                                            // PickCoded reads it for CompanyID.
                                            codedobj.Custom1 = AlarmCodedList[i].CodeID.ToString();
                                            bindcodelist.Add(codedobj);
                                        }
                                    }

                                }
                                if (bindcodelist != null && bindcodelist.Count > 0)
                                {

                                    objLookupControl = new LookupControl(this, bindcodelist, 2);
                                    Gv_PfDetails.Adapter = objLookupControl;
                                    // Removing the handler before adding it prevents duplicate
                                    // calls when the filter is typed repeatedly. Both handlers
                                    // are detached at the start of each text change.
                                    Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                                    Gv_PfDetails.ItemClick += Gv_PfDetails_ItemClick;
                                }
                                else
                                {
                                    // When nothing matches, the grid is left empty with no click
                                    // handler attached.
                                    Gv_PfDetails.Adapter = null;
                                }
                            }

                        }
                        else
                        {
                            // Clearing the filter shows the whole list again and switches to the
                            // handler that indexes AlarmCodedList.
                            if (AlarmCodedList != null && AlarmCodedList.Count > 0)
                            {
                                objLookupControl = new LookupControl(this, AlarmCodedList, 2);
                                Gv_PfDetails.Adapter = objLookupControl;
                                Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                                Gv_PfDetails.ItemClick += OnCodedListItemClick;
                            }
                            else
                            {
                                Gv_PfDetails.Adapter = null;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };
                EditText custtxt_codedesc = dialog.FindViewById<EditText>(Resource.Id.et_codedesc);
                custtxt_codedesc.TextChanged += delegate (object c, TextChangedEventArgs e)
                {
                    try
                    {
                        // Same handler swap as the code filter, so clicks always index the list
                        // behind the current adapter.
                        Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                        Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                        bindcodelist = new CodedList();
                        if (!string.IsNullOrEmpty(custtxt_codedesc.Text))
                        {
                            if (AlarmCodedList != null && AlarmCodedList.Count > 0)
                            {
                                Coded codedobj = null;
                                for (int i = 0; i < AlarmCodedList.Count; i++)
                                {

                                    codedobj = new Coded();
                                    if (!string.IsNullOrEmpty(AlarmCodedList[i].Description))
                                    {
                                        // Description matching ignores case by upper-casing both
                                        // sides. For example, "fire" matches "FIRE PANEL".
                                        if (AlarmCodedList[i].Description.ToUpper().Contains(custtxt_codedesc.Text.ToUpper()))
                                        {

                                            codedobj.CodeValue = AlarmCodedList[i].CodeValue;
                                            codedobj.Description = AlarmCodedList[i].Description;
                                            codedobj.Custom1 = AlarmCodedList[i].CodeID.ToString();
                                            bindcodelist.Add(codedobj);
                                        }
                                    }

                                }
                                if (bindcodelist != null && bindcodelist.Count > 0)
                                {

                                    objLookupControl = new LookupControl(this, bindcodelist, 2);
                                    Gv_PfDetails.Adapter = objLookupControl;
                                    Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                                    Gv_PfDetails.ItemClick += Gv_PfDetails_ItemClick;
                                }
                                else
                                {
                                    Gv_PfDetails.Adapter = null;
                                }
                            }

                        }
                        else
                        {
                            if (AlarmCodedList != null && AlarmCodedList.Count > 0)
                            {
                                objLookupControl = new LookupControl(this, AlarmCodedList, 2);
                                Gv_PfDetails.Adapter = objLookupControl;
                                Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                                Gv_PfDetails.ItemClick += OnCodedListItemClick;
                            }
                            else
                            {
                                Gv_PfDetails.Adapter = null;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };
                // CodeType 2 shows the detail rows and CodeType 1 hides them; any other value
                // leaves the layout's defaults.
                if (CodeType == 2)
                {
                    dialog.FindViewById<LinearLayout>(Resource.Id.controlbinding).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.hiderow).Visibility = ViewStates.Visible;
                    dialog.FindViewById<TextView>(Resource.Id.cusdetails).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.detailstxt).Visibility = ViewStates.Visible;
                }
                if (CodeType == 1)
                {
                    dialog.FindViewById<LinearLayout>(Resource.Id.controlbinding).Visibility = ViewStates.Gone;
                    dialog.FindViewById<LinearLayout>(Resource.Id.hiderow).Visibility = ViewStates.Gone;
                    dialog.FindViewById<TextView>(Resource.Id.cusdetails).Visibility = ViewStates.Gone;
                    dialog.FindViewById<LinearLayout>(Resource.Id.detailstxt).Visibility = ViewStates.Gone;
                }
                dialog.Window.SetSoftInputMode(SoftInput.AdjustPan);
                // Assigned here, after the handlers that use it were attached. Those handlers run
                // only when the user types, which happens after the dialog is shown.
                Gv_PfDetails = (GridView)dialog.FindViewById(Resource.Id.custgv_codedcontent);
                // The grid first shows the full list, so clicks index AlarmCodedList until a
                // filter is typed. An empty or missing list leaves the grid with no adapter.
                if (AlarmCodedList != null && AlarmCodedList.Count > 0)
                {

                    objLookupControl = new LookupControl(this, AlarmCodedList, 2);
                    Gv_PfDetails.Adapter = objLookupControl;
                    Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                    Gv_PfDetails.ItemClick += OnCodedListItemClick;
                }
                dialog.Show();
            }
            catch (Exception error)
            {
                ViewModel.NotifyErrorToUI(error.Message);
            }
        }

        #region "Date of Last Test"

        /// <summary>
        /// Updates the date display.
        /// </summary>
        private void UpdateDateDisplay()
        {
            try
            {
                // Compares calendar dates, so any time on today's date is accepted. Only dates
                // after today are rejected. A rejected date clears both the
                // field and the view model value (DateTime.MinValue).
                if ((Convert.ToDateTime(date)).Date <= DateTime.Today)
                {
                    // The date is stored as picked, including the time of day; the text shows only
                    // the date.
                    et_alcurrendate.Text = date.ToString("MM-dd-yy");
                    ViewModel.LastTestDate = date;
                }
                else
                {
                    et_alcurrendate.Text = "";
                    ViewModel.LastTestDate = DateTime.MinValue;
                    ViewModel.NotifyErrorToUI("Date should not be in future");
                }

            }
            catch (Exception error)
            {
                ViewModel.NotifyErrorToUI(error.Message);
            }
        }

        /// <summary>
        /// Handles the date set.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            try
            {
                // Receives a date from the dialog that OnCreateDialog builds and applies the same
                // future-date check.
                date = e.Date;
                UpdateDateDisplay();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Answers DATE_DIALOG_ID with a date-only picker seeded from date, with the month reduced
        /// by one because Android months start at 0. Any other id returns null.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {

            if (id == DATE_DIALOG_ID)
            {

                return (new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day));
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Attached while the grid shows the unfiltered list, so the position indexes
        /// AlarmCodedList directly.
        /// </summary>
        protected void OnCodedListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            PickCoded(AlarmCodedList, e.Position);
        }

        protected void Gv_PfDetails_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Positions index bindcodelist, the filtered list the grid shows.
            PickCoded(bindcodelist, e.Position);
        }

        /// <summary>
        /// Writes the chosen item into the view model fields selected by ButtonType, then closes
        /// the lookup dialog. A position outside the list raises an exception, which is reported as
        /// an error.
        /// </summary>
        void PickCoded(CodedList list, int position)
        {
            try
            {
                Coded codedlist = list[position];

                if (ButtonType == 1)
                {
                    ViewModel.AlarmTypeCode = codedlist.CodeValue;
                    ViewModel.AlarmTypeDesc = codedlist.Description;
                }
                else if (ButtonType == 2)
                {
                    ViewModel.SupervisionTypeCode = codedlist.CodeValue;
                    ViewModel.SupervisionTypeDesc = codedlist.Description;
                }
                else if (ButtonType == 4)
                {
                    ViewModel.InsBaseMonthCode = codedlist.CodeValue;
                    ViewModel.InsBaseMonthDesc = codedlist.Description;
                }
                else if (ButtonType == 5)
                {
                    // Ask for confirmation before changing the cycle of an existing system
                    if (AppGlobal.IsEditSystem && !string.IsNullOrEmpty(ViewModel.InsCycleCode) && ViewModel.InsCycleCode != codedlist.CodeValue)
                    {
                        // The confirmation dialog dismisses and replaces the lookup dialog itself,
                        // and returning here skips the dismiss below. The cycle changes only if
                        // the user confirms.
                        AlertDialog(codedlist.CodeValue, codedlist.Description);
                        return;
                    }

                    // With no earlier cycle, or with the same code, the cycle is set at once and
                    // the controls are refreshed, because the cycle decides whether a last test
                    // date is required.
                    ViewModel.InsCycleCode = codedlist.CodeValue;
                    ViewModel.InsCycleDesc = codedlist.Description;
                    PropertyActionChanged();
                }

                else if (ButtonType == 6)
                {
                    ViewModel.AlarmCompanyCode = codedlist.CodeValue;
                    ViewModel.AlarmCompanyDesc = codedlist.Description;
                    // An empty Custom1 stores Int64.MinValue; for example, "42" stores 42.
                    ViewModel.CompanyID = !string.IsNullOrEmpty(codedlist.Custom1) ? Convert.ToInt64(codedlist.Custom1) : Int64.MinValue;
                }

                // Closes whichever dialog the field refers to, normally the lookup dialog.
                dialog.Dismiss();
            }
            catch (Exception error)
            {
                ViewModel.NotifyErrorToUI(error.Message);
            }
        }
        #region Alertdialog for the scheduled inspection date
        /// <summary>
        /// Asks before replacing the cycle of an existing system. Yes stores the captured code and
        /// description and refreshes the controls; No only closes the box.
        /// </summary>
        public void AlertDialog(string Value, string Desc)
        {
            try
            {
                if (spinner != null) spinner.Dismiss();

                // Dismissing the current dialog here also closes the lookup dialog the pick came
                // from.
                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.AlertDialog);
                dialog.SetCanceledOnTouchOutside(false);
                TextView errormsg = (TextView)dialog.FindViewById(Resource.Id.lblerrmsg);
                Button NoBtn = (Button)dialog.FindViewById(Resource.Id.NoBtn);
                Button YesBtn = (Button)dialog.FindViewById(Resource.Id.YesBtn);
                errormsg.Text = "Changing the Cycle will change all the inspections that are scheduled. Do you want to continue?";
                YesBtn.Click += delegate
                {
                    //to close the dialog
                    if (dialog != null)
                    {
                        dialog.Dismiss();
                    }
                    // Value and Desc were captured when the item was picked, so they stay valid
                    // even though the grid is already gone when Yes is pressed.
                    ViewModel.InsCycleCode = Value;
                    ViewModel.InsCycleDesc = Desc;
                    PropertyActionChanged();
                };
                NoBtn.Click += delegate
                {
                    dialog.Dismiss();
                };
                dialog.Show();

            }
            catch (Exception error)
            {
                ViewModel.NotifyErrorToUI(error.Message);
            }
        } 
        #endregion
    }
}
