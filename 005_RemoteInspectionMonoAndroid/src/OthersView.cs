/*
 * Android activity screen for adding or editing an "other" inspection item on the registration
 * held in AppGlobal.SelectedRegistrationData, with AddOthersViewModel holding the values. OnCreate
 * fills a read-only header and wires lookup buttons; each button sets ViewModel.CodedValue, runs
 * cmdGetCodedList and records ButtonType and CodeType. When the view model raises
 * evtNotifyCodedList, CodedList opens a filterable grid dialog, and PickCoded writes the chosen
 * entry into the view model fields that ButtonType selects. Check boxes mirror Int16 1/0 flags,
 * and a date-time dialog sets LastTestDate while refusing future dates. View model handlers are
 * attached in OnResume and detached in OnPause, and evtLoadOtherFinished runs
 * PropertyActionChanged to push loaded values back into the widgets.
 */
using System;

using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using RemoteInspection.VM;
using ZENDATRO.Phoenix.Object.Inspection;




namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The soft keyboard starts hidden, and the window pans instead of resizing when the keyboard
    /// opens, so the form layout keeps its size.
    /// </summary>
    [Activity(Label = "AddEdit_Others", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan)]
    public class OthersView : BaseView<AddOthersViewModel>
    {
        /// <summary>
        /// Header fields are filled once in OnCreate from the selected registration and are not
        /// changed afterwards.
        /// </summary>
        private TextView txt_rdbusinessname;
        private TextView txt_rdlocation;
        private TextView txt_rdstatereg;
        /// <summary>
        /// These labels are switched to red (#C90202) to mark fields as required while inspection
        /// is required, and back to black otherwise.
        /// </summary>
        private TextView tv_cycle;
        private TextView tv_bm;
        private TextView tv_lstdate;
        private TextView txt_duedttm;
        private TextView txt_rdcontact;
        private TextView tv_intype;
        /// <summary>
        /// Shows the last test date as MM-dd-yy, or is blank when ViewModel.LastTestDate is
        /// DateTime.MinValue; it is written only by UpdateDateDisplay, PropertyActionChanged and
        /// OnCreate.
        /// </summary>
        private EditText et_lsdvalue;
        private EditText et_alduedate;
        private EditText txt_cust1;
        private EditText txt_cust2;

        /// <summary>
        /// Each search button opens the coded lookup dialog for a different key and sets
        /// ButtonType, so a pick from the shared grid reaches the right view model fields.
        /// </summary>
        private Button btn_SOTypeSearch;
        private Button btn_SOTCompanySearch;
        private Button btn_SOBMonthSearch;
        private Button btn_SOCycleeSearch;
        private Button btn_SOITypeSearch;
        private Button btn_SOLSDate;
        private Button btn_duedate;
        /// <summary>
        /// Set invisible in OnCreate; it keeps its layout space but cannot be tapped.
        /// </summary>
        private Button btn_sotdelete;

        /// <summary>
        /// Each box is mapped to a 1/0 Int16 flag on the view model; the two cooking boxes are
        /// shown only for the "Extinguishers" type.
        /// </summary>
        private CheckBox chk_records;
        private CheckBox chk_cooktest;
        private CheckBox chk_cookreg;

        /// <summary>
        /// Full list copied from ViewModel.CodedList when the lookup dialog is built;
        /// OnCodedListItemClick indexes into it by grid position.
        /// </summary>
        CodedList NotesCodedList = null;
        /// <summary>
        /// Shared slot for the dialog currently on screen: the lookup grid, the error box or the
        /// cycle confirmation. PickCoded dismisses whatever it holds.
        /// </summary>
        Dialog dialog = null;
        /// <summary>
        /// Filtered subset rebuilt on every keystroke in the lookup dialog; Gv_PfDetails_ItemClick
        /// indexes into it, so it must match the adapter the grid shows.
        /// </summary>
        CodedList bindcodelist=null;
        /// <summary>
        /// ButtonType picks the fields PickCoded writes: 1 type, 2 test company, 4 base month, 5
        /// cycle, 6 inspection type. CodeType 2 makes CodedList show the extra description search
        /// row and headers.
        /// </summary>
        int ButtonType, CodeType;
        CheckBox chk_insrequired;
        /// <summary>
        /// Holds the date and time being chosen between ShowDateTimeDialog and UpdateDateDisplay.
        /// </summary>
        DateTime date;
        const int DATE_DIALOG_ID = 0;
        /// <summary>
        /// Progress dialog shown while an add runs; it is created in OnResume and replaced in
        /// ViewModel_evtAddOtherStarted.
        /// </summary>
        ProgressDialog spinner;

        /// <summary>
        /// Field-usage character for repository key 7410002; OnCreate maps M, Y and N to red, black
        /// and silver.
        /// </summary>
        char lblStateRegNo;
        private Button btn_Dateok;
        private Button btn_Datecancel;
        private Button button4;
        private DatePicker datePicker1;
        private TimePicker timePicker1;
        /// <summary>
        /// Rebuilt on every call to ShowDateTimeDialog, so the picker fields below always refer to
        /// the newest dialog.
        /// </summary>
        private Dialog datetimedialog;
        /// <summary>
        /// Label text read from the repository in OnCreate; when it is empty, the header falls back
        /// to "System ID#".
        /// </summary>
        private string StateRegNo = string.Empty;

        /// <summary>
        /// Inflates the screen layout; the FindViewById calls in OnCreate return the views only
        /// when this layout is in place. A failure is reported rather than thrown.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.AddEditOthers);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Closes any open dialogs so no window outlives the paused activity, and detaches the
        /// handlers that OnResume attaches, so each resume adds exactly one subscription per event.
        /// </summary>
        protected override void OnPause()
        {
            try
            {
                base.OnPause();
                // Setting the field to null after Dismiss lets later null checks skip dismissing a
                // dialog that is already gone.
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
                // With the handlers detached, view model events raised while the screen is paused
                // do not try to show dialogs on it.
                ViewModel.evtOtherError -= ViewModel_evtOtherError;
                ViewModel.evtNotifyCodedList -= ViewModel_evtNotifyCodedList;
                ViewModel.evtLoadOtherFinished -= ViewModel_evtLoadOtherFinished;
                ViewModel.evtAddOtherStarted -= ViewModel_evtAddOtherStarted;
                ViewModel.evtAddOtherFinished -= ViewModel_evtAddOtherFinished;

                chk_records.Click -= chk_records_Click;
                chk_cookreg.Click -= chk_cookreg_Click;
                chk_cooktest.Click -= chk_cooktest_Click;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Creates a fresh, unshown dialog and spinner so the later Dismiss calls always have an
        /// object, then attaches the handlers that OnPause removes.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                dialog = new Dialog(this);
                spinner = new ProgressDialog(this);
                // evtOtherError uses the delegate type BelriniaNotification; the other events are
                // attached by method group.
                ViewModel.evtOtherError += new BelriniaNotification(ViewModel_evtOtherError);
                ViewModel.evtNotifyCodedList += ViewModel_evtNotifyCodedList;
                ViewModel.evtLoadOtherFinished += ViewModel_evtLoadOtherFinished;
                ViewModel.evtAddOtherStarted += ViewModel_evtAddOtherStarted;
                ViewModel.evtAddOtherFinished += ViewModel_evtAddOtherFinished;

                chk_records.Click += chk_records_Click;
                chk_cookreg.Click += chk_cookreg_Click;
                chk_cooktest.Click += chk_cooktest_Click;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// The base call runs first, and by default it finishes the activity; cmdBack then runs on
        /// the view model.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                ViewModel.cmdBack.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Setup runs in three try blocks, so a failure in one stage is reported and the following
        /// stages still run. The early return for a missing registration skips everything after it.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            try
            {
                // Without a selected registration the header cannot be filled, so the login flow
                // is started and the rest of OnCreate is skipped.
                if (AppGlobal.SelectedRegistrationData == null)
                {
                    LoginView.DoLogin();
                    return;
                }
                else
                {
                    // Orientation 0 forces landscape and 1 forces portrait; any other value leaves
                    // the manifest default.
                    if (AppGlobal.Orientation == 0)
                    {
                        RequestedOrientation = Android.Content.PM.ScreenOrientation.Landscape;
                    }
                    else if (AppGlobal.Orientation == 1)
                    {
                        RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
                    }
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
                tv_intype = FindViewById<TextView>(Resource.Id.tv_intype);
                tv_bm = FindViewById<TextView>(Resource.Id.tv_bm);
                tv_lstdate = FindViewById<TextView>(Resource.Id.tv_lstdate);
                et_lsdvalue = FindViewById<EditText>(Resource.Id.et_lsdvalue);
                btn_SOTypeSearch = FindViewById<Button>(Resource.Id.btn_SOTypeSearch);
                btn_SOTCompanySearch = FindViewById<Button>(Resource.Id.btn_SOTCompanySearch);
                btn_SOBMonthSearch = FindViewById<Button>(Resource.Id.btn_SOBMonthSearch);
                btn_SOCycleeSearch = FindViewById<Button>(Resource.Id.btn_SOCycleeSearch);
                btn_SOITypeSearch = FindViewById<Button>(Resource.Id.btn_SOITypeSearch);
                chk_insrequired = FindViewById<CheckBox>(Resource.Id.chk_insrequired);
                chk_records = FindViewById<CheckBox>(Resource.Id.chk_records);
                chk_cooktest = FindViewById<CheckBox>(Resource.Id.chk_cooktest);
                chk_cookreg = FindViewById<CheckBox>(Resource.Id.chk_cookreg);
                txt_cust1 = FindViewById<EditText>(Resource.Id.txt_cust1);
                txt_cust2 = FindViewById<EditText>(Resource.Id.txt_cust2);
                btn_SOLSDate = FindViewById<Button>(Resource.Id.btn_SOLSDate);
                txt_duedttm = FindViewById<TextView>(Resource.Id.txt_duedttm);

                btn_duedate = FindViewById<Button>(Resource.Id.btn_duedate);
                et_alduedate = FindViewById<EditText>(Resource.Id.et_alduedate);
                btn_sotdelete = FindViewById<Button>(Resource.Id.btn_sotdelete);
                // Invisible rather than Gone, so the button keeps its space in the layout.
                btn_sotdelete.Visibility = ViewStates.Invisible;

                // Builds the underlined registration line through Html.FromHtml: with a repository
                // label "ABC" and RegNo 42 the text is "ABC  42"; with no label it is "System ID#
                // 42".
                StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                if (string.IsNullOrEmpty(StateRegNo))
                {
                    txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"),
                        TextView.BufferType.Normal);
                }
                else
                {
                    txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + "  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"),
                    TextView.BufferType.Normal);
                }
                // The same repository key decides the color; any character other than M, Y or N
                // gives dark blue.
                lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                if (lblStateRegNo == Convert.ToChar("M"))
                {
                    txt_rdstatereg.SetTextColor(Color.Red);
                }
                else if (lblStateRegNo == Convert.ToChar("Y"))
                {
                    txt_rdstatereg.SetTextColor(Color.Black);
                }
                else if (lblStateRegNo == Convert.ToChar("N"))
                {
                    txt_rdstatereg.SetTextColor(Color.Silver);
                }
                else
                {
                    txt_rdstatereg.SetTextColor(Color.DarkBlue);
                }

                txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;

                // The due date row starts hidden; PropertyActionChanged shows it only in edit mode
                // for a record that is not device-only and has inspection required.
                et_alduedate.Visibility = ViewStates.Gone;
                btn_duedate.Visibility = ViewStates.Gone;
                txt_duedttm.Visibility = ViewStates.Gone;

                // The red field shows TotalBalance, or stays empty when the registration flags the
                // balance as null.
                txt_rdcontact.Text = !AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? AppGlobal.SelectedRegistrationData.TotalBalance : "";
                txt_rdcontact.SetTextColor(Color.Red);
                btn_SOLSDate.Enabled = true;
                et_lsdvalue.Text = "";
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

            try
            {
                // In edit mode the view model loads the existing item; the widgets are refreshed
                // from it in PropertyActionChanged when evtLoadOtherFinished arrives.
                if (AppGlobal.IsEditSystem)
                {
                    ViewModel.cmdIsEditOther.Execute();
                }

                chk_records.Click += chk_records_Click;

                // Writes 1 or 0 to IsInspectionReq and recolors labels. For example, when checked
                // with cycle code "Q" present in AppGlobal.CycleReqLstInsDt, all four labels turn
                // red; with no cycle chosen, the last-date label stays black.
                chk_insrequired.Click += (object c, EventArgs e) =>
                {
                    try
                    {
                        ViewModel.IsInspectionReq = chk_insrequired.Checked == true ? Convert.ToInt16(1) : Convert.ToInt16(0);
                        if (ViewModel.IsInspectionReq == 1)
                        {
                            tv_bm.SetTextColor(Color.ParseColor("#C90202"));
                            tv_cycle.SetTextColor(Color.ParseColor("#C90202"));
                            tv_intype.SetTextColor(Color.ParseColor("#C90202"));

                            if (!string.IsNullOrEmpty(ViewModel.InsCycleCode))
                            {
                                // The last-date label is required only for cycles listed in
                                // AppGlobal.CycleReqLstInsDt.
                                bool IsDateRequired = AppGlobal.CycleReqLstInsDt.Contains(ViewModel.InsCycleCode) == true ? true : false;
                                tv_lstdate.SetTextColor(IsDateRequired == true ? Color.ParseColor("#C90202") : Color.Black);
                            }
                            else
                            {
                                tv_lstdate.SetTextColor(Color.Black);
                            }
                        }
                        else
                        {
                            tv_bm.SetTextColor(Color.Black);
                            tv_cycle.SetTextColor(Color.Black);
                            tv_intype.SetTextColor(Color.Black);
                            tv_lstdate.SetTextColor(Color.Black);
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

                // The type search is the only lookup with CodeType 2, so its dialog also shows the
                // description filter and headers; ButtonType 1 makes PickCoded set the type and
                // the cooking box visibility.
                btn_SOTypeSearch.Click += (object c, EventArgs e) =>
                {
                    try
                    {
                        ViewModel.CodedValue = "4904";
                        ViewModel.cmdGetCodedList.Execute();
                        ButtonType = 1;
                        CodeType = 2;

                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

                // ButtonType 2 makes PickCoded also parse Custom1 into CompanyID.
                btn_SOTCompanySearch.Click += (object c, EventArgs e) =>
                {
                    try
                    {
                        ViewModel.CodedValue = "SERVICECOMPANY";
                        ViewModel.cmdGetCodedList.Execute();
                        ButtonType = 2;
                        CodeType = 1;
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

                btn_SOBMonthSearch.Click += (object c, EventArgs e) =>
                {
                    try
                    {
                        ViewModel.CodedValue = "2510";
                        ViewModel.cmdGetCodedList.Execute();
                        ButtonType = 4;
                        CodeType = 1;
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

                // ButtonType 5 sends the pick through the cycle-change confirmation in edit mode.
                btn_SOCycleeSearch.Click += (object c, EventArgs e) =>
                {
                    try
                    {
                        ViewModel.CodedValue = "OTHER_INSCYCLE";
                        ViewModel.cmdGetCodedList.Execute();
                        ButtonType = 5;
                        CodeType = 1;
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

                btn_SOITypeSearch.Click += (object c, EventArgs e) =>
                {
                    try
                    {
                        ViewModel.CodedValue = "OTHER_INSPECTIONTYPE";
                        ViewModel.cmdGetCodedList.Execute();
                        ButtonType = 6;
                        CodeType = 1;
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

                // Seeds date with today before opening the picker; the picker itself is seeded
                // from the current clock.
                btn_SOLSDate.Click += (object c, EventArgs e) =>
                {
                    try
                    {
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
        /// Shows a modal date-and-time picker. OK builds date from the pickers and validates it
        /// through UpdateDateDisplay; Cancel closes the dialog and leaves the field and view model
        /// untouched.
        /// </summary>
        private void ShowDateTimeDialog()
        {
            try
            {
                // Closes a dialog left from an earlier tap so two pickers never stack.
                if (datetimedialog != null)
                {
                    datetimedialog.Dismiss();
                }

                datetimedialog = new Dialog(this);
                // Android requires RequestFeature before SetContentView, so the title bar is
                // removed first.
                datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
                datetimedialog.Window.SetGravity(GravityFlags.Center);

                // Outside taps are ignored, so only OK or Cancel can close the picker.
                datetimedialog.SetCanceledOnTouchOutside(false);

                datetimedialog.SetContentView(Resource.Layout.DateTime);

                // Fixed widths: 550 for DeviceSize 7 with Orientation 1, 575 for DeviceSize 6; all
                // other devices wrap the content.
                if (AppGlobal.DeviceSize == 7 && AppGlobal.Orientation == 1) //Landscape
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

                datetimedialog.Window.SetBackgroundDrawableResource(Resource.Color.blueish);

                button4 = (Button)datetimedialog.FindViewById(Resource.Id.button4);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.datePicker1);
                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.timePicker1);

                // DatePicker months are zero-based, so .NET month 3 (March) is passed as 2.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                // The time picker shows the current hour and minute in 24-hour form.
                timePicker1.CurrentHour = new Java.Lang.Integer(DateTime.Now.Hour);
                timePicker1.CurrentMinute = new Java.Lang.Integer(DateTime.Now.Minute);

                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.btn_dateok);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.btn_datecancel);

                btn_Dateok.Click += ((c, e) =>
                {
                    try
                    {
                        // Month is shifted back to one-based (picker 2 becomes March) and seconds
                        // are fixed at 0; hour and minute come from the time picker.
                        date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, (int)timePicker1.CurrentHour,
                            (int)timePicker1.CurrentMinute, 0);
                        // Validation runs before the dialog closes, so a rejected future date
                        // clears the field while the dialog is still dismissed.
                        UpdateDateDisplay();
                        datetimedialog.Dismiss();

                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                });

                btn_Datecancel.Click += ((c, e) =>
                {
                    try
                    {
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                });

                datetimedialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Maps the check state to IsTestRecords as Int16 1 or 0; attached in OnResume and detached
        /// in OnPause.
        /// </summary>
        private void chk_records_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_records.Checked == true)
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
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Same 1/0 mapping for IsCookingProtected; the box is visible only for the "Extinguishers"
        /// type.
        /// </summary>
        private void chk_cookreg_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_cookreg.Checked == true)
                {
                    ViewModel.IsCookingProtected = Convert.ToInt16(1);
                }
                else
                {
                    ViewModel.IsCookingProtected = Convert.ToInt16(0);
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Same 1/0 mapping for IsCookingProtectedTestRec.
        /// </summary>
        private void chk_cooktest_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_cooktest.Checked == true)
                {
                    ViewModel.IsCookingProtectedTestRec = Convert.ToInt16(1);
                }
                else
                {
                    ViewModel.IsCookingProtectedTestRec = Convert.ToInt16(0);
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Replaces any existing spinner with an indeterminate progress dialog titled " Alarms "
        /// whose message is ViewModel.ErrorMsg at the moment the add starts.
        /// </summary>
        private void ViewModel_evtAddOtherStarted()
        {
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                spinner = ProgressDialog.Show(this, " Alarms ", ViewModel.ErrorMsg, true);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Only dismisses the spinner; the reference is kept, and OnPause dismisses it again and
        /// clears it.
        /// </summary>
        private void ViewModel_evtAddOtherFinished()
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
        /// Shows ViewModel.ErrorMsg in the custom error layout with only the single-button row
        /// visible. Its catch block is empty, so a failure while building this dialog produces no
        /// further report.
        /// </summary>
        private void ViewModel_evtOtherError()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                // inflate the custom dialog layout.
                dialog.SetContentView(Resource.Layout.DialogCustomError);

                dialog.SetCanceledOnTouchOutside(false);

                TextView tv_title = (TextView)dialog.FindViewById(Resource.Id.dialog_error_textview);
                tv_title.Text = ViewModel.ErrorMsg;

                LinearLayout ly_one = (LinearLayout)dialog.FindViewById(Resource.Id.dialog_error_linearlayout_one);
                LinearLayout ly_other = (LinearLayout)dialog.FindViewById(Resource.Id.dialog_error_linearlayout_other);
                // The layout holds two button rows; hiding ly_one and showing ly_other gives the
                // OK-only form, while AlertDialog keeps the layout's own row setup.
                ly_one.Visibility = ViewStates.Gone;
                ly_other.Visibility = ViewStates.Visible;

                Button btn_ok = (Button)dialog.FindViewById(Resource.Id.dialog_error_ok_button);
                btn_ok.Click += ((e, evt) =>
                {
                    dialog.Dismiss();
                });
                dialog.Show();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The view model has a coded list ready, so the lookup dialog is built from it.
        /// </summary>
        private void ViewModel_evtNotifyCodedList()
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
        /// Loaded values are now in the view model, so the widgets are synced to them.
        /// </summary>
        private void ViewModel_evtLoadOtherFinished()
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
        /// Pushes view model state into the widgets: label colors, the last date, the required
        /// check box and the edit-mode locks. It runs after a load, after a cycle pick and after a
        /// confirmed cycle change.
        /// </summary>
        private void PropertyActionChanged()
        {
            try
            {
                bool IsDateRequired = AppGlobal.CycleReqLstInsDt.Contains(ViewModel.InsCycleCode) == true ? true : false;
                tv_lstdate.SetTextColor(IsDateRequired == true ? Color.ParseColor("#C90202") : Color.Black);

                // DateTime.MinValue stands for no date and gives an empty field; any other value
                // is shown as MM-dd-yy.
                et_lsdvalue.Text = ViewModel.LastTestDate != DateTime.MinValue ? ViewModel.LastTestDate.ToString("MM-dd-yy") : "";
                tv_bm.SetTextColor(ViewModel.IsInspectionReq == Convert.ToInt16(1) ? Color.ParseColor("#C90202") : Color.Black);
                tv_cycle.SetTextColor(ViewModel.IsInspectionReq == Convert.ToInt16(1) ? Color.ParseColor("#C90202") : Color.Black);
                tv_intype.SetTextColor(ViewModel.IsInspectionReq == Convert.ToInt16(1) ? Color.ParseColor("#C90202") : Color.Black);
                chk_insrequired.Checked = ViewModel.IsInspectionReq == Convert.ToInt16(1) ? true : false;
                btn_SOLSDate.Enabled = true;

                // Locked branch: edit mode with IsDeviceDB neither 1 nor Int16.MinValue. For
                // example, IsDeviceDB 0 locks the check box and the base month, cycle and
                // inspection type lookups, while the type and company lookups stay enabled.
                if (AppGlobal.IsEditSystem && !(ViewModel.IsDeviceDB == 1) && !(ViewModel.IsDeviceDB == Int16.MinValue))
                {
                    // The due date row and NextDueDate are shown only when inspection is required.
                    if (ViewModel.IsInspectionReq == Convert.ToInt16(1))
                    {
                        et_alduedate.Visibility = ViewStates.Visible;
                        btn_duedate.Visibility = ViewStates.Visible;
                        txt_duedttm.Visibility = ViewStates.Visible;

                        et_alduedate.Text = ViewModel.NextDueDate;
                    }

                    chk_insrequired.Enabled = false;
                    btn_SOBMonthSearch.Enabled = false;

                    btn_SOCycleeSearch.Enabled = false;

                    btn_SOITypeSearch.Enabled = false;
                }

                // The match is exact and case-sensitive. This branch only shows and checks the
                // cooking boxes; it never hides or unchecks them.
                if (!string.IsNullOrEmpty(ViewModel.OthersTypeDesc) && ViewModel.OthersTypeDesc.Equals("Extinguishers"))
                {
                    chk_cooktest.Visibility = ViewStates.Visible;
                    chk_cookreg.Visibility = ViewStates.Visible;

                    if (ViewModel.IsCookingProtected == 1)
                    {
                        chk_cookreg.Checked = true;
                    }

                    if (ViewModel.IsCookingProtectedTestRec == 1)
                    {
                        chk_cooktest.Checked = true;
                    }
                }

                // Only sets the box; a 0 flag leaves the current check state as it is.
                if (ViewModel.IsTestRecords == 1)
                {
                    chk_records.Checked = true;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Accepts dates up to today: it shows the date and stores it in LastTestDate. For a later
        /// date it clears both and reports "Date Must not be in Future".
        /// </summary>
        private void UpdateDateDisplay()
        {
            try
            {
                // Only dates up to the end of today pass. The short date string parses back to
                // today at midnight, and only the calendar date of the picked value is compared,
                // so its hour and minute do not matter.
                if (Convert.ToDateTime(date).Date <= Convert.ToDateTime(System.DateTime.Now.ToShortDateString()))
                {
                    et_lsdvalue.Text = date.ToString("MM-dd-yy");
                    ViewModel.LastTestDate = date;
                }
                else
                {
                    // Clearing to DateTime.MinValue matches the no-date check in
                    // PropertyActionChanged.
                    et_lsdvalue.Text = "";
                    ViewModel.LastTestDate = DateTime.MinValue;
                    ViewModel.NotifyErrorToUI("Date Must not be in Future");
                }         
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        private void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDateDisplay();
        }

        protected override Dialog OnCreateDialog(int id)
        {
            if (id == DATE_DIALOG_ID)
            {
                return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
            }
            return null;
        }

        /// <summary>
        /// Builds the lookup dialog over ViewModel.CodedList. The grid first shows the full list;
        /// typing in either search box rebuilds bindcodelist and swaps the click handler, so a
        /// tapped position always indexes the list the grid is showing.
        /// </summary>
        public void CodedList()
        {
            try
            {
                NotesCodedList = ViewModel.CodedList;

                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.PropertyCodedList);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.blueish);
                dialog.SetTitle(@"Coded Details");

                // Devices with DeviceSize above 10 get a fixed width of 1000; smaller ones wrap
                // the content.
                if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(1000, WindowManagerLayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent);
                }

                EditText custtxt_codevalue = dialog.FindViewById<EditText>(Resource.Id.custtxt_codevalue);
                EditText custtxt_codedesc = dialog.FindViewById<EditText>(Resource.Id.custtxt_codedesc);
                // Only CodeType 2 (the type search) shows the description row and header layouts.
                if (CodeType == 2)
                {
                    dialog.FindViewById<LinearLayout>(Resource.Id.layout_Desc).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.layout_header1).Visibility = ViewStates.Visible;
                    dialog.FindViewById<TextView>(Resource.Id.hdr1).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.layout_header2).Visibility = ViewStates.Visible;
                }
                dialog.Window.SetSoftInputMode(SoftInput.AdjustPan);
                var Gv_PfDetails = ((GridView)dialog.FindViewById(Resource.Id.GV_PfDetails));
                // With a null or empty list the grid gets no adapter and no click handler, so
                // nothing can be picked.
                if (NotesCodedList != null && NotesCodedList.Count > 0)
                {
                    Gv_PfDetails.Adapter = new LookupControl(this, NotesCodedList, 2);
                    // Removing before adding keeps at most one copy of the handler attached.
                    Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                    Gv_PfDetails.ItemClick += OnCodedListItemClick;
                }

                //Code Value
                custtxt_codevalue.TextChanged += ((c, e) =>
                {
                    try
                    {
                        // A new list on every change keeps matches from earlier keystrokes out of
                        // the results.
                        bindcodelist = new CodedList(); 
                        if (!string.IsNullOrEmpty(custtxt_codevalue.Text))
                        {
                            if (NotesCodedList != null && NotesCodedList.Count > 0)
                            {
                                Coded item = null;
                                for (int i = 0; i < NotesCodedList.Count; i++)
                                {
                                    item = new Coded();
                                    // The code value match is a case-sensitive substring test:
                                    // typing "1" matches "10" and "21" but not "A".
                                    if (!string.IsNullOrEmpty(NotesCodedList[i].CodeValue) && NotesCodedList[i].CodeValue.Contains(custtxt_codevalue.Text))
                                    {
                                        item.CodeValue = NotesCodedList[i].CodeValue;
                                        item.Description = NotesCodedList[i].Description;
                                        // CodeID is copied into Custom1 as text, so a company
                                        // picked from a filtered list can still be parsed into
                                        // CompanyID by PickCoded.
                                        item.Custom1 = NotesCodedList[i].CodeID.ToString();
                                        bindcodelist.Add(item);
                                    }
                                }
                                if (bindcodelist != null && bindcodelist.Count > 0)
                                {
                                    Gv_PfDetails.Adapter = new LookupControl(this, bindcodelist, 2);                   
                                    Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                                    // Both handlers are removed before the filtered one is added,
                                    // so taps on filtered rows index bindcodelist and not the full
                                    // list.
                                    Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                                    Gv_PfDetails.ItemClick += Gv_PfDetails_ItemClick;
                                }
                                else
                                {
                                    // No matches leaves the grid empty.
                                    Gv_PfDetails.Adapter = null;
                                }
                            }
                        }
                        else if (NotesCodedList != null && NotesCodedList.Count > 0)
                        {
                            // An emptied search box restores the full list and its handler.
                            Gv_PfDetails.Adapter = new LookupControl(this, NotesCodedList, 2);
                            Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                            Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                            Gv_PfDetails.ItemClick += OnCodedListItemClick;
                        }
                        else
                        {
                            Gv_PfDetails.Adapter = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                });

                //Code Description
                custtxt_codedesc.TextChanged += ((c, e) =>
                {
                    try
                    {
                        bindcodelist = new CodedList();
                        if (!string.IsNullOrEmpty(custtxt_codedesc.Text))
                        {
                            if (NotesCodedList != null && NotesCodedList.Count > 0)
                            {
                                Coded item = null;
                                for (int i = 0; i < NotesCodedList.Count; i++)
                                {
                                    item = new Coded();
                                    // Both sides are upper-cased, so "ext" matches
                                    // "Extinguishers"; unlike the code filter, this one ignores
                                    // case.
                                    if (!string.IsNullOrEmpty(NotesCodedList[i].Description) && NotesCodedList[i].Description.ToUpper().Contains(custtxt_codedesc.Text.ToUpper()))
                                    {
                                        item.CodeValue = NotesCodedList[i].CodeValue;
                                        item.Description = NotesCodedList[i].Description;
                                        item.Custom1 = NotesCodedList[i].CodeID.ToString();
                                        bindcodelist.Add(item);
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
                        else if (NotesCodedList != null && NotesCodedList.Count > 0)
                        {
                            Gv_PfDetails.Adapter = new LookupControl(this, NotesCodedList, 2);
                            Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                            Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                            Gv_PfDetails.ItemClick += OnCodedListItemClick;
                        }
                        else
                        {
                            Gv_PfDetails.Adapter = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                });
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Used while the grid shows the full list, so the position indexes NotesCodedList.
        /// </summary>
        protected void OnCodedListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            PickCoded(NotesCodedList, e.Position);
        }

        protected void Gv_PfDetails_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            // Positions index bindcodelist, the filtered list the grid shows.
            PickCoded(bindcodelist, e.Position);
        }

        /// <summary>
        /// Writes the entry at the position into the view model fields that ButtonType selects,
        /// then closes the lookup dialog. A position outside the list throws and is reported.
        /// </summary>
        void PickCoded(CodedList list, int position)
        {
            try
            {
                Coded c = list[position];
                if (ButtonType == 1)
                {
                    ViewModel.OthersTypeCode = c.CodeValue;
                    ViewModel.OthersTypeDesc = c.Description;

                    // Picking "Extinguishers" shows the cooking boxes and any other type hides
                    // them; their check state and flags are left unchanged.
                    if (c != null && !string.IsNullOrEmpty(c.Description) && c.Description.Equals("Extinguishers"))
                    {
                        chk_cookreg.Visibility = ViewStates.Visible;
                        chk_cooktest.Visibility = ViewStates.Visible;
                    }
                    else
                    { 
                        chk_cookreg.Visibility = ViewStates.Gone;
                        chk_cooktest.Visibility = ViewStates.Gone;
                    }
                }
                else if (ButtonType == 2)
                {
                    ViewModel.TestCompanyCode = c.CodeValue;
                    ViewModel.TestCompanyDesc = c.Description;
                    // An empty Custom1 gives Int64.MinValue for CompanyID; a non-numeric one
                    // throws and is reported.
                    ViewModel.CompanyID = !string.IsNullOrEmpty(c.Custom1) ? Convert.ToInt64(c.Custom1) : Int64.MinValue;
                }
                else if (ButtonType == 4)
                {
                    ViewModel.InsBaseMonthCode = c.CodeValue;
                    ViewModel.InsBaseMonthDesc = c.Description;
                }
                else if (ButtonType == 5)
                {
                    // In edit mode, replacing an existing cycle needs confirmation. From cycle
                    // "A", picking "B" opens AlertDialog; picking "A" again, or picking on a new
                    // record, applies at once.
                    if (AppGlobal.IsEditSystem == true && !string.IsNullOrEmpty(ViewModel.InsCycleCode) && ViewModel.InsCycleCode != c.CodeValue)
                    {
                        AlertDialog(c.CodeValue,c.Description);
                        // AlertDialog has already replaced the lookup dialog, so returning here
                        // keeps the confirmation on screen instead of dismissing it.
                        return;
                    }
                    else
                    {
                        ViewModel.InsCycleCode = c.CodeValue;
                        ViewModel.InsCycleDesc = c.Description;
                        // Refreshes the required color of the last-date label for the new cycle.
                        PropertyActionChanged();
                    }

                }
                else if (ButtonType == 6)
                {
                    ViewModel.InspectionTypeCode = c.CodeValue;
                    ViewModel.InspectionTypeDesc = c.Description;
                }

                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Asks before changing the cycle. It closes the spinner and the lookup dialog first, then
        /// reuses the error layout with both buttons. OK applies Value and Desc and refreshes the
        /// widgets; Cancel keeps the old cycle.
        /// </summary>
        public void AlertDialog(string Value,string Desc)
        {
            try
            {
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
                dialog.SetContentView(Resource.Layout.DialogCustomError);

                dialog.SetCanceledOnTouchOutside(false);

                TextView tv_title = (TextView)dialog.FindViewById(Resource.Id.dialog_error_textview);
                Button btn_ok = (Button)dialog.FindViewById(Resource.Id.dialog_error_ok_button);
                Button btn_cancel = (Button)dialog.FindViewById(Resource.Id.dialog_error_cancel_button);
                tv_title.Text = "Changing the Cycle will change all the inspections that are scheduled. Do you want to continue?";
                // Value and Desc are captured by this closure, so the pick survives until OK is
                // tapped.
                btn_ok.Click += ((c, e) =>
                {
                    if (dialog != null)
                    {
                        dialog.Dismiss();
                    }

                    ViewModel.InsCycleCode = Value;
                    ViewModel.InsCycleDesc = Desc;
                    PropertyActionChanged();
                });
                btn_cancel.Click += ((c, e) =>
                {
                    dialog.Dismiss();
                });

                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
    }
}
