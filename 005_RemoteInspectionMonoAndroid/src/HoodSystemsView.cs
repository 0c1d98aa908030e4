/*
 * Runs the Android screen for adding or editing a hood system for the registration in
 * AppGlobal.SelectedRegistrationData, with AddHoodSystemsViewModel holding the data. OnCreate
 * fills the header labels and wires the lookup buttons. Each lookup sets ViewModel.CodedValue,
 * runs cmdGetCodedList and records ButtonType and CodeType. When the view model raises
 * evtNotifyCodedList, CodedList shows a filterable grid, and PickCoded writes the chosen entry
 * back into the view model. PropertyActionChanged works out colours, enabled states and due-date
 * visibility from the view model again after a load or a cycle change, and UpdateDateDisplay
 * guards the last-test date. OnResume attaches the view-model events and button handlers; OnPause
 * detaches them, closes open dialogs and finishes the activity once a leave action has set
 * IsBackCalled.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.VM;
using Android.Content.PM;
using Android.Graphics;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// StateAlwaysHidden keeps the soft keyboard closed when the screen opens, and AdjustPan pans
    /// the window rather than resizing it when the keyboard appears.
    /// </summary>
    [Activity(Label = "AddEdit_HoodSystem",Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan)]
    public class HoodSystemsView : BaseView<AddHoodSystemsViewModel>
    {
        public HoodSystemsView() { }


        /// <summary>
        /// Header and field labels are looked up in OnCreate; several of them are recoloured later
        /// to flag required fields.
        /// </summary>
        private TextView txt_rdbusinessname, txt_rdlocation, txt_rdstatereg, txt_hsbmonth, txt_hscycle, txt_duedttm, txt_hsdttm, txt_rdcontact;
        private EditText et_date, et_alduedate;
        private Button btn_hstype, btn_alcmpnysearch, btn_albmsearch, btn_alcyclesearch, btn_hsdate, btn_duedate;
        /// <summary>
        /// Snapshot of ViewModel.CodedList, taken each time CodedList opens; OnCodedListItemClick
        /// indexes into it while the grid shows the unfiltered list.
        /// </summary>
        CodedList HoodCodedList;
        /// <summary>
        /// One dialog field is shared by the coded-list grid, the error popup and the cycle-change
        /// confirmation, so whichever was assigned last is the one OnPause and PickCoded dismiss.
        /// </summary>
        Dialog dialog;
        /// <summary>
        /// Filtered copy of HoodCodedList, rebuilt on every keystroke in either search box;
        /// Gv_PfDetails_ItemClick indexes into it, so it must match what the grid currently shows.
        /// </summary>
        private CodedList bindcodelist;
        /// <summary>
        /// ButtonType picks which view-model fields PickCoded fills (1, 2, 4 or 5), and CodeType 2
        /// makes CodedList show the extra header sections; both are set by the lookup buttons.
        /// </summary>
        int ButtonType, CodeType;
        private CheckBox chk_hslisreq, chk_test;
        /// <summary>
        /// Label text read from the repository in OnCreate; when it is empty, a fixed "System ID#"
        /// prefix is used in its place.
        /// </summary>
        private string StateRegNo = string.Empty;
        /// <summary>
        /// Id passed to OnCreateDialog; only this id produces a dialog there, and any other id gets
        /// null.
        /// </summary>
        private const int DATE_DIALOG_ID = 0;

        /// <summary>
        /// The date being edited, shared between the pickers and UpdateDateDisplay, which decides
        /// whether it is stored as LastTestDate.
        /// </summary>
        DateTime date;
        ProgressDialog spinner;
        /// <summary>
        /// Set by every leave action (back key, back, submit and cancel buttons); OnPause checks it
        /// and calls Finish so the activity is not kept on the back stack.
        /// </summary>
        bool IsBackCalled = false;
        Button performback_btn, btn_uxmit, btn_ucancel;
        /// <summary>
        /// Field-usage code for the state registration label; OnCreate maps 'M', 'Y' and 'N' to
        /// red, black and silver, and any other value to dark blue.
        /// </summary>
        char lblStateRegNo;
        Button btn_Dateok, btn_Datecancel, button4;
        DatePicker datePicker1;
        TimePicker timePicker1;
        Dialog datetimedialog;

        /// <summary>
        /// Inflates the HoodSystems layout once the view model is attached; the FindViewById calls
        /// in OnCreate depend on this layout being in place.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.HoodSystems);
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Mirror of OnResume: every subscription added there is removed here, so handlers are not
        /// stacked when the screen pauses and resumes again.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                // The progress spinner and dialog are closed and cleared so that no window stays
                // attached to an activity that is going away; OnResume creates fresh ones.
                if (this.spinner != null)
                {
                    spinner.Dismiss();
                    spinner = null;
                }
                if (this.dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }
                ViewModel.evtHoodSystemError -= ViewModel_evtHoodSystemError;
                ViewModel.evtNotifyCodedList -= ViewModel_evtNotifyCodedList;
                ViewModel.evtLoadHoodSystemFinished -= ViewModel_evtLoadHoodSystemFinished;
                ViewModel.evtAddHoodSystemStarted -= ViewModel_evtAddHoodSystemStarted;
                ViewModel.evtAddHoodSystemFinished -= ViewModel_evtAddHoodSystemFinished;
                

                performback_btn.Click -= performback_btn_Click;
                btn_uxmit.Click -= btn_uxmit_Click;
                btn_ucancel.Click -= btn_ucancel_Click;
                chk_test.Click -= chk_test_Click;

                // A leave action seen before the pause ends the activity here instead of leaving
                // it paused in the back stack.
                if (IsBackCalled)
                {
                    Finish();
                }
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Subscriptions go here rather than in OnCreate so that they pair with the removals in
        /// OnPause on every resume.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {            
                dialog = new Dialog(this);
                spinner = new ProgressDialog(this);

                ViewModel.evtHoodSystemError += ViewModel_evtHoodSystemError;
                ViewModel.evtNotifyCodedList += ViewModel_evtNotifyCodedList;
                ViewModel.evtLoadHoodSystemFinished += ViewModel_evtLoadHoodSystemFinished;
                ViewModel.evtAddHoodSystemStarted += ViewModel_evtAddHoodSystemStarted;
                ViewModel.evtAddHoodSystemFinished += ViewModel_evtAddHoodSystemFinished;

                performback_btn.Click += performback_btn_Click;
                btn_uxmit.Click += btn_uxmit_Click;
                btn_ucancel.Click += btn_ucancel_Click;
                chk_test.Click += chk_test_Click;
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
            }
            
        }

        
        /// <summary>
        /// Keeps ViewModel.IsTestRecords as an Int16 flag: 1 when the box is ticked and 0 when it
        /// is not; PropertyActionChanged reads it back to set the box.
        /// </summary>
        private void chk_test_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_test.Checked == true)
                {
                    ViewModel.IsTestRecords = Convert.ToInt16(1);
                }
                else
                {
                    ViewModel.IsTestRecords = Convert.ToInt16(0);
                }
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// The three footer buttons only set IsBackCalled here; the activity is finished later in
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
        /// The base handler runs first, then the flag is set and the view model's back command
        /// runs.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                IsBackCalled = true;
                this.ViewModel.cmdBack.Execute();
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
            }
            
        }

        /// <summary>
        /// Three guarded phases: choosing the orientation or sending the user to login, binding
        /// views and header text, then wiring edit mode and the click handlers. Each phase catches
        /// its own exception, so a failure in one still lets the later phases run.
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
                        RequestedOrientation = ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        RequestedOrientation = ScreenOrientation.SensorPortrait;
                    }
                }
                else
                {
                    LoginView.DoLogin();
                }
            }
            catch(Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
            }
            
            try
            {
                txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
                txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_rdlocation);
                txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_rdstatereg);
                txt_hsbmonth = FindViewById<TextView>(Resource.Id.txt_hsbmonth);
                txt_hscycle = FindViewById<TextView>(Resource.Id.txt_hscycle);
                txt_duedttm = FindViewById<TextView>(Resource.Id.txt_duedttm);
                txt_hsdttm = FindViewById<TextView>(Resource.Id.txt_hsdttm);
                txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_rdcontact);
                // The business name is drawn in dark blue as part of the header; the balance below
                // is red.
                txt_rdbusinessname.SetTextColor(Color.DarkBlue);

                et_date = FindViewById<EditText>(Resource.Id.et_date);
                btn_hstype = FindViewById<Button>(Resource.Id.btn_hstype);
                btn_alcmpnysearch = FindViewById<Button>(Resource.Id.btn_alcmpnysearch);
                btn_albmsearch = FindViewById<Button>(Resource.Id.btn_albmsearch);
                btn_alcyclesearch = FindViewById<Button>(Resource.Id.btn_alcyclesearch);
                chk_hslisreq = FindViewById<CheckBox>(Resource.Id.chk_hslisreq);
                chk_test = FindViewById<CheckBox>(Resource.Id.chk_test);

                btn_hsdate = FindViewById<Button>(Resource.Id.btn_hsdate);
                btn_duedate = FindViewById<Button>(Resource.Id.btn_duedate);
                et_alduedate = FindViewById<EditText>(Resource.Id.et_alduedate);

                performback_btn = FindViewById<Button>(Resource.Id.performback_btn);
                btn_uxmit = FindViewById<Button>(Resource.Id.btn_uxmit);
                btn_ucancel = FindViewById<Button>(Resource.Id.btn_ucancel);

                btn_hsdate.Enabled = true;
                
                // The state registration label comes from repository key 7410002, and its
                // field-usage code from the same key sets the colour below.
                StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                if (string.IsNullOrEmpty(StateRegNo))
                {
                    // Html.FromHtml turns the <u> tags into underlined text; the registration
                    // number follows the label, for example a label "Reg" and RegNo 12 give an
                    // underlined "Reg 12".
                    txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + "System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                else
                    txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);

                lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                Android.Graphics.Color stateRegColor = Android.Graphics.Color.DarkBlue;
                if (lblStateRegNo == 'M')
                    stateRegColor = Android.Graphics.Color.Red;
                else if (lblStateRegNo == 'Y')
                    stateRegColor = Android.Graphics.Color.Black;
                else if (lblStateRegNo == 'N')
                    stateRegColor = Android.Graphics.Color.Silver;
                else
                    stateRegColor = Android.Graphics.Color.DarkBlue;

                txt_rdstatereg.SetTextColor(stateRegColor);

                txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " +
                                       AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                // The balance field is empty when TotalBalanceIsNull is set; otherwise it shows
                // TotalBalance in red.
                txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                txt_rdcontact.SetTextColor(Color.Red);

                // Starts the working date at today's midnight; the last-test date box stays empty
                // until a date is picked.
                date = DateTime.Today;

                et_date.Text = "";

                // The due-date views start hidden; PropertyActionChanged shows them only for an
                // edited system that needs inspection.
                et_alduedate.Visibility = ViewStates.Invisible;
                btn_duedate.Visibility = ViewStates.Invisible;
                txt_duedttm.Visibility = ViewStates.Invisible;
            }
            catch(Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
            }


            try
            {
                // In edit mode the view model loads the existing record; its
                // evtLoadHoodSystemFinished event leads to PropertyActionChanged, which fills the
                // controls from what was loaded.
                if (AppGlobal.IsEditSystem)
                {
                    ViewModel.cmdIsEditHoodSystem.Execute();
                }        

                // Ticking inspection-required stores 1 (otherwise 0) and paints the base-month and
                // cycle labels in the #C90202 highlight, as PropertyActionChanged does on load.
                chk_hslisreq.Click += (object sender, EventArgs e) =>
                {
                    try
                    {
                        ViewModel.IsInspectionReq = chk_hslisreq.Checked ? Convert.ToInt16("1") : Convert.ToInt16("0");
                            txt_hsbmonth.SetTextColor((ViewModel.IsInspectionReq == 1) ? Android.Graphics.Color.ParseColor("#C90202") : Android.Graphics.Color.Black);
                            txt_hscycle.SetTextColor((ViewModel.IsInspectionReq == 1) ? Android.Graphics.Color.ParseColor("#C90202") : Android.Graphics.Color.Black);
                    }
                    catch (Exception ex)
                    {
                        this.ViewModel.NotifyErrorToUI(ex.Message);
                    }                
                };

                // Each lookup button names a coded list in CodedValue, asks the view model to
                // fetch it, and records which field the pick fills (ButtonType) and how the dialog
                // is laid out (CodeType). This button uses CodeType 2, which shows the extra grid
                // header sections.
                btn_hstype.Click += (object sender, EventArgs e) =>
                {
                    ViewModel.CodedValue = "4933";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 1;
                    CodeType = 2;
                };

                // Testing-company lookup; ButtonType 2 also makes PickCoded store the company id
                // carried in Custom1.
                btn_alcmpnysearch.Click += (object sender, EventArgs e) =>
                {
                    ViewModel.CodedValue = "SERVICECOMPANY";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 2;
                    CodeType = 1;
                  
                };

                // Base-month lookup; ButtonType 4 fills InsBaseMonthCode and InsBaseMonthDesc.
                btn_albmsearch.Click += (object sender, EventArgs e) =>
                {
                    ViewModel.CodedValue = "2510";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 4;
                    CodeType = 1;
                    
                };

                // Inspection-cycle lookup; ButtonType 5 may ask for confirmation in edit mode
                // before the cycle changes.
                btn_alcyclesearch.Click += (object sender, EventArgs e) =>
                {
                    ViewModel.CodedValue = "OTHER_INSCYCLE";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 5;
                    CodeType = 1;
                };

                // Clears the current last-test date before the picker opens, so pressing Cancel in
                // the picker leaves no date: the box stays empty and LastTestDate stays MinValue.
                btn_hsdate.Click += (object sender, EventArgs e) => {
                    try
                    {
                        et_date.Text = "";
                        ViewModel.LastTestDate = DateTime.MinValue;

                        date = DateTime.Today;
                        ShowDateTimeDialog();
                    }
                    catch (Exception ex)
                        {
                            this.ViewModel.NotifyErrorToUI(ex.Message);
                        }
                };
            }
            catch(Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Builds a new date-and-time dialog every time it is called, closing any earlier one
        /// first. OK turns the picked values into date and hands it to UpdateDateDisplay; Cancel
        /// just closes the dialog.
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
                // Window features must be requested before content is set on an Android window, so
                // this call comes before SetContentView.
                datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                datetimedialog.Window.SetGravity(GravityFlags.Center);
                // Touching outside does not dismiss the dialog; only OK or Cancel close it.
                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.SetContentView(Resource.Layout.MonoDateTimePicker);

                // Fixed widths of 550 pixels (DeviceSize 7 in orientation 0) and 575 pixels
                // (DeviceSize 6); every other case wraps the content.
                if (AppGlobal.DeviceSize == 7 && AppGlobal.Orientation == 0)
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

                button4 = (Button)datetimedialog.FindViewById(Resource.Id.btnDTClear);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.dpDP);
                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.dpTP);
                // Android date pickers count months from 0, so the current month is lowered by one
                // here and raised again when OK builds the date; for example, the fourth month is
                // shown as picker month 3. The pickers start at the current time, not at the field
                // date.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                // The time picker uses a 24-hour view and starts at the current hour and minute.
                timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                timePicker1.CurrentHour = new Java.Lang.Integer(DateTime.Now.Hour);
                timePicker1.CurrentMinute = new Java.Lang.Integer(DateTime.Now.Minute);

                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.btnDateok);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.btnDatecancel);

                // Each call creates new OK and Cancel buttons in a new dialog, so these handlers
                // attach to fresh views and are not stacked.
                btn_Dateok.Click += delegate (object c, EventArgs e)
                {
                    try
                    {
                        // Seconds are fixed at 0; an invalid combination would throw and be
                        // reported through NotifyErrorToUI.
                        date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, (int)timePicker1.CurrentHour, (int)timePicker1.CurrentMinute, 0);
                        UpdateDateDisplay();
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        this.ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };
                btn_Datecancel.Click += delegate (object c, EventArgs e)
                {
                    try
                    {
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        this.ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };
                datetimedialog.Show();
            } catch (Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
            }

    }

        /// <summary>
        /// Replaces any open spinner with a new progress dialog whose message is
        /// ViewModel.ErrorMsg, so at most one spinner from this handler is on screen.
        /// </summary>
        private void ViewModel_evtAddHoodSystemStarted()
        {
            try
            {
                if (this.spinner != null)
                    this.spinner.Dismiss();

                spinner = ProgressDialog.Show(this, " HoodSystem ", ViewModel.ErrorMsg);
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Closes the spinner opened when the add started; the field keeps pointing at the closed
        /// dialog until OnPause clears it.
        /// </summary>
        private void ViewModel_evtAddHoodSystemFinished()
        {
            try
            {
                if (this.spinner != null)
                    this.spinner.Dismiss();
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Raised once the view model has fetched the list asked for by a lookup button; opens the
        /// picker grid for it.
        /// </summary>
        private void ViewModel_evtNotifyCodedList()
        {
            try
            {
                CodedList();
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Runs after the view model finishes loading a hood system, so the controls reflect the
        /// loaded values.
        /// </summary>
        private void ViewModel_evtLoadHoodSystemFinished()
        {
            try
            {
                PropertyActionChanged();
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Shows ViewModel.ErrorMsg in the shared alert layout with only the message section
        /// visible. An OK tap closes it, and any exception here is dropped rather than reported.
        /// </summary>
        private void ViewModel_evtHoodSystemError()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.HoodSystemsAlertPopup);
                dialog.SetCanceledOnTouchOutside(false);

                TextView txt_alertmsg = (TextView)dialog.FindViewById(Resource.Id.txt_alertmsg);
                txt_alertmsg.Text = ViewModel.ErrorMsg;

                LinearLayout ll_serialno = (LinearLayout)dialog.FindViewById(Resource.Id.ll_serialno);
                LinearLayout ll_alertmsg = (LinearLayout)dialog.FindViewById(Resource.Id.ll_alertmsg);
                // The same popup layout also holds a serial-number section; it is hidden so only
                // the message row shows.
                ll_serialno.Visibility = ViewStates.Gone;
                ll_alertmsg.Visibility = ViewStates.Visible;

                Button btn_alertok = (Button)dialog.FindViewById(Resource.Id.btnAlertok);
                btn_alertok.Click += (s, e) =>
                {
                   dialog.Dismiss();
                };              
                dialog.Show();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets every dependent control from the view model: the test-date colour and text, the
        /// checkboxes, the due-date views and which lookups stay editable. It is called after a
        /// load, after a cycle pick and after the cycle-change confirmation.
        /// </summary>
        private void PropertyActionChanged()
        {
            try
            {                
                // A cycle code listed in AppGlobal.CycleReqLstInsDt makes the test-date label red
                // and enables the date button.
                bool ActualTestDate = (AppGlobal.CycleReqLstInsDt.Contains(ViewModel.InsCycleCode)) ? true : false;               
                txt_hsdttm.SetTextColor(ActualTestDate ? Android.Graphics.Color.ParseColor("#C90202") : Android.Graphics.Color.Black);

                // DateTime.MinValue means no last-test date, which is shown as an empty box; any
                // other value is shown as MM-dd-yy.
                et_date.Text = (ViewModel.LastTestDate != DateTime.MinValue) ? ViewModel.LastTestDate.ToString("MM-dd-yy") : "";
                chk_hslisreq.Checked = (ViewModel.IsInspectionReq == 1);
                // The date button is enabled only for cycles that require a last test date.
                btn_hsdate.Enabled = (ActualTestDate == true) ? true : false;

                // The due-date views are hidden first and shown again below only when all the edit
                // conditions hold, so they never stay visible from an earlier state.
                et_alduedate.Visibility = ViewStates.Invisible;
                btn_duedate.Visibility = ViewStates.Invisible;
                txt_duedttm.Visibility = ViewStates.Invisible;
                txt_hsbmonth.SetTextColor((ViewModel.IsInspectionReq == 1) ? Android.Graphics.Color.ParseColor("#C90202") : Android.Graphics.Color.Black);
                txt_hscycle.SetTextColor((ViewModel.IsInspectionReq == 1) ? Android.Graphics.Color.ParseColor("#C90202") : Android.Graphics.Color.Black);

                // Only an edited system whose IsDeviceDB is neither 1 nor Int16.MinValue takes
                // this branch. There, the inspection-required box and the base-month and cycle
                // lookups are locked, and the due date is shown when inspection is required.
                if (AppGlobal.IsEditSystem && ViewModel.IsDeviceDB != 1 && ViewModel.IsDeviceDB != Int16.MinValue)
                {
                    if (ViewModel.IsInspectionReq == 1)
                    {
                        et_alduedate.Visibility = ViewStates.Visible;
                        btn_duedate.Visibility = ViewStates.Visible;
                        txt_duedttm.Visibility = ViewStates.Visible;
                        et_alduedate.Text = ViewModel.NextDueDate;
                    }

                    chk_hslisreq.Enabled = false;
                    btn_albmsearch.Enabled = false;
                    btn_alcyclesearch.Enabled = false;
                }
                else
                {
                    chk_hslisreq.Enabled = true;
                    btn_albmsearch.Enabled = true;
                    btn_alcyclesearch.Enabled = true;
                }

                // Only the value 1 ticks the test-records box; 0, MinValue and any other value
                // leave it clear.
                if (ViewModel.IsTestRecords == 1)
                {
                    chk_test.Checked = true;
                }
                else
                {
                    chk_test.Checked = false;
                }
            }
            catch(Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
            }            
        }

        /// <summary>
        /// Accepts a date only when its calendar day is today or earlier; the time of day is
        /// ignored, so a time later today still passes. A future date clears the box, resets
        /// LastTestDate to MinValue and reports an error.
        /// </summary>
        void UpdateDateDisplay()
        {
          
            try
            {
               
                if(date.Date <= DateTime.Today)
                {
                    et_date.Text = date.ToString("MM-dd-yy");
                    ViewModel.LastTestDate = date;
                }
                else
                {
                    et_date.Text = "";
                    ViewModel.LastTestDate = DateTime.MinValue;
                    ViewModel.NotifyErrorToUI("Date should not be in future");
                }
            }
            catch(Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Called back by the DatePickerDialog made in OnCreateDialog; it stores the picked date
        /// and runs the same checks as the OK button of ShowDateTimeDialog.
        /// </summary>
        void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDateDisplay();
        }

        protected override Dialog OnCreateDialog(int id)
        {
            if (id == DATE_DIALOG_ID)
            {
                // Seeds the picker from date with the month lowered by one, because
                // DatePickerDialog counts months from 0.
                return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
            }
            return null;
        }

        #region "Coded List"
        /// <summary>
        /// Opens the coded-list picker for the lookup that ran last. Typing in the value box
        /// filters by CodeValue with a case-sensitive match, while the description box filters by
        /// Description in any case. For example, "ab" finds no match in "AB1" by value, but "fire"
        /// matches "Fire Hood" by description.
        /// </summary>
        public void CodedList()
        {
            try
            {
                HoodCodedList = ViewModel.CodedList;
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.CodedListDetails);
                dialog.Window.SetBackgroundDrawableResource(Resource.Color.MonoTransparent);
                dialog.SetTitle("Coded Details");

                // A DeviceSize above 10 gets a fixed 1000-pixel width; anything else wraps its
                // content.
                if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(1000, ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }

                EditText custtxt_codevalue = dialog.FindViewById<EditText>(Resource.Id.custtxt_codevalue);
                EditText custtxt_codedesc = dialog.FindViewById<EditText>(Resource.Id.custtxt_codedesc);


                // CodeType 2, set only by the hood-system-type lookup, shows the serial section
                // and the extra header views in the grid.
                if (CodeType == 2)
                {                   
                    dialog.FindViewById<LinearLayout>(Resource.Id.flowserial).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.ll_hdr_vm).Visibility = ViewStates.Visible;                 
                    dialog.FindViewById<TextView>(Resource.Id.txtvalue).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.ll_hdr_vw).Visibility = ViewStates.Visible;
                }

                dialog.Window.SetSoftInputMode(SoftInput.AdjustPan);               
                GridView Gv_PfDetails = (GridView)dialog.FindViewById(Resource.Id.Gv_PfDetails);

                // With an empty or null list, no adapter or click handler is set, so the grid
                // stays empty and nothing can be picked.
                if (HoodCodedList != null && HoodCodedList.Count > 0)
                {
                    Gv_PfDetails.Adapter = new LookupControl(this, HoodCodedList, 2);
                    Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                    Gv_PfDetails.ItemClick += OnCodedListItemClick;
                }

                custtxt_codevalue.TextChanged += delegate
                {
                    try
                    {
                        // A new filtered list on every keystroke means results never pile up from
                        // earlier searches.
                        bindcodelist = new CodedList();
                        if (!String.IsNullOrEmpty(custtxt_codevalue.Text))
                        {

                            if (HoodCodedList != null && HoodCodedList.Count > 0)
                            {
                                Coded m = null;

                                for (int i = 0; i < HoodCodedList.Count; i++)
                                {
                                    m = new Coded();

                                    if (!String.IsNullOrEmpty(HoodCodedList[i].CodeValue) && (HoodCodedList[i].CodeValue).Contains(custtxt_codevalue.Text))
                                    {

                                        m.CodeValue = HoodCodedList[i].CodeValue;
                                        m.Description = HoodCodedList[i].Description;
                                        // Custom1 carries the CodeID as text; PickCoded turns it
                                        // back into CompanyID for the testing-company lookup.
                                        m.Custom1 = HoodCodedList[i].CodeID.ToString();
                                        bindcodelist.Add(m);
                                    }
                                }

                                if (bindcodelist != null && bindcodelist.Count > 0)
                                {
                                    // While a filter is active, the grid must index bindcodelist,
                                    // so the full-list handler is removed and the filtered handler
                                    // is attached exactly once (removed first, then added).
                                    Gv_PfDetails.Adapter = new LookupControl(this, bindcodelist, 2);
                                    Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                                    Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                                    Gv_PfDetails.ItemClick += Gv_PfDetails_ItemClick;
                                }
                                else
                                {
                                    // No match leaves the grid with no adapter, so nothing can be
                                    // picked until the filter changes.
                                    Gv_PfDetails.Adapter = null;
                                }
                            }
                        }
                        else
                        {
                            // An empty search box restores the full list and switches the click
                            // handler back to the one that indexes HoodCodedList.
                            if (HoodCodedList != null && HoodCodedList.Count > 0)
                            {
                                Gv_PfDetails.Adapter = new LookupControl(this, HoodCodedList, 2);
                                Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                                Gv_PfDetails.ItemClick += OnCodedListItemClick;
                                Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                            }
                            else
                            {
                                Gv_PfDetails.Adapter = null;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        this.ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };
                // Same switching as the value filter, but the match uppercases both sides, so
                // letter case does not matter.
                custtxt_codedesc.TextChanged += delegate
                {
                    try
                    {
                        bindcodelist = new CodedList();
                        if (!String.IsNullOrEmpty(custtxt_codedesc.Text))
                        {
                            if (HoodCodedList != null && HoodCodedList.Count > 0)
                            {
                                Coded m = null;

                                for (int i = 0; i < HoodCodedList.Count; i++)
                                {
                                    m = new Coded();

                                    if (!String.IsNullOrEmpty(HoodCodedList[i].Description) && (HoodCodedList[i].Description).ToUpper().Contains(custtxt_codedesc.Text.ToUpper()))
                                    {
                                        m.CodeValue = HoodCodedList[i].CodeValue;
                                        m.Description = HoodCodedList[i].Description;
                                        m.Custom1 = HoodCodedList[i].CodeID.ToString();
                                        bindcodelist.Add(m);
                                    }
                                }
                                if (bindcodelist != null && bindcodelist.Count > 0)
                                {
                                    Gv_PfDetails.Adapter = new LookupControl(this, bindcodelist, 2);
                                    Gv_PfDetails.ItemClick -= OnCodedListItemClick;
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
                            if (HoodCodedList != null && HoodCodedList.Count > 0)
                            {
                                Gv_PfDetails.Adapter = new LookupControl(this, HoodCodedList, 2);
                                Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                                Gv_PfDetails.ItemClick += OnCodedListItemClick;
                                Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                            }
                            else
                            {
                                Gv_PfDetails.Adapter = null;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        this.ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };
                dialog.Show();
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Used while the grid shows the unfiltered list, so the position indexes HoodCodedList
        /// directly.
        /// </summary>
        protected void OnCodedListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            PickCoded(HoodCodedList, e.Position);
        }

        protected void Gv_PfDetails_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Positions index bindcodelist, the filtered list the grid shows.
            PickCoded(bindcodelist, e.Position);
        }

        /// <summary>
        /// Writes the entry at the given position into the view-model fields chosen by ButtonType,
        /// then closes the picker. A ButtonType with no matching branch just closes it.
        /// </summary>
        void PickCoded(CodedList list, int position)
        {
            try
            {
                Coded Obj = list[position];
                if (ButtonType == 1) //InspectionType
                {
                   ViewModel.HoodSystemTypeCode = Obj.CodeValue;
                   ViewModel.HoodSystemTypeDesc = Obj.Description;
                }
                else if (ButtonType == 2) //TestingCompany
                {
                    ViewModel.TestCompanyCode = Obj.CodeValue;
                    ViewModel.TestCompanyDesc = Obj.Description;
                    // An empty Custom1 stores long.MinValue as the company id instead of
                    // converting the text.
                    ViewModel.CompanyID = (!string.IsNullOrEmpty(Obj.Custom1)) ? Convert.ToInt64(Obj.Custom1) : long.MinValue;
                }
                else if (ButtonType == 4) //IROnSiteOTSbasis
                {
                    ViewModel.InsBaseMonthCode = Obj.CodeValue;
                    ViewModel.InsBaseMonthDesc = Obj.Description;
                }
                else if (ButtonType == 5)//InspectionCycle
                {
                    // In edit mode, changing an already set cycle to a different code needs
                    // confirmation. AlertDialog replaces the picker in the shared dialog field,
                    // and the return skips the Dismiss below, which would otherwise close the
                    // confirmation.
                    if (AppGlobal.IsEditSystem && !String.IsNullOrEmpty(ViewModel.InsCycleCode) && ViewModel.InsCycleCode != Obj.CodeValue)
                    {
                        AlertDialog(Obj.CodeValue, Obj.Description);
                        return;
                    }
                    else
                    {
                        // A new or unchanged cycle is stored at once, and PropertyActionChanged
                        // updates the date button and colours for it.
                        ViewModel.InsCycleCode = Obj.CodeValue;
                        ViewModel.InsCycleDesc = Obj.Description;
                        PropertyActionChanged();
                    }
                }
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Asks before changing the cycle of an edited system. Yes stores the new code and
        /// description and updates the controls; No only closes the prompt and keeps the old cycle.
        /// Any spinner and the picker dialog are closed first, and the prompt takes over the shared
        /// dialog field.
        /// </summary>
        public void AlertDialog(string Value, string Desc)
        {
            try
            {
                if (this.spinner != null)
                    this.spinner.Dismiss();

                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.HoodSystemsAlertPopup);
                dialog.SetCanceledOnTouchOutside(false);

                TextView txt_alertmsg = (TextView)dialog.FindViewById(Resource.Id.txt_alertmsg);
                Button btnAlertyes = (Button)dialog.FindViewById(Resource.Id.btnAlertyes);
                Button btnAlertno = (Button)dialog.FindViewById(Resource.Id.btnAlertno);

                txt_alertmsg.Text = "Changing the Cycle will change all the inspections that are scheduled. Do you want to continue?";
                // Value and Desc are captured by the handler, so the confirmed cycle is the one
                // picked in the grid even after the grid dialog has closed.
                btnAlertyes.Click += (s, e) => {
                    if (dialog != null)
                    {
                        dialog.Dismiss();
                    }
                    ViewModel.InsCycleCode = Value;
                    ViewModel.InsCycleDesc = Desc;
                    PropertyActionChanged();
                };

                btnAlertno.Click += (s, e) => {
                    dialog.Dismiss();
                };

                dialog.Show();
            }
            catch (Exception ex)
            {
                this.ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        #endregion
    }
}
