/*
 * Activity that shows the violation list for the inspection of the registration held in
 * AppGlobal.SelectedRegistrationData, lets the user pick a reinspection date, and hands each
 * button action to a command on the view model. OnCreate binds the views and fills the header, or
 * calls LoginView.DoLogin when no registration is selected. OnResume subscribes to the view-model
 * events and click handlers and asks for the violation list; OnPause removes those subscriptions,
 * dismisses dialogs and finishes the activity when IsBackCalled is set. Violation data comes back
 * through ViewModel_evtViolationDataReceived, which calls loadinformation to rebuild the grid and
 * count open violations into InsViolation, and that count decides whether Email is enabled and
 * whether PDF asks for confirmation. The chosen date is kept in date_et as text and parsed back
 * into AppGlobal.InsReInsDttm by the Email, Save for Later and PDF handlers.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using System;
using RemoteInspection.VM;

namespace RemoteInspection.MonoAndroid
{
    // This is the page which allows user to save date time and perform action required based on that.
    [Activity(Label = "Perform_Inspection", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.StateVisible | SoftInput.AdjustResize)]
    public class PerformInspections : BaseView<PerformInspectionsViewModel>
    {
        //Declare UI Object
        private InsViolationList objInsViolationList;
        private Button btn_add, date_btn, btn_addedit, btn_totalviocount, btn_pdf, btn_Quit, btn_email, mapback_btn,
            btn_checklist, btn_detail, btn_checklistdata,btn_SVLater,btn_clear;
        /// <summary>
        /// Last chosen reinspection date. OnCreate sets it to today, the picker dialogs replace it,
        /// and UpdateDisplay checks it before it reaches date_et.
        /// </summary>
        DateTime date ;
        EditText date_et,remark_et,initialamt_et, addamt_et;
        private CheckBox chk_printvionotice;
        /// <summary>
        /// Id that OnCreateDialog matches to return the DatePickerDialog.
        /// </summary>
        const int DATE_DIALOG_ID1 = 0;
        TextView txt_pibusinessname, txt_pilocation, txt_sstateregno, txt_VIDivision, txt_reinspection, txt_picontact, txtinitial, textViewAddPenalty;
        private CheckBox chk_showonlyunabt;
        /// <summary>
        /// Label text read from the repository list in OnCreate; when empty, the label falls back
        /// to "System ID#".
        /// </summary>
        private string StateRegNo = string.Empty;
        /// <summary>
        /// Single slot shared by the alert, confirmation and coded-list popups. Each one dismisses
        /// the dialog already here before storing its own, so only the newest is tracked.
        /// </summary>
        private Dialog dialog;
        /// <summary>
        /// Number of open violations (IsAbated 0, 2 or 5), recomputed from zero on each
        /// loadinformation call.
        /// </summary>
        public int InsViolation = 0;
        ProgressDialog objProgressDialog = null;
        private PerformInspectionAdapter objInspectionResultAdapter;
        private GridView List_pi;
        /// <summary>
        /// Set by actions that leave the page. OnPause finishes the activity only when it is true,
        /// and ViewModel_evtViolationDataReceived's sibling alert handler resets it to false so the
        /// page stays.
        /// </summary>
        private bool IsBackCalled;
        /// <summary>
        /// Usage code for the same repository key as StateRegNo; OnCreate uses it to pick the label
        /// colour.
        /// </summary>
        private char lblStateRegNo;
        // Named constructor
        public PerformInspections()
        {
        }
        /// <summary>
        /// Sets the layout that every FindViewById call in OnCreate depends on; a failure is shown
        /// as an alert instead of ending the activity.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.perform_inspection_list);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        protected override void OnResume()
        {
            // Base call comes first, as Android requires for lifecycle overrides.
            base.OnResume();
            try
            {
                ViewModel.Debug("OnResume method is calling...");
                // OnPause dismisses and nulls both dialogs, so fresh instances are made each time
                // the page becomes visible.
                objProgressDialog = new ProgressDialog(this);
                dialog = new Dialog(this);

                // Every event subscription here has a matching removal in OnPause. Without that
                // pairing, each pause and resume cycle would add one more copy of each handler,
                // and a single event would run it several times.
                ViewModel.evtPageNavagationAlert += ViewModel_evtPageNavagationAlert;
                ViewModel.evtViolationDataReceived += ViewModel_evtViolationDataReceived;
                ViewModel.evtNotifyUIToRefreshStart += ViewModel_evtReportDataStart;
                ViewModel.evtCodedlistStarted += ViewModel_evtCodedlistStarted;
                ViewModel.evtCodedlistReceived += ViewModel_evtCodedlistReceived;

                // Click handlers follow the same rule: attached here, detached in OnPause.
                date_btn.Click += date_btn_Click;
                txt_sstateregno.Click += txt_sstateregno_Click;
                chk_showonlyunabt.Click += chk_showonlyunabt_Click;

                chk_printvionotice.Click += chk_printvionotice_Click;
                btn_pdf.Click += btn_pdf_Click;
                btn_clear.Click += btn_clear_Click;
                btn_Quit.Click += btn_Quit_Click;
                mapback_btn.Click += mapback_btn_Click;
                btn_email.Click += btn_email_Click;
                btn_addedit.Click += btn_addedit_Click;
                btn_add.Click += btn_add_Click;
                btn_SVLater.Click += btn_SVLater_Click;

                btn_checklist.Click += btn_checklist_Click;
                btn_detail.Click += btn_detail_Click;
                btn_checklistdata.Click += btn_checklistdata_Click;

                try
                {
                    // Requests the default violation list; the grid itself is rebuilt in
                    // ViewModel_evtViolationDataReceived.
                    ViewModel.cmdBindViolationList.Execute(null);
                    // When all three AppGlobal access values are zero, the penalty labels, amount
                    // boxes and both penalty buttons are hidden. Invisible keeps their space in
                    // the layout, so the rest of the screen does not shift.
                    if (AppGlobal.KAdd == 0 && AppGlobal.KChange == 0 && AppGlobal.Inquiry == 0)
                    {
                        txtinitial.Visibility = ViewStates.Invisible;
                        textViewAddPenalty.Visibility = ViewStates.Invisible;
                        initialamt_et.Visibility = ViewStates.Invisible;
                        addamt_et.Visibility = ViewStates.Invisible;
                        btn_add.Visibility = ViewStates.Invisible;
                        btn_addedit.Visibility = ViewStates.Invisible;
                    }                    
                }
                catch (Exception ex)
                {
                    ViewModel.PageNavagationAlert(ex.Message);
                }
                ViewModel.Debug("OnResume method calling is completed...");
            }
            catch (Exception ex)
            {
            }
        }
        protected override void OnPause()
        {
            // Base call first, then cleanup. Every step of the cleanup undoes something OnResume
            // did.
            base.OnPause();
            try
            {
                ViewModel.Debug("OnPause method is calling...");

                // Dismissing both dialogs here keeps a popup window from outliving the paused
                // activity. Nulling them makes OnResume create new ones.
                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                    objProgressDialog = null;
                }
                // Removes exactly the handlers added in OnResume, event by event.
                ViewModel.evtPageNavagationAlert -= ViewModel_evtPageNavagationAlert;
                ViewModel.evtViolationDataReceived -= ViewModel_evtViolationDataReceived;
                ViewModel.evtNotifyUIToRefreshStart -= ViewModel_evtReportDataStart;
                ViewModel.evtCodedlistStarted -= ViewModel_evtCodedlistStarted;
                ViewModel.evtCodedlistReceived -= ViewModel_evtCodedlistReceived;

                txt_sstateregno.Click -= txt_sstateregno_Click;
                chk_showonlyunabt.Click -= chk_showonlyunabt_Click;
                btn_clear.Click -= btn_clear_Click;
                chk_printvionotice.Click -= chk_printvionotice_Click;
                btn_pdf.Click -= btn_pdf_Click;
                btn_Quit.Click -= btn_Quit_Click;
                date_btn.Click -= date_btn_Click;
                mapback_btn.Click -= mapback_btn_Click;
                btn_email.Click -= btn_email_Click;

                btn_addedit.Click -= btn_addedit_Click;
                btn_add.Click -= btn_add_Click;

                btn_checklist.Click -= btn_checklist_Click;
                btn_detail.Click -= btn_detail_Click;
                btn_checklistdata.Click -= btn_checklistdata_Click;
                btn_SVLater.Click -= btn_SVLater_Click;

                // Lets the view model drop its own service subscriptions while the page is not
                // visible.
                ViewModel.RemoveWSEvents();
                RemoveUIDeclaration();
               
                ViewModel.Debug("OnPause method calling is completed...");

                // When a navigation action set the flag, Finish removes this activity so going
                // back does not return to it.
                if (IsBackCalled)
                {
                    Finish();                    
                }                
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Loads the checklist coded list. The spinner comes from ViewModel_evtCodedlistStarted and
        /// the picker popup from ViewModel_evtCodedlistReceived.
        /// </summary>
        private void btn_checklistdata_Click(object sender, EventArgs e)
        {
            try
            {
                ViewModel.GetChecklistCodedList();
            }
            catch(Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        /// <summary>
        /// Only sets the flag; if the activity is then paused, OnPause finishes it.
        /// </summary>
        private void mapback_btn_Click(object sender, EventArgs e)
        {
            IsBackCalled = true;
        }
        private void btn_email_Click(object sender, EventArgs e)
        {            
          try
            {
                // The flag is set before the date is checked, so it is already true when the
                // empty-date alert is raised.
                IsBackCalled = true;
                
                // An empty reinspection date blocks emailing; Save for Later and PDF accept an
                // empty date as DateTime.MinValue instead.
                if (date_et.Text == "")
                {                    
                    ViewModel.PageNavagationAlert("Please Enter a valid Reinspection date");
                }
                else
                {
                    // Convert.ToDateTime parses the yyyy-MM-dd text that UpdateDisplay writes.
                    // Text that does not parse throws, and the catch shows the message.
                    AppGlobal.InsReInsDttm = Convert.ToDateTime(date_et.Text);
                    ViewModel.cmdEmailRptClicked.Execute();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }          
        }

        private void btn_SVLater_Click(object sender, EventArgs e)
        {
            try
            {
                // DateTime.MinValue stands for "no reinspection date";
                // ViewModel_evtViolationDataReceived clears the box again when it sees this value.
                if (date_et.Text == "")
                    AppGlobal.InsReInsDttm = DateTime.MinValue;
                else
                    AppGlobal.InsReInsDttm = Convert.ToDateTime(date_et.Text); 
                
                ViewModel.cmdSaveForLaterClicked.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void btn_addedit_Click(object sender, EventArgs e)
        {
            try
            {
                IsBackCalled = true;
                // Two exact combinations of the AppGlobal values are refused and any other runs
                // the command. For example, KAdd 5, KChange 0, Inquiry 0 with AddtnlPenaltyMode 4
                // is refused, while the same values with mode 3 go through.
                if (AppGlobal.KAdd == 5 && AppGlobal.KChange == 0 && AppGlobal.Inquiry == 0 && AppGlobal.AddtnlPenaltyMode == 4)
                {
                    ViewModel.PageNavagationAlert("Access denied for Screen ID 7482");
                }
                else if (AppGlobal.KAdd == 0 && AppGlobal.KChange == 6 && AppGlobal.Inquiry == 0 && AppGlobal.AddtnlPenaltyMode == 3)
                {
                    ViewModel.PageNavagationAlert("Access denied for Screen ID 7482");
                }
                else
                {
                    ViewModel.cmdAddAdditonalPltyClicked.Execute();                    
                }
            }
            catch(Exception ex)
            {

            }
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                IsBackCalled = true;
                // Same pattern as the additional-penalty button, tested against InitlPenaltyMode.
                // KAdd 5 with mode 2 is refused, KChange 6 with mode 1 is refused, and every other
                // case runs cmdAddIniPenaltyClicked.
                if(AppGlobal.KAdd == 5 && AppGlobal.KChange == 0 && AppGlobal.Inquiry == 0 && AppGlobal.InitlPenaltyMode == 2)
                {
                    ViewModel.PageNavagationAlert("Access denied for Screen ID 7482");
                }
                else if (AppGlobal.KAdd == 0 && AppGlobal.KChange == 6 && AppGlobal.Inquiry == 0 && AppGlobal.InitlPenaltyMode == 1)
                {
                    ViewModel.PageNavagationAlert("Access denied for Screen ID 7482");
                }
                else
                {
                    ViewModel.cmdAddIniPenaltyClicked.Execute();
                }                    
            }
            catch(Exception ex)
            {

            }
        }

        private void btn_checklist_Click(object sender, EventArgs e)
        {
            // Only sets the flag that makes OnPause finish the activity.
            IsBackCalled = true;
        }

        private void btn_detail_Click(object sender, EventArgs e)
        {
            // Clears the saved-violation marker in AppGlobal before leaving for the detail page.
            AppGlobal.IsViolationSaved = false;
            IsBackCalled = true;
        }
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                ViewModel.Debug("OnCreate method is calling...");
                // Everything below needs the selected registration. Without one, no view is bound
                // and the user is sent to login.
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    // The stored orientation is swapped: a stored portrait value requests sensor
                    // landscape, and a stored landscape value requests sensor portrait. Any other
                    // value leaves the orientation as it is.
                    if (AppGlobal.Orientation == (Int32)ScreenOrientation.Portrait)
                    {
                        RequestedOrientation = ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == (Int32)ScreenOrientation.Landscape)
                    {
                        RequestedOrientation = ScreenOrientation.SensorPortrait;                        
                    }
                    // Resets the edit marker; CompoundImageButtonClick sets it to 1 only when an
                    // open violation is chosen.
                    AppGlobal.IsEditViolation = 0;
                    
                    txt_pibusinessname = FindViewById<TextView>(Resource.Id.pi_businessname);
                    txt_pilocation = FindViewById<TextView>(Resource.Id.pi_location);
                    txtinitial = FindViewById<TextView>(Resource.Id.vl_InitialPenalty);
                    textViewAddPenalty = FindViewById<TextView>(Resource.Id.textViewAddPenalty);
                    txt_sstateregno = FindViewById<TextView>(Resource.Id.p_SysRegID);
                    txt_VIDivision = FindViewById<TextView>(Resource.Id.txt_VIDivision);

                    btn_pdf = FindViewById<Button>(Resource.Id.btn_pdf_print);
                    btn_email = FindViewById<Button>(Resource.Id.btn_email_print);
                    btn_Quit = FindViewById<Button>(Resource.Id.btn_quit);
                    initialamt_et = FindViewById<EditText>(Resource.Id.vl_penaltyamt);
                    chk_showonlyunabt = FindViewById<CheckBox>(Resource.Id.chk_showonlyunabt);
                    remark_et = FindViewById<EditText>(Resource.Id.editText1);
                    chk_printvionotice = FindViewById<CheckBox>(Resource.Id.chk_printvionotice);
                    btn_clear = FindViewById<Button>(Resource.Id.btn_clear);

                    btn_add = FindViewById<Button>(Resource.Id.btn_add);
                    btn_addedit = FindViewById<Button>(Resource.Id.btn_addedit);
                    // Button captions come from the view model, and
                    // ViewModel_evtViolationDataReceived sets them again after each data load.
                    btn_add.Text = ViewModel.BtnInitlPenaltyText;
                    btn_addedit.Text = ViewModel.BtnAddPenaltyText;
                    addamt_et = FindViewById<EditText>(Resource.Id.vl_AdditionalPenaltyamt);
                    date_et = FindViewById<EditText>(Resource.Id.date_et1);
                    
                    date_btn = FindViewById<Button>(Resource.Id.date_btn);
                    txt_reinspection = FindViewById<TextView>(Resource.Id.textView8);
                    mapback_btn = FindViewById<Button>(Resource.Id.btn_map);
                    
                    btn_detail = FindViewById<Button>(Resource.Id.btn_detail);
                    btn_checklist = FindViewById<Button>(Resource.Id.btn_checklist);
                    btn_checklistdata = FindViewById<Button>(Resource.Id.btn_checklistdata);
                    btn_SVLater = FindViewById<Button>(Resource.Id.btn_savelater);

                    txt_picontact = FindViewById<TextView>(Resource.Id.pi_contact);
                    List_pi = FindViewById<GridView>(Resource.Id.pi_list);
                    btn_totalviocount = (Button)FindViewById(Resource.Id.pi_totalviocount);

                    txt_pibusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                    // Joins three address parts with commas, e.g. "12 Main St, Springfield, IL".
                    txt_pilocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " +
                                        AppGlobal.SelectedRegistrationData.City + ", " +
                                        AppGlobal.SelectedRegistrationData.State;

                    // Plain text first; the underlined HTML version below always replaces it.
                    txt_sstateregno.Text = "System ID# " + AppGlobal.SelectedRegistrationData.RegNo.ToString();
                    
                    txt_VIDivision.Text = AppGlobal.FireDeptName;

                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                    if(String.IsNullOrEmpty(StateRegNo))
                    {
                        // With no repository label the text reads e.g. "System ID#  1234",
                        // underlined so it looks tappable; txt_sstateregno_Click opens the
                        // registration details.
                        txt_sstateregno.SetText((Android.Text.Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>")), TextView.BufferType.Normal);
                    }
                    else
                    {
                        // With a label the text is that label, a space and the number, e.g. label
                        // "ABC" and number 1234 give "ABC 1234".
                        txt_sstateregno.SetText((Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>")), TextView.BufferType.Normal);
                    }

                    // Dark blue is the default; the usage code below replaces it for 'M' (red),
                    // 'Y' (black) and 'N' (silver), and any other code keeps dark blue.
                    txt_sstateregno.SetTextColor(Color.DarkBlue);                    

                    lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                    
                    if(lblStateRegNo == 'M')
                        txt_sstateregno.SetTextColor(Color.Red);
                    else if (lblStateRegNo == 'Y')
                        txt_sstateregno.SetTextColor(Color.Black);
                    else if (lblStateRegNo == 'N')
                        txt_sstateregno.SetTextColor(Color.Silver);
                    else
                        txt_sstateregno.SetTextColor(Color.DarkBlue);

                    TextView txt_pistatus = FindViewById<TextView>(Resource.Id.pistatus);
                    // Shows progress, e.g. InspectionsDone 3 and TotalInspections 10 give
                    // "Inspections : 3/10".
                    txt_pistatus.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();

                    // Shows the registration's total balance in red, or nothing when the balance
                    // is marked null.
                    txt_picontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                    txt_picontact.SetTextColor(Color.Red);

                    date_et.SetTextColor(Color.Black);
                    // A parameter value of "1", after trimming, shows the reinspection label in
                    // red; any other value shows it in black.
                    if (AppGlobal.Re_InspectionParamValue.Trim() == "1")
                        txt_reinspection.SetTextColor(Color.Red);
                    else
                        txt_reinspection.SetTextColor(Color.Black);
                   
                    // Starting value for the DatePickerDialog that OnCreateDialog builds.
                    date = DateTime.Today;
                }
                else
                {
                    LoginView.DoLogin();
                }

                ViewModel.Debug("OnCreate method calling is completed...");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        private void date_btn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowDateTimeDialog();                
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        Button btn_Dateok,btn_Datecancel,button4;
        DatePicker datePicker1;
        TimePicker timePicker1;
        Dialog datetimedialog;
        /// <summary>
        /// Builds a new date-and-time dialog on each call. Any earlier instance is dismissed first,
        /// so only one is open.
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
                datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(SoftInput.AdjustResize);
                datetimedialog.Window.SetGravity(GravityFlags.Center);
                // Touches outside the dialog do not close it; the user must press OK or Cancel.
                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.SetContentView(Resource.Layout.DateTimePicker);

                // Fixed pixel widths for two device-size cases: 550 when DeviceSize is 7 and
                // Orientation is 1, and 575 when DeviceSize is 6. Any other case wraps its
                // content.
                if (AppGlobal.DeviceSize == 7 && AppGlobal.Orientation == 1)
                {
                    datetimedialog.Window.SetLayout(550, ViewGroup.LayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 6)
                {
                    datetimedialog.Window.SetLayout(575, ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    datetimedialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }

                button4 = (Button)datetimedialog.FindViewById(Resource.Id.button4);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.datePicker1);
                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.timePicker1);

                // Android DatePicker months run from 0 to 11, so the .NET month is lowered by one;
                // March (3) is passed as 2.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month -1, DateTime.Now.Day);
                timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                // The time picker starts at the current hour and minute, shown in 24-hour form.
                timePicker1.CurrentHour = new Java.Lang.Integer(DateTime.Now.Hour);
                timePicker1.CurrentMinute = new Java.Lang.Integer(DateTime.Now.Minute);

                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.btn_Dateok);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.btn_Datecancel);

                // The buttons belong to the new dialog, so their handlers never pile up across
                // calls.
                btn_Dateok.Click += (c, e) =>
                {
                    try
                    {
                        // Adds the month offset back (picker 2 becomes March) and fixes seconds at
                        // zero. UpdateDisplay then accepts or rejects the result.
                        date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, (int)timePicker1.CurrentHour, (int)timePicker1.CurrentMinute, 00);
                        UpdateDisplay();
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.PageNavagationAlert(ex.Message);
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
                        ViewModel.PageNavagationAlert(ex.Message);
                    }
                };

                datetimedialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void btn_Quit_Click(object sender, EventArgs e)
        {
            try
            {
                // Type "Quit" selects the quit wording in AlertDialog; the count is not shown in
                // that case.
                AlertDialog(0, "Quit");
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void btn_clear_Click(object sender, EventArgs e)
        {
            try
            {
                // After clearing, Email refuses to run, while Save for Later and PDF store
                // DateTime.MinValue.
                date_et.Text = "";
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void btn_pdf_Click(object sender, EventArgs e)
        {
            try
            {
                if (date_et.Text == "")
                    AppGlobal.InsReInsDttm = DateTime.MinValue;
                else
                    AppGlobal.InsReInsDttm = Convert.ToDateTime(date_et.Text);

                // With open violations the user must confirm before the no-violation report runs.
                // The prompt shows objInsViolationList.Count, the size of the whole list, while
                // the test uses the open count in InsViolation.
                if(InsViolation > 0)
                {
                    AlertDialog(objInsViolationList.Count, "No Violation");                    
                }
                else
                {
                    ViewModel.cmdNoVioEmailRptClicked.Execute();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        private void chk_printvionotice_Click(object sender, EventArgs e)
        {
            try
            {
                // Stores the checkbox state as a 16-bit 1 or 0; ViewModel_evtViolationDataReceived
                // reads it back to tick the box.
                ViewModel.PrintRemark = chk_printvionotice.Checked ? Convert.ToInt16(1) : Convert.ToInt16(0);
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void chk_showonlyunabt_Click(object sender, EventArgs e)
        {
            try
            {
                // Checked runs cmdBindAllViolationList and unchecked runs cmdBindViolationList;
                // either result arrives through evtViolationDataReceived.
                if (chk_showonlyunabt.Checked)
                {
                    ViewModel.cmdBindAllViolationList.Execute();
                }
                else
                {
                    ViewModel.cmdBindViolationList.Execute();
                }
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void txt_sstateregno_Click(object sender, EventArgs e)
        {
            try
            {
                // Tapping the underlined registration label opens the registration details.
                ViewModel.cmdNavagateToRegDtls.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        //
        // Summary:
        //     If the device is running low on memory, force a garbage collection
        public override void OnLowMemory()
        {
            base.OnLowMemory();
            // Collects all generations right after the system reports low memory.
            GC.Collect(GC.MaxGeneration);
        }

        private void RemoveUIDeclaration()
        {
            try
            {
                // Drops the list reference while paused; a grid tap then finds null and
                // CompoundImageButtonClick does nothing.
                objInsViolationList = null;
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        private void ViewModel_evtReportDataStart()
        {
            try
            {
                // Dismisses any spinner already shown before making a new one, so only one is on
                // screen. loadinformation's finally block, the alert handler and OnPause dismiss
                // it later.
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                // The final true argument makes the spinner indeterminate.
                objProgressDialog = ProgressDialog.Show(this, "  Perform Inspection  ", "loading...", true);
            }
            catch (Exception ex)
            {
            }
        }
        private void ViewModel_evtCodedlistStarted()
        {
            try
            {
                // Same single-spinner rule for the coded-list load; ViewModel_evtCodedlistReceived
                // dismisses it in its finally block.
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "  Perform Inspection  ", "loading...", true);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds the coded-list popup when the checklist data arrives. Picking a row stores the
        /// choice through OnListItemClick.
        /// </summary>
        private void ViewModel_evtCodedlistReceived()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.ViolationmainPopup);
                dialog.OnCreatePanelView(Resource.Drawable.akemon_outline);

                TextView titleTv = new TextView(this);
                titleTv.Text = "  Coded List";
                titleTv.SetPadding(10, 5, 0, 5);
                titleTv.TextSize = 22;
                dialog.Window.SetTitle(titleTv.Text);
                dialog.Window.SetTitleColor(Color.ParseColor("#FFFFFF"));
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.title_bg);

                // DeviceSize below 10 gets a fixed 600 by 800 pixel window; larger sizes get a
                // 1000-pixel width with the height wrapping its content.
                if (AppGlobal.DeviceSize < 10)
                {
                    dialog.Window.SetLayout(600, 800);
                }
                else
                {
                    dialog.Window.SetLayout(1000, ViewGroup.LayoutParams.WrapContent);
                }

                // The list is bound only when it has entries; with a null or empty list the popup
                // still opens, but empty.
                if (ViewModel.objChecklistList != null &&
                        ViewModel.objChecklistList.Count > 0)
                {
                    GridView popupList = (GridView)dialog.FindViewById(Resource.Id.popupList);

                    popupList.Adapter = new ViolationDetaillookupAdapter(this, ViewModel.objChecklistList, 1);

                    // Removing before adding keeps exactly one click subscription on the grid.
                    popupList.ItemClick -= OnListItemClick;
                    popupList.ItemClick += OnListItemClick;
                }

                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
            finally
            {
                // The spinner is dismissed even when building the popup fails.
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
            }
        }

        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The position indexes objChecklistList, the same list the popup adapter was built
                // from.
                Coded obj = ViewModel.objChecklistList[e.Position];
                // A null code value becomes Int64.MinValue; otherwise the text is parsed, and text
                // that is not numeric throws into the catch.
                AppGlobal.CurrentChecklistID = obj.CodeValueIsNull ? Int64.MinValue : Convert.ToInt64(obj.CodeValue);
                ViewModel.SelectedCheckList = obj.Description;
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        protected override void OnStart()
        {
            base.OnStart();
        }

        //Detected any changes in Screen
        private void ViewModel_evtViolationDataReceived()
        {
            try
            {                
                // Runs first so that InsViolation is current before the Email button is decided
                // below.
                loadinformation();
                
                btn_add.Text = ViewModel.BtnInitlPenaltyText;
                btn_addedit.Text = ViewModel.BtnAddPenaltyText;

                // Only the "no date" value clears the box; for any real date the box is left as
                // the user set it.
                if (AppGlobal.InsReInsDttm == DateTime.MinValue)
                    date_et.Text = "";

                // A remark kept in AppGlobal takes priority over the view model's remark.
                remark_et.Text = !string.IsNullOrEmpty(AppGlobal.PerformInspectionRemark) ? AppGlobal.PerformInspectionRemark : ViewModel.Remark;

                // The additional-penalty box and button need an initial penalty amount. This
                // handler turns them off when there is none and does not turn them back on.
                if (string.IsNullOrEmpty(ViewModel.InitialPnltyAmt))
                {
                    addamt_et.Enabled = false;
                    btn_addedit.Enabled = false;
                }

                // Ticks the box when either the AppGlobal value or the view model's PrintRemark is
                // 1.
                chk_printvionotice.Checked = AppGlobal.PerformInspectionPrintRemark == 1 || ViewModel.PrintRemark == 1 ? true : false;

                // Once a device violation has been added, the PDF (no-violation) path is disabled.
                if (ViewModel.IsDeviceViolationAdded)
                {
                    btn_pdf.Enabled = false;
                }

                // Email is enabled only while at least one violation is open; when disabled, its
                // text is also greyed out.
                if(InsViolation >0 )
                {
                    btn_email.Enabled = true;
                }
                else
                {
                    btn_email.Enabled = false;
                    btn_email.SetTextColor(Color.Gray);
                }

               
            }
            catch (Exception ex)
            {
               ViewModel.PageNavagationAlert(ex.Message);
            }
        }
        private void ViewModel_evtPageNavagationAlert()
        {
            try
            {
                // Clearing the flag keeps the page open after the alert, even if an action set it
                // just before.
                IsBackCalled = false;
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                    objProgressDialog = null;
                }
                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                // A new single-button message dialog that shows ViewModel.AlertMsg; it replaces
                // whatever dialog was open.
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.FlexiblePopUp);

                dialog.SetCanceledOnTouchOutside(false);                

                TextView txtmessage = (TextView)dialog.FindViewById(Resource.Id.flex_popup_message);
                txtmessage.Text = ViewModel.AlertMsg;

                LinearLayout linearOne = (LinearLayout)dialog.FindViewById(Resource.Id.linearone);
                LinearLayout linearTwo = (LinearLayout)dialog.FindViewById(Resource.Id.lineartwo);

                // FlexiblePopUp holds two button rows. This alert shows only the second row, whose
                // OK button closes the dialog; AlertDialog uses the yes/no buttons instead.
                linearOne.Visibility = ViewStates.Gone;
                linearTwo.Visibility = ViewStates.Visible;

                Button btn_yes = (Button)dialog.FindViewById(Resource.Id.btyesbtn);

                btn_yes.Click += (c, e) =>
               {
                   dialog.Dismiss();
               };
                dialog.Show();
            }
            catch (Exception ex)
            {
                // Errors here are only written to the debug log rather than raised as another
                // alert.
                ViewModel.Debug(ex.Message);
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
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// Yes/No confirmation. Type "No Violation" asks whether to complete with violations still
        /// open, and any other Type asks whether to quit. For example, count 3 gives " There are
        /// still 3 violations are exist, ...".
        /// </summary>
        public void AlertDialog(int count, string Type)
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.FlexiblePopUp);
                dialog.SetCanceledOnTouchOutside(false);

                TextView txtmessage = (TextView)dialog.FindViewById(Resource.Id.flex_popup_message);
                Button btn_yes = (Button)dialog.FindViewById(Resource.Id.btyesbtn1);
                Button btn_no = (Button)dialog.FindViewById(Resource.Id.btnobtn2);

                if (Type == "No Violation")
                {
                    txtmessage.Text = " There are still " + count + " violations are exist, do you want Complete the Process ? ";
                }
                else
                {
                    txtmessage.Text = " All changes made in this inspection will be reverted.Do you really want to quit ? ";
                }

                // Yes sets the flag so the activity finishes when paused, then runs the
                // no-violation report command or the quit command, depending on Type.
                btn_yes.Click += (c, e) =>
                {
                    dialog.Dismiss();
                    if (Type == "No Violation")
                    {
                        IsBackCalled = true;
                        ViewModel.cmdNoVioEmailRptClicked.Execute();
                    }
                    else
                    {
                        IsBackCalled = true;
                        ViewModel.cmdQuitInspectionClicked.Execute();
                    }
                };

                btn_no.Click += (c, e) =>
                {
                    // No only cancels the dialog; no command runs and the flag is left unchanged.
                    dialog.Cancel();
                };
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        //
        // Summary:
        //     If user clicks the hardware and software Back event
        public override bool OnKeyDown([Android.Runtime.GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            // Back is consumed here: the flag is set, cmdBack runs, and returning true stops the
            // default back handling. If cmdBack throws, control falls through to the base call,
            // which does the default back handling.
            if (keyCode == Keycode.Back)
            {
                try
                {             
                    IsBackCalled = true;
                    ViewModel.cmdBack.Execute();
                    return true;
                }
                catch (Exception ex)
                {
                    ViewModel.PageNavagationAlert(ex.Message);
                }
            }
            return base.OnKeyDown(keyCode, e);
        }
        /// <summary>
        /// Reached only when OnKeyDown passes Back on to the base class, which happens after
        /// cmdBack fails.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();            
        }
        /// <summary>
        /// Rebuilds the violation grid from the view model's current list and recounts open
        /// violations, then shows the count on the total button.
        /// </summary>
        public void loadinformation()
        {
            try
            {
                ViewModel.Debug("LoadInformation method is calling...");
                // The count and reference are reset first, so a null or empty list shows "OPEN
                // VIOLATION (0) " and leaves the grid as it was.
                objInsViolationList = null;
                InsViolation = 0;
                objInsViolationList = ViewModel.objInsViolationList;

                if (objInsViolationList != null && objInsViolationList.Count > 0)
                {
                    objInspectionResultAdapter = new PerformInspectionAdapter(this, objInsViolationList);
                    List_pi.Visibility = ViewStates.Visible;
                    List_pi.SetBackgroundColor(Color.LightGray);
                    List_pi.Adapter = objInspectionResultAdapter;
                    // Removing before adding keeps exactly one item-click handler when this runs
                    // after each data load.
                    List_pi.ItemClick -= CompoundImageButtonClick;
                    List_pi.ItemClick += CompoundImageButtonClick;

                    // Counts rows whose IsAbated is 0, 2 or 5. For example, values [0, 1, 2, 5, 3]
                    // give 3, shown as "OPEN VIOLATION (3) ".
                    for (int i = 0; i < objInsViolationList.Count; i++)
                    {
                        InsViolation = InsViolation + (objInsViolationList[i].IsAbated == 0 ||
                            objInsViolationList[i].IsAbated == 2 || 
                            objInsViolationList[i].IsAbated == 5 ? 1 : 0);
                    }
                }
                btn_totalviocount.Text = "OPEN VIOLATION (" + InsViolation.ToString() + ") ";

            }
            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
            finally
            {
                // Dismisses the spinner whether loading succeeded or failed.
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
            }
        }
        /// <summary>
        /// Opens an open violation for editing. Rows with any other IsAbated value are ignored, and
        /// the edit marker stays 0.
        /// </summary>
        private void CompoundImageButtonClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                AppGlobal.IsEditViolation = 0;
                if (objInsViolationList != null && objInsViolationList.Count > 0)
                {
                    if (objInsViolationList[e.Position].IsAbated == 0 ||
                            objInsViolationList[e.Position].IsAbated == 2 || 
                            objInsViolationList[e.Position].IsAbated == 5)
                    {
                        AppGlobal.IsEditViolation = 1;
                        // The selected violation id and the edit marker are stored in AppGlobal
                        // for cmdBeginEditViolation to use.
                        AppGlobal.SelectedViolation = objInsViolationList[e.Position].ViolationID;
                        ViewModel.cmdBeginEditViolation.Execute();
                    }
                }
            }

            catch (Exception ex)
            {
                ViewModel.PageNavagationAlert(ex.Message);
            }
        }

        private void UpdateDisplay()
        {
            // Compares against today at midnight, since the short date string converts back to
            // that time. A time earlier today is therefore still accepted: picking 08:00 at 10:00
            // today passes.
            if (Convert.ToDateTime(date) >= Convert.ToDateTime(DateTime.Now.ToShortDateString()))
            {
                // The box holds a four-digit-year year-month-day string. Email, Save for Later and
                // PDF read it back with Convert.ToDateTime, which reads this order in any culture.
                date_et.Text = date.ToString("yyyy-MM-dd");
            }
            else
            {
                // A rejected date puts back the previously stored reinspection date when there is
                // one; otherwise the box keeps its text. The alert follows in either case.
                if (AppGlobal.InsReInsDttm != DateTime.MinValue)
                    date_et.Text = AppGlobal.InsReInsDttm.ToString("yyyy-MM-dd");
                ViewModel.PageNavagationAlert("Start date and time should be greater than the end date and time");
            }
        }
        /// <summary>
        /// Handler for the plain DatePickerDialog; the date it returns goes through the same check
        /// as the date-and-time dialog.
        /// </summary>
        void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDisplay();
        }
        protected override Dialog OnCreateDialog(int id)
        {
            if (id == DATE_DIALOG_ID1)
            {
                // Months are lowered by one for the picker's 0 to 11 range, using the current
                // value of date; any other id returns null.
                return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
            }
            return null;
        }
    }
}
