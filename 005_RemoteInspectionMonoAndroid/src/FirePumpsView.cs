/*
 * Shows and edits one fire pump record for the registration held in
 * AppGlobal.SelectedRegistrationData. OnCreate finds the views and fills the header, or sends the
 * user to login when no registration is selected. OnResume attaches the view-model events and
 * click handlers and, in edit mode, starts a load; OnPause detaches the same set. Each lookup
 * button puts a key in ViewModel.CodedValue, runs cmdGetCodedList and records ButtonType and
 * CodeType. When evtNotifyCodedList fires, CodedList() opens a filterable grid, and PickCoded
 * writes the chosen code and description to the view-model pair that ButtonType selects. The last
 * test date comes from a custom date-and-time dialog, and UpdateDateDisplay rejects future dates.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using RemoteInspection.VM;
using System;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The soft keyboard starts hidden, and the window pans instead of resizing when the keyboard
    /// opens.
    /// </summary>
    [Activity(Label = "AddEdit_FirePumps", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan, Theme = "@style/Remote.AppTheme")]
    public class FirePumpsView : BaseView<AddFirePumpsViewModel>
    {
        /// <summary>
        /// OnCreate fills the header fields once. tv_bm and txt_cycle turn #C90202 when inspection
        /// is required, txt_aldttm turns #C90202 when the cycle is in CycleReqLstInsDt, and
        /// txt_duedttm is made visible only in the edit branch of PropertyActionChanged.
        /// </summary>
        TextView txt_rdbusinessname, txt_rdlocation, txt_rdstatereg, tv_bm, txt_cycle, txt_duedttm, txt_aldttm, txt_rdcontact;
        /// <summary>
        /// et_date shows the last test date as MM-dd-yy, or stays empty while the model value is
        /// DateTime.MinValue; et_alduedate receives ViewModel.NextDueDate only in the edit branch
        /// of PropertyActionChanged.
        /// </summary>
        EditText et_date, et_alduedate;
        /// <summary>
        /// btn_duedate gets no click handler; PropertyActionChanged only makes it visible. The
        /// other buttons are wired in OnResume and unwired in OnPause.
        /// </summary>
        Button btn_SHPressure, btn_SRCapacity, btn_aldate, btn_albmsearch, btn_alcyclesearch, btn_STCompany,btn_SLTDate, btn_duedate;
        /// <summary>
        /// NotesCodedList holds the full list delivered by the view model, and bindcodelist holds
        /// the subset built by the search boxes. The coded-list, error and cycle-confirmation
        /// dialogs all share the dialog field, so opening one replaces the reference to the
        /// previous one.
        /// </summary>
        CodedList NotesCodedList; Dialog dialog; CodedList bindcodelist;
        /// <summary>
        /// ButtonType chooses which view-model pair PickCoded writes (1 head pressure to 6 test
        /// company), and CodeType 2 makes CodedList reveal extra layouts. date holds a picked date
        /// and time until UpdateDateDisplay accepts or rejects it.
        /// </summary>
        const int DATE_DIALOG_ID = 0; int ButtonType = 0; int CodeType = 0; DateTime date; CheckBox chk_isrequired, chk_test;
        /// <summary>
        /// Inflates the addfirepumps layout. Every FindViewById in OnCreate looks up ids in this
        /// layout, so it must be set before those lookups run.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.addfirepumps);               
            }
            catch (Exception exe)
            {
                // Failures are reported as a message through the view model rather than rethrown.
                ViewModel.NotifyErrorToUI(exe.Message);
            }
        }

        /// <summary>
        /// Drops the lists and the lookup adapter and resets both selectors. With ButtonType back
        /// at 0, a later pick matches no branch in PickCoded until a lookup button sets it again.
        /// </summary>
        private void RemoveUIDeclaration()
        {
            try
            {
                NotesCodedList = null;
                bindcodelist = null;
                ButtonType = 0; CodeType = 0;
                objLookupControl = null;
                
            }
            catch (Exception exe)
            {
                ViewModel.NotifyErrorToUI(exe.Message);
            }
        }

        ProgressDialog spinner;
        LookupControl objLookupControl;
        bool IsBackCalled;
        bool IsFirepumpLoaded;
        private String StateRegNo = string.Empty;
        Button performback_btn, btn_uxmit, btn_ucancel;
        char lblStateRegNo;

        /// <summary>
        /// Tears down everything OnResume set up. It dismisses the open windows, removes the five
        /// view-model handlers and twelve click handlers, and clears lookup state.
        /// </summary>
        protected override void OnPause()
        {
            try
            {
                base.OnPause();
                // The spinner and dialog are dismissed and nulled so their windows do not outlive
                // the paused activity; OnResume creates new ones.
                if (spinner != null) { spinner.Dismiss(); spinner = null; }
                if (dialog != null) { dialog.Dismiss(); dialog = null; }
                
                // Each -= mirrors a += in OnResume. Without them, every pause and resume cycle
                // would add another copy of each handler, and each event would then run once per
                // copy.
                ViewModel.evtFirepumpError -= ViewModel_evtFirepumpError;
                ViewModel.evtNotifyCodedList -= ViewModel_evtNotifyCodedList;
                ViewModel.evtLoadFirepumpFinished -= ViewModel_evtLoadFirepumpFinished;
                ViewModel.evtAddFirepumpStarted -= ViewModel_evtAddFirepumpStarted;
                ViewModel.evtAddFirepumpFinished -= ViewModel_evtAddFirepumpFinished;

                chk_isrequired.Click -= chk_isrequired_Click;
                btn_SHPressure.Click -= btn_SHPressure_Click;
                btn_SRCapacity.Click -= btn_SRCapacity_Click;
                chk_test.Click -= chk_test_Click;
                btn_aldate.Click -= btn_aldate_Click;
                btn_albmsearch.Click -= btn_albmsearch_Click;
                btn_alcyclesearch.Click -= btn_alcyclesearch_Click;
                btn_STCompany.Click -= btn_STCompany_Click;
                btn_SLTDate.Click -= btn_SLTDate_Click;
                performback_btn.Click -= performback_btn_Click;
                btn_uxmit.Click -= btn_uxmit_Click;
                btn_ucancel.Click -= btn_ucancel_Click;

                RemoveUIDeclaration();
                // The view model is told to drop its web-service events only after this view has
                // stopped listening.
                ViewModel.RemoveWSEvents();
                // IsBackCalled is set by OnBackPressed and by the back, submit and cancel buttons.
                // When it is set, the activity finishes on its next pause instead of staying on
                // the back stack.
                if (IsBackCalled)
                    Finish();
            }
            catch (Exception exe)
            {
                ViewModel.NotifyErrorToUI(exe.Message);
            }
        }

        protected override void OnResume()
        {
            // base.OnResume runs outside the try, so an exception from it does not reach
            // NotifyErrorToUI.
            base.OnResume();
            try
            {
                // New dialog and spinner objects replace the ones OnPause nulled, so handlers that
                // check them for null find live instances.
                dialog = new Dialog(this);
                spinner = new ProgressDialog(this);
                // Subscriptions are made here and not in OnCreate, so that they pair one to one
                // with the removals in OnPause.
                ViewModel.evtFirepumpError += ViewModel_evtFirepumpError;
                ViewModel.evtNotifyCodedList += ViewModel_evtNotifyCodedList;
                ViewModel.evtLoadFirepumpFinished += ViewModel_evtLoadFirepumpFinished;
                ViewModel.evtAddFirepumpStarted += ViewModel_evtAddFirepumpStarted;
                ViewModel.evtAddFirepumpFinished += ViewModel_evtAddFirepumpFinished;

                chk_isrequired.Click += chk_isrequired_Click;
                btn_SHPressure.Click += btn_SHPressure_Click;
                btn_SRCapacity.Click += btn_SRCapacity_Click;
                btn_aldate.Click += btn_aldate_Click;
                btn_albmsearch.Click += btn_albmsearch_Click;
                chk_test.Click += chk_test_Click;
                btn_alcyclesearch.Click += btn_alcyclesearch_Click;
                btn_STCompany.Click += btn_STCompany_Click;
                btn_SLTDate.Click += btn_SLTDate_Click;
                performback_btn.Click += performback_btn_Click;
                btn_uxmit.Click += btn_uxmit_Click;
                btn_ucancel.Click += btn_ucancel_Click;
                
                // In edit mode, the record is loaded until a load has finished. When loading ends,
                // evtLoadFirepumpFinished refreshes the controls.
                if (AppGlobal.IsEditSystem && !IsFirepumpLoaded)
                    ViewModel.cmdIsEditFirepump.Execute();
            }
            catch (Exception exe)
            {
                ViewModel.NotifyErrorToUI(exe.Message);
            }
        }
              

        /// <summary>
        /// These three handlers only set the flag; OnPause reads it and finishes the activity.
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

        public override void OnBackPressed()
        {
            // The base back handling runs first; the flag and cmdBack follow it.
            base.OnBackPressed();            
            try
             {
                IsBackCalled = true;
                ViewModel.cmdBack.Execute();
            }
             catch (Exception exe)
             {
                 ViewModel.NotifyErrorToUI(exe.Message);
             }
        }

        /// <summary>
        /// Chooses the orientation, binds the views and writes the registration header.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                // The header needs the selected registration. Without one, the user goes to login
                // and every view field stays null.
                if (AppGlobal.SelectedRegistrationData != null )
                {
                    // Orientation 1 requests sensor landscape and 0 requests sensor portrait; any
                    // other value leaves the orientation unchanged.
                    if (AppGlobal.Orientation == 1)
                        this.RequestedOrientation = ScreenOrientation.SensorLandscape;
                    else if (AppGlobal.Orientation == 0)
                        this.RequestedOrientation = ScreenOrientation.SensorPortrait;

                    this.txt_rdbusinessname = this.FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
                    this.txt_rdlocation = this.FindViewById<TextView>(Resource.Id.txt_rdlocation);
                    this.txt_rdstatereg = this.FindViewById<TextView>(Resource.Id.txt_rdstatereg);
                    this.txt_rdcontact = this.FindViewById<TextView>(Resource.Id.txt_rdcontact);
                    this.txt_rdbusinessname.SetTextColor(Android.Graphics.Color.DarkBlue);
                    
                    this.tv_bm = this.FindViewById<TextView>(Resource.Id.tv_bm);
                    this.txt_cycle = this.FindViewById<TextView>(Resource.Id.txt_cycle);
                    this.txt_duedttm = this.FindViewById<TextView>(Resource.Id.txt_duedttm);
                    this.txt_aldttm = this.FindViewById<TextView>(Resource.Id.txt_aldttm);
                    
                    this.chk_test = this.FindViewById<CheckBox>(Resource.Id.chk_istest);
                    this.et_date = this.FindViewById<EditText>(Resource.Id.tbalinspDttm);
                    this.et_alduedate = this.FindViewById<EditText>(Resource.Id.tbalNextDueDt);
                    this.btn_duedate = this.FindViewById<Button>(Resource.Id.btn_duedate);
                    this.btn_SLTDate = this.FindViewById<Button>(Resource.Id.btn_SLTDate);
                    this.btn_SHPressure = this.FindViewById<Button>(Resource.Id.btn_SHPressure);
                    this.btn_SRCapacity = this.FindViewById<Button>(Resource.Id.btn_SRCapacity);
                    this.btn_aldate = this.FindViewById<Button>(Resource.Id.btnSearchalinspDt);
                    this.btn_albmsearch = this.FindViewById<Button>(Resource.Id.btn_albmsearch);
                    this.btn_alcyclesearch = this.FindViewById<Button>(Resource.Id.btn_alcyclesearch);
                    this.btn_STCompany = this.FindViewById<Button>(Resource.Id.btn_STTSearch);
                    this.chk_isrequired = this.FindViewById<CheckBox>(Resource.Id.chk_isrequired);

                    // It starts enabled. PropertyActionChanged later enables it only when the
                    // cycle is in CycleReqLstInsDt, and disables it for edited records that did
                    // not come from the device.
                    btn_SLTDate.Enabled = true;
                    this.performback_btn = this.FindViewById<Button>(Resource.Id.performback_btn);
                    this.btn_uxmit = this.FindViewById<Button>(Resource.Id.uxmit_btn);
                    this.btn_ucancel = this.FindViewById<Button>(Resource.Id.ucancel_btn);
                    // Repository entry 7410002 supplies a label placed before the registration
                    // number. When that label is empty, the "System ID#" prefix is used instead.
                    // For example, label "X" with RegNo 42 shows an underlined "X 42".
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);

                    if (string.IsNullOrEmpty(StateRegNo))
                        txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    else
                        txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);

                    // State Rep Lbl was required check will done here.
                    lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                    // The field-usage letter for the same entry sets the color: 'M' red, 'Y'
                    // black, 'N' silver, anything else dark blue.
                    if (lblStateRegNo == 'M')
                        txt_rdstatereg.SetTextColor(Color.Red);
                    else if (lblStateRegNo == 'Y')
                        txt_rdstatereg.SetTextColor(Color.Black);
                    else if (lblStateRegNo == 'N')
                        txt_rdstatereg.SetTextColor(Color.Silver);
                    else
                        txt_rdstatereg.SetTextColor(Color.DarkBlue);

                    this.txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                    this.txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                    // The contact line shows TotalBalance, in red, or stays empty when
                    // TotalBalanceIsNull is set.
                    this.txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? string.Empty : AppGlobal.SelectedRegistrationData.TotalBalance;
                    this.txt_rdcontact.SetTextColor(Color.Red);
                    // date starts at today, and the date field stays blank until a load or a pick
                    // fills it.
                    date = DateTime.Today; et_date.Text = "";
                }
                else
                {
                    LoginView.DoLogin();
                }
            }
            catch (Exception exe)
            {
                ViewModel.NotifyErrorToUI(exe.Message);
            }
        }

        /// <summary>
        /// Stores 1 or 0 (as Int16) in IsInspectionReq and recolors the base-month and cycle
        /// labels. PropertyActionChanged applies the same color rule after a load.
        /// </summary>
        void chk_isrequired_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.IsInspectionReq = chk_isrequired.Checked ? Convert.ToInt16("1") : Convert.ToInt16("0");
                tv_bm.SetTextColor(ViewModel.IsInspectionReq == 1 ? Android.Graphics.Color.ParseColor("#C90202") : Android.Graphics.Color.Black);
                txt_cycle.SetTextColor(ViewModel.IsInspectionReq == 1 ? Android.Graphics.Color.ParseColor("#C90202") : Android.Graphics.Color.Black);
                
            }
            catch (Exception exe)
            {
                ViewModel.NotifyErrorToUI(exe.Message);
            }
        }

        /// <summary>
        /// Every lookup handler follows one pattern: set the coded-list key, run cmdGetCodedList,
        /// then record ButtonType and CodeType for use when evtNotifyCodedList arrives. Here
        /// ButtonType 1 targets head pressure, and CodeType 2 opens the extended grid layout.
        /// </summary>
        void btn_SHPressure_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.CodedValue = "4905";
                ViewModel.cmdGetCodedList.Execute();
                ButtonType = 1; CodeType = 2;
            }
            catch (Exception exe)
            {
                ViewModel.NotifyErrorToUI(exe.Message);
            }
        }
        /// <summary>
        /// ButtonType 2 makes PickCoded write RatedCapacityCode and RatedCapacityDesc; CodeType 1
        /// keeps the plain layout.
        /// </summary>
        void btn_SRCapacity_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.CodedValue = "4906";
                ViewModel.cmdGetCodedList.Execute();
                ButtonType = 2; CodeType = 1;
            }
            catch (Exception exe)
            {
                ViewModel.NotifyErrorToUI(exe.Message);
            }
        }

       

        /// <summary>
        /// Mirrors the checkbox into IsTestRecords as 1 or 0. PropertyActionChanged sets the box
        /// back from that value.
        /// </summary>
        void chk_test_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_test.Checked)
                {
                    ViewModel.IsTestRecords =Convert.ToInt16("1");
                }
                else
                {
                    ViewModel.IsTestRecords =Convert.ToInt16("0");
                }
            }
            catch (Exception exe)
            {
                ViewModel.NotifyErrorToUI(exe.Message);
            }
        }
        /// <summary>
        /// ButtonType 3 makes PickCoded write the pick into PowerSourceCode and PowerSourceDesc.
        /// </summary>
        void btn_aldate_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.CodedValue = "4907";
                ViewModel.cmdGetCodedList.Execute();
                ButtonType = 3; CodeType = 1;
            }
            catch (Exception exe)
            {
                ViewModel.NotifyErrorToUI(exe.Message);
            }
        }

        /// <summary>
        /// ButtonType 4 makes PickCoded write InsBaseMonthCode and InsBaseMonthDesc.
        /// </summary>
        void btn_albmsearch_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.CodedValue = "2510";
                ViewModel.cmdGetCodedList.Execute();
                ButtonType = 4; CodeType = 1;
            }
            catch (Exception exe)
            {
                ViewModel.NotifyErrorToUI(exe.Message);
            }
        }

        /// <summary>
        /// ButtonType 5 targets the inspection cycle. In edit mode, PickCoded asks for confirmation
        /// before changing an existing cycle.
        /// </summary>
        void btn_alcyclesearch_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.CodedValue = "OTHER_INSCYCLE";
                ViewModel.cmdGetCodedList.Execute();
                ButtonType = 5; CodeType = 1;
            }
            catch (Exception exe)
            {
                ViewModel.NotifyErrorToUI(exe.Message);
            }
        }

        /// <summary>
        /// ButtonType 6 targets the test company. PickCoded also parses CompanyID from the picked
        /// entry's Custom1.
        /// </summary>
        void btn_STCompany_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.CodedValue = "SERVICECOMPANY";
                ViewModel.cmdGetCodedList.Execute();
                ButtonType = 6; CodeType = 1;
            }
            catch (Exception exe)
            {
                ViewModel.NotifyErrorToUI(exe.Message);
            }
        }

        /// <summary>
        /// Clears both the shown date and the model date before opening the picker, so cancelling
        /// the dialog leaves no last test date.
        /// </summary>
        void btn_SLTDate_Click(object obj, EventArgs args)
        {
            try
            {
                et_date.Text = "";
                ViewModel.LastTestDate = DateTime.MinValue;
                date = DateTime.Today;
                ShowDateTimeDialog();
            }
            catch (Exception exe)
            {
                ViewModel.NotifyErrorToUI(exe.Message);
            }
        }

        /// <summary>
        /// Builds a new date-and-time dialog each time, after dismissing any earlier one. It gets a
        /// fixed width of 550 on DeviceSize 7 in portrait, 575 on DeviceSize 6, and wraps its
        /// content otherwise.
        /// </summary>
        void ShowDateTimeDialog()
        {
            try
            {
                if (datetimedialog != null)
                    datetimedialog.Dismiss();

                 datetimedialog = new Dialog(this);
                this.datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                this.datetimedialog.Window.SetGravity(GravityFlags.Center);
                this.datetimedialog.SetCanceledOnTouchOutside(false);

                this.datetimedialog.SetContentView(Resource.Layout.datetimepickerview);
                if (AppGlobal.DeviceSize == 7 && AppGlobal.Orientation == 0)
                    datetimedialog.Window.SetLayout(550, ViewGroup.LayoutParams.WrapContent);
                else if (AppGlobal.DeviceSize == 6)
                    datetimedialog.Window.SetLayout(575, ViewGroup.LayoutParams.WrapContent);
                else
                    datetimedialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);



                button4 = datetimedialog.FindViewById<Button>(Resource.Id.close);
                datePicker1 = datetimedialog.FindViewById<DatePicker>(Resource.Id.Dialog_DatePicker);
                timePicker1 = datetimedialog.FindViewById<TimePicker>(Resource.Id.Dialog_TimePicker);
                // Android's DatePicker counts months from 0, hence Month - 1; for example, March
                // (3) is passed as 2.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);

                // The time picker uses a 24-hour view and starts at the current hour and minute,
                // set through boxing casts to Java.Lang.Integer.
                timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                timePicker1.CurrentHour = (Java.Lang.Integer)(Java.Lang.Object)DateTime.Now.Hour;
                timePicker1.CurrentMinute = (Java.Lang.Integer)(Java.Lang.Object)DateTime.Now.Minute;

                btn_Dateok = datetimedialog.FindViewById<Button>(Resource.Id.ok);
                btn_Datecancel = datetimedialog.FindViewById<Button>(Resource.Id.cancel);

               

                // The buttons belong to the dialog just created, so each new dialog gets exactly
                // one OK handler and one Cancel handler.
                btn_Dateok.Click += btn_Dateok_Click;

                btn_Datecancel.Click += btn_Datecancel_Click;
                datetimedialog.Show();
            }
            catch (Exception exe)
            {
                ViewModel.NotifyErrorToUI(exe.Message);
            }
        }

        /// <summary>
        /// Replaces any spinner with a new progress dialog whose message is ViewModel.ErrorMsg; the
        /// view model's message text serves as the progress text.
        /// </summary>
        void ViewModel_evtAddFirepumpStarted()
        {
            try
            {
                if (spinner != null) spinner.Dismiss();
                spinner = ProgressDialog.Show(this, " FirePumps ", ViewModel.ErrorMsg);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Only dismisses the spinner; the reference is kept until OnPause or the next start
        /// replaces it.
        /// </summary>
        void ViewModel_evtAddFirepumpFinished()
        {
            try
            {
                if (spinner != null) spinner.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// CodedList reads ViewModel.CodedList together with the CodeType and ButtonType set by the
        /// last lookup button.
        /// </summary>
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

        /// <summary>
        /// Setting IsFirepumpLoaded stops OnResume from loading again; PropertyActionChanged then
        /// copies the loaded values into the controls.
        /// </summary>
        void ViewModel_evtLoadFirepumpFinished()
        {
            try
            {
                IsFirepumpLoaded = true;
                PropertyActionChanged();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Shows ViewModel.ErrorMsg in the confirmation layout, with the yes/no row hidden and only
        /// the OK row shown. Exceptions here are swallowed instead of reported.
        /// </summary>
        void ViewModel_evtFirepumpError()
        {
            try
            {
                if (dialog != null)
                    dialog.Dismiss();

                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.confirmationview);
                dialog.SetCanceledOnTouchOutside(false);

                TextView txt_confirmationmsg = (TextView)dialog.FindViewById(Resource.Id.tv_confirmationmsg);
                txt_confirmationmsg.Text = ViewModel.ErrorMsg;

                LinearLayout btnlayout = (LinearLayout)dialog.FindViewById(Resource.Id.btnlayout);
                LinearLayout oklayout = (LinearLayout)dialog.FindViewById(Resource.Id.oklayout);

                btnlayout.Visibility = ViewStates.Gone;
                oklayout.Visibility = ViewStates.Visible;

                Button okbtn = (Button)dialog.FindViewById(Resource.Id.ok_btn);
                okbtn.Click += okbtn_Click;

                dialog.Show();
            }
            catch (Exception)
            {
              
            }
        }

        /// <summary>
        /// Opens the lookup dialog for the list the view model just delivered. The grid first shows
        /// the whole list, and clicks go to OnCodedListItemClick. Typing in either search box
        /// rebuilds bindcodelist, shows it, and moves clicks to Gv_PfDetails_ItemClick. Clearing a
        /// box restores the full list and the original handler. Each swap removes both handlers
        /// before adding one, so exactly one handler is attached at a time.
        /// </summary>
        public void CodedList()
        {
            try
            {
                NotesCodedList = ViewModel.CodedList;
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.Coded_List);
                dialog.Window.SetBackgroundDrawableResource(Resource.Color.actionbar_background);
                dialog.SetTitle("Coded Details");
                // Devices whose DeviceSize is above 10 get a fixed width of 1000; all others wrap
                // the content.
                if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(1000, ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }

                EditText custtxt_codevalue = dialog.FindViewById<EditText>(Resource.Id.custtxt_codevalue);
                // Only CodeType 2, set by the head-pressure button, reveals the national, header
                // and data layouts.
                if (CodeType == 2)
                {
                    LinearLayout NationalLayout = dialog.FindViewById<LinearLayout>(Resource.Id.Nationallayout);
                    NationalLayout.Visibility = ViewStates.Visible;

                    LinearLayout header_layout = dialog.FindViewById<LinearLayout>(Resource.Id.header_layout);
                    header_layout.Visibility = ViewStates.Visible;

                    TextView header_layoutTextView = dialog.FindViewById<TextView>(Resource.Id.header_layoutTextView);
                    header_layoutTextView.Visibility = ViewStates.Visible;

                    LinearLayout data_layout = dialog.FindViewById<LinearLayout>(Resource.Id.data_layout);
                    data_layout.Visibility = ViewStates.Visible;

                }
                dialog.Window.SetSoftInputMode(SoftInput.AdjustPan);
                EditText custtxt_codedesc = dialog.FindViewById<EditText>(Resource.Id.custtxt_codedesc);
                GridView Gv_PfDetails = (GridView)dialog.FindViewById(Resource.Id.gv_Notedetails);
                // When the list is null or empty, the grid gets no adapter, but the dialog still
                // opens with its search boxes.
                if (NotesCodedList != null && NotesCodedList.Count > 0)
                {
                    this.objLookupControl = new LookupControl(this, NotesCodedList, 2);
                    Gv_PfDetails.Adapter = this.objLookupControl;
                    Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                    Gv_PfDetails.ItemClick += OnCodedListItemClick;
                }

                // Filters by a case-sensitive substring of CodeValue. For example, with values
                // "A1", "B12" and "C3", typing "1" keeps A1 and B12, and grid position 1 then
                // means B12.
                custtxt_codevalue.TextChanged += delegate
                {
                    try
                    {
                        // A new subset is built on each text change. Custom1 carries the CodeID as
                        // a string, which PickCoded parses into CompanyID for ButtonType 6.
                        bindcodelist = new CodedList();
                        if (!string.IsNullOrEmpty(custtxt_codevalue.Text))
                        {
                            if (NotesCodedList != null && NotesCodedList.Count > 0)
                            {
                                Coded objcod = null;
                                for (int i = 0; i < NotesCodedList.Count; i++)
                                {
                                    objcod = new Coded();
                                    if (!string.IsNullOrEmpty(NotesCodedList[i].CodeValue)
                                       && NotesCodedList[i].CodeValue.Contains(custtxt_codevalue.Text))
                                    {
                                        objcod.CodeValue = NotesCodedList[i].CodeValue;
                                        objcod.Description = NotesCodedList[i].Description;
                                        objcod.Custom1 = NotesCodedList[i].CodeID.ToString();
                                        bindcodelist.Add(objcod);
                                    }

                                }

                                // When nothing matches, the adapter is cleared so the grid shows
                                // nothing.
                                if (bindcodelist != null && bindcodelist.Count > 0)
                                {
                                    this.objLookupControl = new LookupControl(this, bindcodelist, 2);
                                    Gv_PfDetails.Adapter = this.objLookupControl;
                                    Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                                    Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                                    Gv_PfDetails.ItemClick += Gv_PfDetails_ItemClick;

                                }
                                else
                                    Gv_PfDetails.Adapter = null;

                            }
                        }
                        else
                        {
                            // An empty box brings back the full list, and clicks go back to
                            // OnCodedListItemClick because positions again index NotesCodedList.
                            if (NotesCodedList != null && NotesCodedList.Count > 0)
                            {
                                this.objLookupControl = new LookupControl(this, NotesCodedList, 2);
                                Gv_PfDetails.Adapter = this.objLookupControl;
                                Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                                Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                                Gv_PfDetails.ItemClick += OnCodedListItemClick;
                            }
                            else
                                Gv_PfDetails.Adapter = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

                // Filters by description, with both sides uppercased so the match ignores case:
                // "pump" matches "Fire PUMP". The code-value box above does not ignore case.
                custtxt_codedesc.TextChanged += delegate
                {
                    try
                    {
                        bindcodelist = new CodedList();
                        if (!string.IsNullOrEmpty(custtxt_codedesc.Text))
                        {
                            if (NotesCodedList != null && NotesCodedList.Count > 0)
                            {
                                Coded objcod = null;
                                for (int i = 0; i < NotesCodedList.Count; i++)
                                {
                                    objcod = new Coded();
                                    if (!string.IsNullOrEmpty(NotesCodedList[i].Description)
                                        && NotesCodedList[i].Description.ToUpper().Contains(custtxt_codedesc.Text.ToUpper()))
                                    {
                                        objcod.CodeValue = NotesCodedList[i].CodeValue;
                                        objcod.Description = NotesCodedList[i].Description;
                                        objcod.Custom1 = NotesCodedList[i].CodeID.ToString();
                                        bindcodelist.Add(objcod);
                                    }

                                }

                                if (bindcodelist != null && bindcodelist.Count > 0)
                                {
                                    this.objLookupControl = new LookupControl(this, bindcodelist, 2);
                                    Gv_PfDetails.Adapter = this.objLookupControl;
                                    Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                                    Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                                    Gv_PfDetails.ItemClick += Gv_PfDetails_ItemClick;

                                }
                                else
                                    Gv_PfDetails.Adapter = null;

                            }
                        }
                        else
                        {
                            if (NotesCodedList != null && NotesCodedList.Count > 0)
                            {
                                this.objLookupControl = new LookupControl(this, NotesCodedList, 2);
                                Gv_PfDetails.Adapter = this.objLookupControl;
                                Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                                Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                                Gv_PfDetails.ItemClick += OnCodedListItemClick;
                            }
                            else
                                Gv_PfDetails.Adapter = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

                dialog.Show();
            }
            catch (Exception exe)
            {
                ViewModel.NotifyErrorToUI(exe.Message);
            }
        }
        
        /// <summary>
        /// Copies view-model state into the controls. itemfoundinlst is true when the cycle code is
        /// in AppGlobal.CycleReqLstInsDt; only then is the date label red and the last-test-date
        /// button enabled.
        /// </summary>
        private void PropertyActionChanged()
        {
            try
            {
                bool itemfoundinlst = AppGlobal.CycleReqLstInsDt.Contains(ViewModel.InsCycleCode) ? true : false;
                txt_aldttm.SetTextColor(itemfoundinlst ? Color.ParseColor("#C90202") : Color.Black);
                // DateTime.MinValue means no date, so the field is left blank.
                et_date.Text = ViewModel.LastTestDate != DateTime.MinValue ? ViewModel.LastTestDate.ToString("MM-dd-yy") : "";
                chk_isrequired.Checked = ViewModel.IsInspectionReq == 1;
                btn_SLTDate.Enabled = itemfoundinlst ? true : false;
                
                tv_bm.SetTextColor(ViewModel.IsInspectionReq == 1 ? Android.Graphics.Color.ParseColor("#C90202") : Android.Graphics.Color.Black);
                txt_cycle.SetTextColor(ViewModel.IsInspectionReq == 1 ? Android.Graphics.Color.ParseColor("#C90202") : Android.Graphics.Color.Black);

                // -32768 is short.MinValue. The lock applies only in edit mode when IsDeviceDB is
                // neither 1 nor that value. For example, IsDeviceDB 0 with IsInspectionReq 1 shows
                // the next due date and disables four controls; IsDeviceDB 1 locks nothing.
                if (AppGlobal.IsEditSystem && ViewModel.IsDeviceDB != 1 && ViewModel.IsDeviceDB != -32768)
                {
                    if (ViewModel.IsInspectionReq == 1)
                    {
                        et_alduedate.Visibility = ViewStates.Visible;
                        btn_duedate.Visibility = ViewStates.Visible;
                        txt_duedttm.Visibility = ViewStates.Visible;
                        et_alduedate.Text = ViewModel.NextDueDate;
                    }
                    btn_SLTDate.Enabled = false;
                    chk_isrequired.Enabled = false;
                    btn_albmsearch.Enabled = false;
                    btn_alcyclesearch.Enabled = false;                   
                   
                }

                // The test checkbox follows IsTestRecords: 1 checks it, any other value clears it.
                if (ViewModel.IsTestRecords == 1)             
                   chk_test.Checked =true;
                else
                    chk_test.Checked = false;
            }
            catch (Exception exe)
            {
                ViewModel.NotifyErrorToUI(exe.Message);
            }

        }
        

        /// <summary>
        /// Validates the date field and stores it. Both the custom dialog's OK button and the
        /// DatePickerDialog callback call this. For example, tomorrow at 09:00 is rejected, while
        /// today at 23:59 is shown as two-digit month-day-year.
        /// </summary>
        private void UpdateDateDisplay()
        {
            try
            {
                // Both sides are compared by calendar date only, so any time of day today is
                // accepted. A failing date clears both the field and the model value, so a
                // rejected date is never kept.
                if (Convert.ToDateTime(date).Date <= DateTime.Today)
                {
                    et_date.Text = date.ToString("MM-dd-yy");
                    ViewModel.LastTestDate = date;
                }
                else
                {
                    et_date.Text = "";
                    ViewModel.LastTestDate = DateTime.MinValue;
                    ViewModel.NotifyErrorToUI("Date Must not be in Future");
                }
            }
            catch (Exception exe)
            {
                ViewModel.NotifyErrorToUI(exe.Message);
            }
        }

        /// <summary>
        /// A date from DatePickerDialog carries no time of day; the same check then runs on it.
        /// </summary>
        private void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDateDisplay();
        }
     
        /// <summary>
        /// Only DATE_DIALOG_ID yields a dialog: a DatePickerDialog seeded from date, with its month
        /// shifted to 0-based. Any other id returns null.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case DATE_DIALOG_ID:
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
            }
            return null;
        }
        /// <summary>
        /// Positions here index the full NotesCodedList, which is what the grid shows before any
        /// filtering.
        /// </summary>
        protected void OnCodedListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            PickCoded(NotesCodedList, e.Position);
        }

        /// <summary>
        /// An out-of-range position throws and is reported. With an unknown ButtonType, nothing is
        /// written but the dialog still closes. The cycle branch returns before the dismiss,
        /// because AlertDialog closes the dialog itself.
        /// </summary>
        void PickCoded(CodedList list, int position)
        {
            try
            {
                Coded objcode = list[position];
                if (ButtonType == 1)
                {
                    ViewModel.HeadPressureCode = objcode.CodeValue;
                    ViewModel.HeadPressureDesc = objcode.Description;
                }
                else if (ButtonType == 2)
                {
                    ViewModel.RatedCapacityCode = objcode.CodeValue;
                    ViewModel.RatedCapacityDesc = objcode.Description;
                }
                else if (ButtonType == 3)
                {
                    ViewModel.PowerSourceCode = objcode.CodeValue;
                    ViewModel.PowerSourceDesc = objcode.Description;
                }
                else if (ButtonType == 4)
                {
                    ViewModel.InsBaseMonthCode = objcode.CodeValue;
                    ViewModel.InsBaseMonthDesc = objcode.Description;
                }
                else if (ButtonType == 5)
                {
                    // In edit mode, changing a non-empty cycle to a different code needs
                    // confirmation. Picking the same code, or the first cycle, is applied
                    // directly.
                    if (AppGlobal.IsEditSystem && (!string.IsNullOrEmpty(ViewModel.InsCycleCode) && ViewModel.InsCycleCode != objcode.CodeValue))
                    {
                        this.AlertDialog(objcode.CodeValue, objcode.Description);
                        return;
                    }
                    ViewModel.InsCycleCode = objcode.CodeValue;
                    ViewModel.InsCycleDesc = objcode.Description;

                    // The cycle decides the date label color and whether the date button is
                    // enabled, so the controls are refreshed right away.
                    PropertyActionChanged();
                }
                else if (ButtonType == 6)
                {
                    ViewModel.TestCompanyCode = objcode.CodeValue;
                    ViewModel.TestCompanyDesc = objcode.Description; 
                    // An empty Custom1 gives long.MinValue as the CompanyID.
                    ViewModel.CompanyID = !string.IsNullOrEmpty(objcode.Custom1)? Convert.ToInt64(objcode.Custom1):long.MinValue;
                }
                
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        protected void Gv_PfDetails_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Positions index bindcodelist, the filtered list the grid shows.
            PickCoded(bindcodelist, e.Position);
        }
       
        /// <summary>
        /// Replaces the open lookup dialog with a yes/no confirmation. Value and Desc are captured
        /// by the yes handler, which applies the cycle and refreshes the controls; no just closes
        /// the dialog.
        /// </summary>
        public void AlertDialog(string Value, string Desc)
        {
            try
            {
                if (spinner != null) spinner.Dismiss();
                if (dialog != null)
                    dialog.Dismiss();

                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.confirmationview);
                dialog.SetCanceledOnTouchOutside(false);

                TextView txt_confirmationmsg = (TextView)dialog.FindViewById(Resource.Id.tv_confirmationmsg);
                Button yesbtn = (Button)dialog.FindViewById(Resource.Id.yes_btn);
                Button nobtn = (Button)dialog.FindViewById(Resource.Id.no_btn);

                txt_confirmationmsg.Text = "Changing the Cycle will change all the inspections that are scheduled. Do you want to continue?";
                yesbtn.Click += delegate
                {
                    if (dialog != null) dialog.Dismiss();
                    ViewModel.InsCycleCode = Value;
                    ViewModel.InsCycleDesc = Desc;
                    this.PropertyActionChanged();
                };

                nobtn.Click += delegate { dialog.Dismiss(); };
                dialog.Show();
            }
            catch (Exception exe) { ViewModel.NotifyErrorToUI(exe.Message); }
        }
        /// <summary>
        /// Fields for the date-and-time dialog; ShowDateTimeDialog reassigns all of them each time
        /// it runs.
        /// </summary>
        Dialog datetimedialog;
        Button btn_Dateok;
        Button button4;
        private Button btn_Datecancel;
        DatePicker datePicker1;
        TimePicker timePicker1;


        /// <summary>
        /// DatePicker.Month is 0-based, hence + 1, and seconds are fixed at 0. For example, picker
        /// month 11 gives December. The dialog closes whether or not the date is accepted.
        /// </summary>
        void btn_Dateok_Click(Object o, EventArgs e)
        {
            try
            {
                date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, (int)timePicker1.CurrentHour, (int)timePicker1.CurrentMinute, 0);
                UpdateDateDisplay();
                datetimedialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// btn_SLTDate_Click has already cleared the date, so cancelling leaves the field blank and
        /// LastTestDate at MinValue.
        /// </summary>
        void btn_Datecancel_Click(Object o, EventArgs e)
        {

            try
            {
                datetimedialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Closes the error dialog currently held in dialog.
        /// </summary>
        void okbtn_Click(Object o, EventArgs e)
        {
            dialog.Dismiss();
        }
    }
}
