/*
 * Android activity that edits a generator's lookup fields, flags and last test date on an
 * AddGeneratorsViewModel, under a header for the currently selected registration. OnCreate binds
 * the views, fills the header and wires the lookup buttons; each lookup button records which field
 * it targets in ButtonType and asks the ViewModel for a coded list. OnResume subscribes to the
 * ViewModel events: the coded-list event opens a filterable pick dialog whose selection PickCoded
 * writes back, and the load-finished event runs PropertyActionChanged to sync the controls.
 * OnPause undoes those subscriptions and finishes the activity once a back, submit or cancel flag
 * is set. The single `dialog` field is reused in turn by the pick list, the error box and the
 * cycle-change confirmation.
 */
using System;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using ZENDATRO.Phoenix.Object.Inspection;
using Android.Content.PM;
using Android.Graphics;
using Android.Text;
using RemoteInspection.VM;

namespace RemoteInspection.MonoAndroid
{
    [Activity(Label = "AddEdit_Generators", Theme = "@style/Remote.AppTheme",WindowSoftInputMode=SoftInput.StateAlwaysHidden | SoftInput.AdjustPan)]
    public class GeneratorsView : BaseView<RemoteInspection.VM.AddGeneratorsViewModel>
    {
        /// <summary>
        /// Header labels and field captions; the due-date label starts hidden and only
        /// PropertyActionChanged can reveal it.
        /// </summary>
        TextView txt_rdbusinessname, txt_rdlocation, txt_rdstatereg, tv_cycle, tv_bsemonth, tv_ltd, txt_duedttm, txt_rdcontact;
        /// <summary>
        /// et_ltdvalue shows the chosen last test date as MM-dd-yy; et_alduedate shows
        /// ViewModel.NextDueDate in edit mode.
        /// </summary>
        EditText et_ltdvalue, et_alduedate;
        Button btn_GManufSearch, btn_GFuelTypeSearch, btn_GEnclosureSearch, btn_GBMonthsearch, btn_GCyclesearch, btn_GLTDatesearch, btn_duedate,button4;
        /// <summary>
        /// Full coded list copied from ViewModel.CodedList when a pick dialog opens; grid positions
        /// index this list while no filter text is entered.
        /// </summary>
        CodedList NotesCodedList;
        /// <summary>
        /// One dialog slot shared by the coded pick list, the error box and the cycle confirmation,
        /// so opening one replaces the other; OnPause dismisses and nulls it.
        /// </summary>
        Dialog dialog;
        /// <summary>
        /// Filtered copies of NotesCodedList rebuilt on every keystroke in either search box;
        /// Gv_PfDetails_ItemClick indexes it.
        /// </summary>
        CodedList bindcodelist;
        /// <summary>
        /// ButtonType (1 to 5) chooses which ViewModel code/description pair PickCoded fills;
        /// CodeType 2 makes CodedList show its search sections.
        /// </summary>
        int ButtonType,CodeType;
        CheckBox chk_iirequired, chk_test;
        /// <summary>
        /// Pending date from the date/time picker, checked against today by UpdateDateDisplay
        /// before it reaches ViewModel.LastTestDate.
        /// </summary>
        DateTime date;
        const int DATE_DIALOG_ID = 0;
        ProgressDialog spinner;
        string StateRegNo = string.Empty;
        /// <summary>
        /// Set by the back key and by the back, submit and cancel buttons; OnPause finishes the
        /// activity when it is true.
        /// </summary>
        bool IsBackCalled = false;
        Button performback_btn;
        Button btn_uxmit;
        Button btn_ucancel;
        /// <summary>
        /// Usage flag for the state registration field, compared against 'M', 'Y' and 'N' to colour
        /// its label.
        /// </summary>
        Char lblStateRegNo;
        Button btn_Dateok, btn_Datecancel;
        DatePicker datePicker1;
        TimePicker timePicker1;
        Dialog datetimedialog;

        /// <summary>
        /// Inflates the layout; any failure is routed to the ViewModel as an error message rather
        /// than thrown.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.AddGenerators);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
            
        }

        /// <summary>
        /// Undoes every subscription made in OnResume so handlers do not stack up across
        /// pause/resume cycles.
        /// </summary>
        protected override void OnPause()
        {
            try
            {
                base.OnPause();
                
                // Nulling the field lets the next OnResume start from a fresh Dialog.
                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }
                ViewModel.evtGeneratorError -= ViewModel_evtGeneratorError;
                ViewModel.evtNotifyCodedList -= ViewModel_evtNotifyCodedList;
                ViewModel.evtLoadGeneratorFinished -= ViewModel_evtLoadGeneratorFinished;                
                ViewModel.evtAddGeneratorStarted -= ViewModel_evtAddGeneratorStarted;
                ViewModel.evtAddGeneratorFinished -= ViewModel_evtAddGeneratorFinished;
                chk_test.Click -= chk_test_Click;
                performback_btn.Click -= performback_btn_Click;
                btn_uxmit.Click -= btn_uxmit_Click;
                btn_ucancel.Click -= btn_ucancel_Click;
                // Finishing here, after the handlers are detached, closes the screen once the user
                // has chosen to leave by one of the flagged routes.
                if (IsBackCalled)
                {
                    Finish();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Runs after OnCreate on every resume, so the view fields bound there are already set when
        /// these click handlers attach.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // Fresh dialog and spinner instances per resume; the event handlers below dismiss
                // and replace them as needed.
                dialog = new Dialog(this);
                spinner = new ProgressDialog(this);
                ViewModel.evtGeneratorError += ViewModel_evtGeneratorError;
                ViewModel.evtNotifyCodedList += ViewModel_evtNotifyCodedList;
                ViewModel.evtLoadGeneratorFinished += ViewModel_evtLoadGeneratorFinished;
                ViewModel.evtAddGeneratorStarted += ViewModel_evtAddGeneratorStarted;
                ViewModel.evtAddGeneratorFinished += ViewModel_evtAddGeneratorFinished;
                performback_btn.Click += performback_btn_Click;
                btn_uxmit.Click += btn_uxmit_Click;
                btn_ucancel.Click += btn_ucancel_Click;
                chk_test.Click += chk_test_Click;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// These three button handlers only raise the leave flag; OnPause acts on it.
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
        /// The base call runs first, then the flag is set and the ViewModel's back command runs.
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
        /// Mirrors the test-record checkbox into ViewModel.IsTestRecords as 1 or 0;
        /// PropertyActionChanged maps it back onto the checkbox.
        /// </summary>
        void chk_test_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_test.Checked)
                { ViewModel.IsTestRecords = 1; }
                else
                { ViewModel.IsTestRecords = 0; }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Orientation comes from AppGlobal: 1 gives sensor landscape, 0 gives sensor portrait, and
        /// any other value leaves the default.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                if (VM.AppGlobal.SelectedRegistrationData != null)
                {

                    if (VM.AppGlobal.Orientation == 1)
                        this.RequestedOrientation = ScreenOrientation.SensorLandscape;
                    else if (VM.AppGlobal.Orientation == 0)
                        this.RequestedOrientation = ScreenOrientation.SensorPortrait;

                }
                else
                {
                    // Execution continues after this call; with no selected registration, the
                    // header reads in the next block throw and land in its catch.
                    LoginView.DoLogin();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

            try
            {
                txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
                txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_rdlocation);
                txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_rdstatereg);
                txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_rdcontact);
                txt_rdbusinessname.SetTextColor(Color.DarkBlue);
                tv_cycle = FindViewById<TextView>(Resource.Id.tv_cycle);
                tv_bsemonth = FindViewById<TextView>(Resource.Id.tv_bsemonth);
                tv_ltd = FindViewById<TextView>(Resource.Id.tv_ltd);
                et_ltdvalue = FindViewById<EditText>(Resource.Id.et_ltdvalue);
                btn_GManufSearch = FindViewById<Button>(Resource.Id.btn_GManufSearch);
                btn_GFuelTypeSearch = FindViewById<Button>(Resource.Id.btn_GFuelTypeSearch);
                btn_GEnclosureSearch = FindViewById<Button>(Resource.Id.btn_GEnclosureSearch);
                btn_GBMonthsearch = FindViewById<Button>(Resource.Id.btn_GBMonthsearch);
                btn_GCyclesearch = FindViewById<Button>(Resource.Id.btn_GCyclesearch);
                chk_iirequired = FindViewById<CheckBox>(Resource.Id.chk_iirequired);
                btn_GLTDatesearch = FindViewById<Button>(Resource.Id.btn_GLTDatesearch);
                txt_duedttm = FindViewById<TextView>(Resource.Id.txt_duedttm);
                btn_duedate = FindViewById<Button>(Resource.Id.btn_duedate);
                et_alduedate = FindViewById<EditText>(Resource.Id.et_alduedate);
                chk_test = FindViewById<CheckBox>(Resource.Id.chk_testrecord);
                performback_btn = FindViewById<Button>(Resource.Id.performback_btn);
                btn_uxmit = FindViewById<Button>(Resource.Id.btn_uxmit);
                btn_ucancel = FindViewById<Button>(Resource.Id.btn_ucancel);
                // When the repository value for this key is empty the label falls back to the
                // prefix "System ID#  "; otherwise the value is the prefix, e.g. value "ABC" with
                // RegNo 42 renders an underlined "ABC 42".
                StateRegNo = RemoteInspection.VM.AppGlobal.AllRepositoryList.GetValue(7410002);
                if (string.IsNullOrEmpty(StateRegNo))
                {
                    txt_rdstatereg.SetText(Html.FromHtml("<u>" + "System ID#  " + RemoteInspection.VM.AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                else
                {
                    txt_rdstatereg.SetText(Html.FromHtml("<u>" + StateRegNo + " " + RemoteInspection.VM.AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);

                }

                // The field-usage char picks the label colour: 'M' red, 'Y' black, 'N' silver,
                // anything else dark blue.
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
                txt_rdbusinessname.Text = RemoteInspection.VM.AppGlobal.SelectedRegistrationData.BusinessName;
                txt_rdlocation.Text = RemoteInspection.VM.AppGlobal.SelectedRegistrationData.Location + ", " + RemoteInspection.VM.AppGlobal.SelectedRegistrationData.City + ", " + RemoteInspection.VM.AppGlobal.SelectedRegistrationData.State;
                // TotalBalance is shown only when TotalBalanceIsNull is false; otherwise the label
                // is blank.
                txt_rdcontact.Text = RemoteInspection.VM.AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : RemoteInspection.VM.AppGlobal.SelectedRegistrationData.TotalBalance;
                txt_rdcontact.SetTextColor(Color.Red);
                // The due-date controls start invisible; PropertyActionChanged shows them only in
                // edit mode with inspection required.
                et_alduedate.Visibility = Android.Views.ViewStates.Invisible;
                btn_duedate.Visibility = Android.Views.ViewStates.Invisible;
                txt_duedttm.Visibility = Android.Views.ViewStates.Invisible;
                btn_GLTDatesearch.Enabled = true;
                et_ltdvalue.Text = "";
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

            try
            {
                // In edit mode the ViewModel loads the existing generator; its load-finished event
                // later drives PropertyActionChanged.
                if (AppGlobal.IsEditSystem)
                {
                    ViewModel.cmdIsEditGenerator.Execute();
                }
                // Writes 1 or 0 into IsInspectionReq and highlights the base-month and cycle
                // captions while it is 1, matching what PropertyActionChanged does on load.
                chk_iirequired.Click += (s, e) =>
                {
                    try
                    {
                        ViewModel.IsInspectionReq = chk_iirequired.Checked ? short.Parse("1") : short.Parse("0");
                        tv_bsemonth.SetTextColor(ViewModel.IsInspectionReq == 1 ? Color.ParseColor("#C90202") : Color.Black);
                        tv_cycle.SetTextColor(ViewModel.IsInspectionReq == 1 ? Color.ParseColor("#C90202") : Color.Black);
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

                // Each lookup button sets the list key the ViewModel fetches and records
                // ButtonType for PickCoded; only this one sets CodeType 2, which makes the pick
                // dialog show its search boxes.
                btn_GManufSearch.Click += (s, e) =>
                {
                    ViewModel.CodedValue = "5132";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 1;
                    CodeType = 2;
                };
                btn_GFuelTypeSearch.Click += (s, e) =>
                {
                    ViewModel.CodedValue = "4920";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 2;
                    CodeType = 1;
                };
                btn_GEnclosureSearch.Click += (s, e) =>
                {
                    ViewModel.CodedValue = "5713";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 3;
                    CodeType = 1;
                };
                btn_GBMonthsearch.Click += (s, e) =>
                {
                    ViewModel.CodedValue = "2510";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 4;
                    CodeType = 1;
                };
                btn_GCyclesearch.Click += (s, e) =>
                {
                    ViewModel.CodedValue = "OTHER_INSCYCLE";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 5;
                    CodeType = 1;
                };
                // The previous date is cleared before the picker opens, so cancelling the picker
                // leaves no last test date rather than the old one.
                btn_GLTDatesearch.Click += (s, e) =>
                {
                    try
                    {
                        et_ltdvalue.Text = "";
                        ViewModel.LastTestDate = DateTime.MinValue;
                        // The dialog itself seeds its pickers from DateTime.Now, not from this
                        // value.
                        date = DateTime.Today;
                        ShowDateTimeDialog();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }

                };
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }








        }
        /// <summary>
        /// Builds a new date-and-time picker dialog on each call, dismissing any previous one, and
        /// on Done passes the composed value through UpdateDateDisplay.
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
                // Android requires window features to be requested before content is set, so this
                // must stay ahead of SetContentView.
                datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(SoftInput.StateHidden);

                datetimedialog.Window.SetGravity(GravityFlags.Center);
                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.SetContentView(Resource.Layout.DateTimePicker);
                // Width by device class: 550 for size 7 in portrait, 575 for size 6, otherwise
                // wrap content; height always wraps.
                if (AppGlobal.DeviceSize == 7 && AppGlobal.Orientation == 0)
                    datetimedialog.Window.SetLayout(550, ViewGroup.LayoutParams.WrapContent);
                else if (AppGlobal.DeviceSize == 6)
                    datetimedialog.Window.SetLayout(575, ViewGroup.LayoutParams.WrapContent);
                else
                    datetimedialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

                button4 = (Button)datetimedialog.FindViewById(Resource.Id.button4);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.datePicker1);
                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.timePicker1);
                // Android's DatePicker months run 0 to 11, so the .NET month is shifted down by
                // one; Done shifts it back.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                timePicker1.SetIs24HourView(true);
                timePicker1.CurrentHour = DateTime.Now.Hour;
                timePicker1.CurrentMinute = DateTime.Now.Minute;


                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.btnDone);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.btnCancel);
                btn_Dateok.Click += (s, e) =>
                {
                    try
                    {
                        // E.g. the picker showing month index 2, day 15, 14:30 gives a DateTime in
                        // March on the 15th at 14:30:00; the time is kept in LastTestDate though
                        // the text field shows only MM-dd-yy.
                        date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, (int)timePicker1.CurrentHour, (int)timePicker1.CurrentMinute, 0);
                        UpdateDateDisplay();
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }

                };
                btn_Datecancel.Click += (s, e) =>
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
        /// Replaces any visible spinner with a modal progress dialog whose message is the
        /// ViewModel's current ErrorMsg text.
        /// </summary>
        void ViewModel_evtAddGeneratorStarted()
        {
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                spinner = ProgressDialog.Show(this, " Generator ", ViewModel.ErrorMsg);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        void ViewModel_evtAddGeneratorFinished()
        {
            try
            {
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
        /// The ViewModel signals that CodedList is filled for the key a lookup button requested, so
        /// the pick dialog opens now.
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
        /// After an edit load, copies the loaded values onto the controls and applies the edit-mode
        /// locks.
        /// </summary>
        void ViewModel_evtLoadGeneratorFinished()
        {
            try
            {
                PropertyActionChanged();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Shows ViewModel.ErrorMsg in the shared dialog slot using the alert layout with only its
        /// OK button visible.
        /// </summary>
        void ViewModel_evtGeneratorError()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.AlertDialog);
                dialog.SetCanceledOnTouchOutside(false);
                TextView etxtMsg = (TextView)dialog.FindViewById(Resource.Id.etxtMsg);
                etxtMsg.Text = ViewModel.ErrorMsg;
                LinearLayout btnLayout = (LinearLayout)dialog.FindViewById(Resource.Id.btnLayout);
                LinearLayout OKButton = (LinearLayout)dialog.FindViewById(Resource.Id.OKButton);
                // The alert layout holds two button rows; hiding btnLayout and showing OKButton
                // leaves a single acknowledgement button.
                btnLayout.Visibility = Android.Views.ViewStates.Gone;
                OKButton.Visibility = Android.Views.ViewStates.Visible;
                Button btnOk = (Button)dialog.FindViewById(Resource.Id.btnOk);
                btnOk.Click += (s, e) =>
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
        /// Syncs the controls from the ViewModel; called after a load, after a cycle is picked and
        /// after a cycle change is confirmed.
        /// </summary>
        void PropertyActionChanged()
        {
            try
            {
                // A last test date is required only when the cycle code is listed in
                // AppGlobal.CycleReqLstInsDt; that both highlights its caption and enables its
                // picker button.
                bool resut = VM.AppGlobal.CycleReqLstInsDt.Contains(ViewModel.InsCycleCode) ? true : false;
                tv_ltd.SetTextColor(resut ? Color.ParseColor("#C90202") : Color.Black);
                // DateTime.MinValue marks "no date", e.g. after the picker button cleared it, and
                // shows as an empty field.
                et_ltdvalue.Text = ViewModel.LastTestDate != DateTime.MinValue ? ViewModel.LastTestDate.ToString("MM-dd-yy") : "";
                chk_iirequired.Checked = ViewModel.IsInspectionReq == 1 ? true : false;
                btn_GLTDatesearch.Enabled = resut ? true : false;
                tv_bsemonth.SetTextColor(ViewModel.IsInspectionReq == 1 ? Color.ParseColor("#C90202") : Color.Black);
                tv_cycle.SetTextColor(ViewModel.IsInspectionReq == 1 ? Color.ParseColor("#C90202") : Color.Black);
                // In edit mode with IsDeviceDB neither 1 nor short.MinValue, the
                // inspection-related inputs are locked, and the due date is shown only if
                // inspection is required.
                if (AppGlobal.IsEditSystem && ViewModel.IsDeviceDB != 1 && ViewModel.IsDeviceDB != short.MinValue)
                {
                    if (ViewModel.IsInspectionReq == 1)
                    {
                        et_alduedate.Visibility = Android.Views.ViewStates.Visible;
                        btn_duedate.Visibility = Android.Views.ViewStates.Visible;
                        txt_duedttm.Visibility = Android.Views.ViewStates.Visible;
                        et_alduedate.Text = ViewModel.NextDueDate;
                    }
                    btn_GLTDatesearch.Enabled = false;
                    chk_iirequired.Enabled = false;
                    btn_GBMonthsearch.Enabled = false;
                    btn_GCyclesearch.Enabled = false;
                }
                if (ViewModel.IsTestRecords == 1)
                { chk_test.Checked = true; }
                else
                { chk_test.Checked = false; }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Accepts dates up to the end of today: the parsed short date string is today at midnight
        /// and only the chosen date's day part is compared. E.g. today at 23:00 passes, any time
        /// tomorrow is rejected.
        /// </summary>
        private void UpdateDateDisplay()
        {
            try
            {
                if (Convert.ToDateTime(date).Date <= Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                {

                    et_ltdvalue.Text = date.ToString("MM-dd-yy");
                    ViewModel.LastTestDate = date;
                }
                else
                {
                    // A rejected date clears both the field and LastTestDate to MinValue before
                    // reporting the error.
                    et_ltdvalue.Text = "";
                    ViewModel.LastTestDate = DateTime.MinValue;
                    ViewModel.NotifyErrorToUI("Date Must not be in Future");
                }

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// DatePickerDialog callback path; e.Date is already a .NET DateTime, so no month shift is
        /// needed here.
        /// </summary>
        private void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDateDisplay();
        }
        /// <summary>
        /// Android asks for the dialog by id; DATE_DIALOG_ID builds a date picker seeded from
        /// `date` with its month shifted to zero-based, and any other id yields null.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            if (id == DATE_DIALOG_ID)
            {
                return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
            }
            return null;
        }
        /// <summary>
        /// Opens the shared dialog with a grid of the ViewModel's current coded list, plus two
        /// search boxes that rebuild the grid from filtered copies as the user types.
        /// </summary>
        public void CodedList()
        {
            try
            {
                NotesCodedList = ViewModel.CodedList;
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.coded);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.custom_background);
                dialog.SetTitle("Coded Details");
                // Devices with size above 10 get a fixed 1000-wide dialog; others wrap content.
                if (AppGlobal.DeviceSize > 10)
                {
                    this.dialog.Window.SetLayout(1000, ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    this.dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }
                EditText custtxt_codevalue = dialog.FindViewById<EditText>(Resource.Id.custtxt_Codevalue);
                EditText custtxt_codedesc = dialog.FindViewById<EditText>(Resource.Id.custtxt_Codedesc);
                // The search and button sections stay hidden unless the opening lookup set
                // CodeType 2.
                if (CodeType==2)
                {
                    dialog.FindViewById<LinearLayout>(Resource.Id.linear_button).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.linear_buttonheader).Visibility = ViewStates.Visible;
                    dialog.FindViewById<TextView>(Resource.Id.tv_search).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.linear_edittext).Visibility = ViewStates.Visible;
                }
                this.dialog.Window.SetSoftInputMode(SoftInput.AdjustPan);
                GridView Gv_PfDetails = (GridView)dialog.FindViewById(Resource.Id.gridviewPfDetails);
                // With an empty or null list the grid gets no adapter, so nothing can be picked
                // until the user closes the dialog.
                if (NotesCodedList != null && NotesCodedList.Count > 0)
                {
                    Gv_PfDetails.Adapter = new LookupControl(this, NotesCodedList, 2);
                    // Removing before adding keeps a single copy of this handler on the grid;
                    // delegates built from the same method and target compare equal.
                    Gv_PfDetails.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(this.OnCodedListItemClick);
                    Gv_PfDetails.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(this.OnCodedListItemClick);
                }
                // Code filter: a case-sensitive substring match on CodeValue, e.g. typing "12"
                // keeps "A123" but "a1" would not keep "A123".
                custtxt_codevalue.TextChanged += (s, e) =>
                {
                    try
                    {
                        // Each keystroke starts a fresh filtered list; only this box's text is
                        // applied, not the other box's.
                        bindcodelist = new CodedList();
                        if (!string.IsNullOrEmpty(custtxt_codevalue.Text))
                        {
                            if (NotesCodedList != null && NotesCodedList.Count > 0)
                            {
                                Coded bindcode = null;
                                for (int i = 0; i < NotesCodedList.Count; i++)
                                {
                                    bindcode = new Coded();
                                    if (!string.IsNullOrEmpty(NotesCodedList[i].CodeValue) && NotesCodedList[i].CodeValue.Contains(custtxt_codevalue.Text))
                                    {
                                        bindcode.CodeValue = NotesCodedList[i].CodeValue;
                                        bindcode.Description = NotesCodedList[i].Description;
                                        // The copies carry CodeID as text in Custom1; PickCoded
                                        // reads only CodeValue and Description.
                                        bindcode.Custom1 = NotesCodedList[i].CodeID.ToString();
                                        bindcodelist.Add(bindcode);
                                    }
                                }
                                if (bindcodelist != null && bindcodelist.Count > 0)
                                {
                                    Gv_PfDetails.Adapter = new LookupControl(this, bindcodelist, 2);
                                    // While filtered, clicks must index bindcodelist, so the
                                    // full-list handler is swapped out for the filtered-list one;
                                    // each swap removes both before adding one.
                                    Gv_PfDetails.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(OnCodedListItemClick);
                                    Gv_PfDetails.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(Gv_PfDetails_ItemClick);
                                    Gv_PfDetails.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(Gv_PfDetails_ItemClick);
                                }
                                else
                                {
                                    // No matches leaves the grid without an adapter.
                                    Gv_PfDetails.Adapter = null;
                                }
                            }
                        }
                        else
                        {
                            // Clearing the box restores the full list and the handler that indexes
                            // NotesCodedList.
                            if (NotesCodedList != null && NotesCodedList.Count > 0)
                            {
                                Gv_PfDetails.Adapter = new LookupControl(this, NotesCodedList, 2);
                                Gv_PfDetails.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(Gv_PfDetails_ItemClick);
                                Gv_PfDetails.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(OnCodedListItemClick);
                                Gv_PfDetails.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnCodedListItemClick);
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
                // Description filter: both sides are upper-cased, so typing "pump" matches "PUMP
                // UNIT" and "Pump"; otherwise it mirrors the code filter above.
                custtxt_codedesc.TextChanged += (s, e) =>
                {
                    try
                    {
                        bindcodelist = new CodedList();
                        if (!string.IsNullOrEmpty(custtxt_codedesc.Text))
                        {
                            if (NotesCodedList != null && NotesCodedList.Count > 0)
                            {
                                Coded bindcode = null;
                                for (int i = 0; i < NotesCodedList.Count; i++)
                                {
                                    bindcode = new Coded();
                                    if (!string.IsNullOrEmpty(NotesCodedList[i].Description) && NotesCodedList[i].Description.ToUpper().Contains(custtxt_codedesc.Text.ToUpper()))
                                    {
                                        bindcode.CodeValue = NotesCodedList[i].CodeValue;
                                        bindcode.Description = NotesCodedList[i].Description;
                                        bindcode.Custom1 = NotesCodedList[i].CodeID.ToString();
                                        bindcodelist.Add(bindcode);
                                    }
                                }
                                if (bindcodelist != null && bindcodelist.Count > 0)
                                {
                                    Gv_PfDetails.Adapter = new LookupControl(this, bindcodelist, 2);
                                    Gv_PfDetails.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(OnCodedListItemClick);
                                    Gv_PfDetails.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(Gv_PfDetails_ItemClick);
                                    Gv_PfDetails.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(Gv_PfDetails_ItemClick);
                                }
                                else
                                {
                                    Gv_PfDetails.Adapter = null;
                                }
                            }
                        }
                        else
                        {
                            if (NotesCodedList != null && NotesCodedList.Count > 0)
                            {
                                Gv_PfDetails.Adapter = new LookupControl(this, NotesCodedList, 2);
                                Gv_PfDetails.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(Gv_PfDetails_ItemClick);
                                Gv_PfDetails.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(OnCodedListItemClick);
                                Gv_PfDetails.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnCodedListItemClick);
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
                this.dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Grid positions here index the unfiltered NotesCodedList.
        /// </summary>
        protected void OnCodedListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            PickCoded(NotesCodedList, e.Position);
        }

        protected void Gv_PfDetails_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Positions index bindcodelist, the filtered list the grid shows.
            PickCoded(bindcodelist, e.Position);
        }

        /// <summary>
        /// Writes the picked entry into the ViewModel pair chosen by ButtonType, then closes the
        /// pick dialog; an out-of-range position ends in the catch.
        /// </summary>
        void PickCoded(CodedList list, int position)
        {
            try
            {
                Coded codedvalue = list[position];
                if (ButtonType == 1)
                {
                    ViewModel.ManufacturerCode = codedvalue.CodeValue;
                    ViewModel.ManufacturerDesc = codedvalue.Description;
                }
                    else if (ButtonType == 2)
                    {
                        ViewModel.FuelTypeCode = codedvalue.CodeValue;
                        ViewModel.FuelTypeDesc = codedvalue.Description;
                    }
                    else if (ButtonType == 3)
                    {
                        ViewModel.EnclosureCode = codedvalue.CodeValue;
                        ViewModel.EnclosureDesc = codedvalue.Description;
                    }
                    else if (ButtonType == 4)
                    {
                        ViewModel.InsBaseMonthCode = codedvalue.CodeValue;
                        ViewModel.InsBaseMonthDesc = codedvalue.Description;
                    }
                    else if (ButtonType == 5)
                    {
                        // Changing an existing cycle on an edited system needs confirmation;
                        // AlertDialog replaces and dismisses the pick dialog itself, hence the
                        // early return.
                        if (AppGlobal.IsEditSystem && !string.IsNullOrEmpty(ViewModel.InsCycleCode) && ViewModel.InsCycleCode != codedvalue.CodeValue)
                        {
                            AlertDialog(codedvalue.CodeValue, codedvalue.Description);
                            return;
                        }
                        else
                        {
                            ViewModel.InsCycleCode = codedvalue.CodeValue;
                            ViewModel.InsCycleDesc = codedvalue.Description;
                            // A new cycle can change whether a last test date is required, so the
                            // controls are resynced.
                            PropertyActionChanged();
                        }
                    }
                    // Dismisses whatever the shared slot holds, which here is still the pick
                    // dialog.
                    dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Asks before changing the cycle on an edited system; OK applies the new code and
        /// description and resyncs the controls, Cancel keeps the current cycle.
        /// </summary>
        public void AlertDialog(string Value, string Desc)
        {
            try
            {
                // Any open spinner and the pick dialog are closed first, since this dialog takes
                // over the shared slot.
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.AlertDialog);
                dialog.SetCanceledOnTouchOutside(false);
                TextView etxtMsg = (TextView)dialog.FindViewById(Resource.Id.etxtMsg);
                Button btnCancel = (Button)dialog.FindViewById(Resource.Id.btnCancel);
                Button btnOk = (Button)dialog.FindViewById(Resource.Id.btnOk);
                etxtMsg.Text = "Changing the Cycle will change all the inspections that are scheduled. Do you want to continue?";
                btnOk.Click += (s, e) =>
                {
                    if (dialog != null)
                    {
                        dialog.Dismiss();
                    }
                    ViewModel.InsCycleCode = Value;
                    ViewModel.InsCycleDesc = Desc;
                    PropertyActionChanged();

                };
                btnCancel.Click += (s, e) =>
                {
                    dialog.Dismiss();
                };
                dialog.Show();

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

    }//CLASS
}// NAMESPACE
