/*
 * Drives the add/edit screen for a standpipe record. It fills a header from the globally selected
 * registration, binds checkboxes and coded-value lookups to the view model, and lets the user pick
 * a last test date. Each lookup button sets ButtonType and CodeType and asks the view model for a
 * coded list; the list notification then opens a searchable dialog, and an item click there writes
 * the chosen code and description into the view-model pair that ButtonType names. View-model
 * events are subscribed in OnResume and removed in OnPause, and OnPause also finishes the activity
 * once a back, submit or cancel action has set IsBackCalled. PropertyActionChanged copies
 * view-model values back into the widgets after a load or an inspection-cycle change, and decides
 * which fields stay editable.
 */
using System;
using Android.App;
using Android.OS;

using ZENDATRO.Phoenix.Object.Inspection;
using Android.Widget;
using Android.Views;

using RemoteInspection.VM;
using Android.Graphics;


namespace RemoteInspection.MonoAndroid
{
    #region AddStandPipesViewModel
    /// <summary>
    /// Adjust-pan with the keyboard always hidden on entry means the soft keyboard slides the
    /// window over the form rather than resizing it.
    /// </summary>
    [Activity(Label = "AddEdit_StandPipes", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden)]
    public class StandPipesView : BaseView<AddStandPipesViewModel>
    {
        /// <summary>
        /// Header labels are filled once in OnCreate from AppGlobal.SelectedRegistrationData; the
        /// state registration label also takes its color from a field-usage code.
        /// </summary>
        TextView txt_rdbusinessname;
        TextView txt_rdlocation;
        TextView txt_rdstatereg;
        //---------Coded BTN------------- 
        TextView tv_cyc, tv_basemonth, tv_ltdate, txt_duedttm, txt_rdcontact;
        /// <summary>
        /// et_ltdvalue shows the chosen last test date as MM-dd-yy or is blank. et_alduedate shows
        /// ViewModel.NextDueDate and becomes visible only through the edit-mode branch of
        /// PropertyActionChanged.
        /// </summary>
        EditText et_ltdvalue, et_alduedate;
        /// <summary>
        /// The search buttons open coded lookups, btn_SLTDate opens the date-time picker, and
        /// btn_duedate starts hidden together with the due-date field.
        /// </summary>
        Button btn_SMOPSearch, btn_STTSearch, btn_SSCSearch, btn_ast, btn_SBMonthSearch, btn_SCycleSearch, btn_SLTDate, btn_duedate, btn_stypebtn;
        /// <summary>
        /// Each checkbox mirrors a short flag on the view model, 1 when checked and 0 when not;
        /// click handlers write the flag, and PropertyActionChanged sets the box back from it.
        /// </summary>
        CheckBox chk_bfp, chk_pr, chk_prvalue, chk_iirvalue,chk_test, chk_fdc;

        /// <summary>
        /// Full coded list taken from ViewModel.CodedList when the lookup dialog opens.
        /// OnCodedListItemClick indexes it by grid position, so it must match the adapter that is
        /// currently shown.
        /// </summary>
        private CodedList StandPipesCodedList = null;
        /// <summary>
        /// One dialog slot is shared by the lookup dialog, the error popup and the cycle-change
        /// confirmation. Opening any of them overwrites this reference, and OnPause dismisses and
        /// clears whatever it holds.
        /// </summary>
        Dialog dialog = null;
        /// <summary>
        /// Filtered copy rebuilt on every keystroke in the lookup search boxes;
        /// Gv_PfDetails_ItemClick indexes it by grid position while a filtered adapter is shown.
        /// </summary>
        CodedList bindcodelist;
        /// <summary>
        /// ButtonType is set by the lookup button that was pressed and picks which view-model code
        /// and description pair a selection fills. CodeType 2 makes CodedList show the search rows,
        /// while 1 leaves them as the layout defines them.
        /// </summary>
        int ButtonType, CodeType;
        bool IsLoad;
        /// <summary>
        /// Label text taken from the repository for the state registration header; an empty value
        /// switches the header to the "System ID#" form.
        /// </summary>
        string StateRegNo = string.Empty;
        private const int DATE_DIALOG_ID = 0;
        private const int TIME_DIALOG_ID = 1;
        private int hour;
        private int minute;
        /// <summary>
        /// Candidate last test date. It is reset to today before the picker opens and only reaches
        /// ViewModel.LastTestDate after UpdateDateDisplay checks that it is not in the future.
        /// </summary>
        private DateTime date;
        int Datetype;
        /// <summary>
        /// Progress popup shown while a standpipe is being added; it is replaced in OnResume and in
        /// the add-started handler, and dismissed on finish, pause or a cycle confirmation.
        /// </summary>
        ProgressDialog spinner;
        /// <summary>
        /// Set by the back, submit and cancel paths; OnPause finishes the activity when it is true,
        /// so leaving through those controls does not keep this screen on the back stack.
        /// </summary>
        bool IsBackCalled = false;
        Button performback_btn, btn_uxmit, btn_ucancel;
        /// <summary>
        /// Field-usage code for the state registration entry; OnCreate maps it to the header text
        /// color.
        /// </summary>
        private char lblStateRegNo;
        Button btn_Dateok, btn_Datecancel, button4;
        DatePicker datePicker1;
        TimePicker timePicker1;
        /// <summary>
        /// Date-time picker dialog built afresh by every ShowDateTimeDialog call; the OK and cancel
        /// handlers dismiss it through this field.
        /// </summary>
        Dialog datetimedialog;

        /// <summary>
        /// Sets the screen layout. The FindViewById lookups in OnCreate depend on this layout being
        /// in place.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.AddEdit_StandPipes);
            }
            catch (Exception ex)
            {
                // Failures throughout this class are passed to NotifyErrorToUI with the exception
                // message instead of propagating out of lifecycle or click handlers.
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }
        /// <summary>
        /// Removes every view-model subscription and the four button and checkbox click handlers
        /// that OnResume adds. Removing with a new delegate instance works because delegates
        /// compare equal by target and method, and the pairing keeps handlers from stacking across
        /// pause and resume.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();

            try
            {
                // The shared dialog is dismissed and cleared so no popup outlives the paused
                // activity; OnResume creates a fresh one.
                if (dialog != null)
                { dialog.Dismiss(); dialog = null; }

                if (spinner != null)
                {
                    // The spinner is only dismissed here, not cleared; OnResume replaces it with a
                    // new instance.
                    spinner.Dismiss();
                }

                ViewModel.evtStandpipeError -= new BelriniaNotification(ViewModel_evtStandpipeError);
                ViewModel.evtNotifyCodedList -= new BelriniaNotification(ViewModel_evtNotifyCodedList);
                ViewModel.evtLoadStandpipeFinished -= new BelriniaNotification(ViewModel_evtLoadStandpipeFinished);
                ViewModel.evtAddStandpipeStarted -= ViewModel_evtAddStandpipeStarted;
                ViewModel.evtAddStandpipeFinished -= ViewModel_evtAddStandpipeFinished;
                performback_btn.Click -= performback_btn_Click;
                btn_uxmit.Click -= btn_uxmit_Click;
                btn_ucancel.Click -= btn_ucancel_Click;
                chk_test.Click -= chk_test_Click;

                // The exit buttons only set the flag, so the activity is actually closed here, on
                // the pause that follows the navigation.
                if (IsBackCalled)
                    Finish();
                
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Subscriptions made here are mirrored one for one in OnPause, so each event reaches this
        /// view at most once while it is in the foreground.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // A fresh dialog and spinner give the later Dismiss calls a live object after
                // OnPause has cleared the dialog slot.
                dialog = new Dialog(this);
                spinner = new ProgressDialog(this);
                ViewModel.evtStandpipeError += new BelriniaNotification(ViewModel_evtStandpipeError);
                ViewModel.evtNotifyCodedList += new BelriniaNotification(ViewModel_evtNotifyCodedList);
                ViewModel.evtLoadStandpipeFinished += new BelriniaNotification(ViewModel_evtLoadStandpipeFinished);
                ViewModel.evtAddStandpipeStarted += ViewModel_evtAddStandpipeStarted;
                ViewModel.evtAddStandpipeFinished += ViewModel_evtAddStandpipeFinished;
                performback_btn.Click += performback_btn_Click;
                btn_uxmit.Click += btn_uxmit_Click;
                chk_test.Click += chk_test_Click;
                btn_ucancel.Click += btn_ucancel_Click;

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Only marks the exit; the next OnPause calls Finish.
        /// </summary>
        private void performback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        /// <summary>
        /// Submit also marks the exit, so the screen is finished on the next pause.
        /// </summary>
        private void btn_uxmit_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;

        }
        /// <summary>
        /// Converts the checkbox state into the 1/0 flag IsTestRecords; PropertyActionChanged
        /// performs the reverse mapping.
        /// </summary>
        void chk_test_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_test.Checked)
                    ViewModel.IsTestRecords = 1;
                else
                    ViewModel.IsTestRecords = 0;
            }
            catch(Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Cancel marks the exit in the same way as back and submit.
        /// </summary>
        private void btn_ucancel_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }
       
        /// <summary>
        /// Runs the platform back handling, then sets the exit flag so OnPause finishes the
        /// activity and runs the view model's back command.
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
        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);

            try
            {
                // With a selected registration, orientation 1 requests sensor landscape and 0
                // sensor portrait, and any other value leaves the request unchanged. Without a
                // registration, the login flow is started instead.
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    if (AppGlobal.Orientation == 1)
                        this.RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape;
                    else if (AppGlobal.Orientation == 0)
                        this.RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait;
                }
                else
                {
                    RemoteInspection.MonoAndroid.LoginView.DoLogin();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
            
            try
            {
                //------------------------header lbl
                txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_RDBusinessName);
                txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_RDLocation);
                txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_RDStateReg);
                txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_RDContact);
                txt_rdbusinessname.SetTextColor(Color.DarkBlue);
                tv_cyc = FindViewById<TextView>(Resource.Id.tv_cycle);
                tv_basemonth = FindViewById<TextView>(Resource.Id.tv_basemonth);
                tv_ltdate = FindViewById<TextView>(Resource.Id.tv_ltdate);

                // The header reads either "System ID#  " plus RegNo or the repository label plus
                // RegNo, underlined via HTML. For example, label "ABC" and RegNo 123 give "ABC
                // 123".
                StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                if (string.IsNullOrEmpty(StateRegNo))
                {
                    txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                else
                {
                    txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }

                // 'M' shows the header in red, 'Y' in black, 'N' in silver, and any other code in
                // dark blue.
                lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);

                switch (lblStateRegNo)
                {
                    case 'M':
                        txt_rdstatereg.SetTextColor(Color.Red);
                        break;
                    case 'Y':
                        txt_rdstatereg.SetTextColor(Color.Black);
                        break;
                    case 'N':
                        txt_rdstatereg.SetTextColor(Color.Silver);
                        break;
                    default:
                        txt_rdstatereg.SetTextColor(Color.DarkBlue);
                        break;

                }

                txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                // The contact label actually shows TotalBalance in red, or nothing when
                // TotalBalanceIsNull is set.
                txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                txt_rdcontact.SetTextColor(Color.Red);

                //-------------------test
                chk_test = FindViewById<CheckBox>(Resource.Id.chk_test);
                btn_SMOPSearch = FindViewById<Button>(Resource.Id.btn_SMOPSearch);
                btn_stypebtn = FindViewById<Button>(Resource.Id.stypebtn);
                btn_STTSearch = FindViewById<Button>(Resource.Id.btn_STTSearch);
                btn_SSCSearch = FindViewById<Button>(Resource.Id.btn_SSCSearch);
                btn_SBMonthSearch = FindViewById<Button>(Resource.Id.btn_SBMonthSearch);
                btn_SCycleSearch = FindViewById<Button>(Resource.Id.btn_SCycleSearch);
                btn_SLTDate = FindViewById<Button>(Resource.Id.btn_SLTDate);
                btn_ast = FindViewById<Button>(Resource.Id.btn_ast);
                chk_bfp = FindViewById<CheckBox>(Resource.Id.chk_bfp);
                chk_pr = FindViewById<CheckBox>(Resource.Id.chk_pr);
                chk_prvalue = FindViewById<CheckBox>(Resource.Id.chk_prvalue);
                chk_iirvalue = FindViewById<CheckBox>(Resource.Id.chk_iirvalue);
                et_ltdvalue = FindViewById<EditText>(Resource.Id.et_ltdvalue);
                chk_fdc = FindViewById<CheckBox>(Resource.Id.chk_fdc);

                txt_duedttm = FindViewById<TextView>(Resource.Id.tv_duedate);
                btn_duedate = FindViewById<Button>(Resource.Id.btn_duedate);
                et_alduedate = FindViewById<EditText>(Resource.Id.et_alduedate);

                performback_btn = FindViewById<Button>(Resource.Id.performback_btn);
                btn_uxmit = FindViewById<Button>(Resource.Id.btn_uxmit);
                btn_ucancel = FindViewById<Button>(Resource.Id.btn_ucancel);

                //------visible
                et_alduedate.Visibility = ViewStates.Invisible;
                btn_duedate.Visibility = ViewStates.Invisible;
                txt_duedttm.Visibility = ViewStates.Invisible;
                //--------date
                date = DateTime.Today;

                // The last test date starts blank and its button enabled; PropertyActionChanged
                // may later disable the button depending on the cycle.
                et_ltdvalue.Text = "";
                btn_SLTDate.Enabled = true;

                // In edit mode the view model is asked to load the existing standpipe; the widgets
                // are filled from it only when evtLoadStandpipeFinished triggers
                // PropertyActionChanged.
                if (AppGlobal.IsEditSystem)
                {
                    ViewModel.cmdIsEditStandpipe.Execute();
                }

                chk_bfp.Click += (c, e) =>
                {
                    // short.Parse of "1" or "0" simply yields the flag value 1 or 0 for the view
                    // model's short property.
                    ViewModel.IsBackFlowPreven = chk_bfp.Checked ? short.Parse("1") : short.Parse("0");
                };

                chk_pr.Click += (c, e) =>
                {
                    ViewModel.IsPressureReducer = chk_pr.Checked ? short.Parse("1") : short.Parse("0");
                };

                chk_prvalue.Click += (c, e) =>
                {
                    ViewModel.IsPressureReducerValve = chk_prvalue.Checked ? short.Parse("1") : short.Parse("0");
                };
                chk_iirvalue.Click += (c, e) =>
                {
                    try
                    {
                        ViewModel.IsInspectionReq = chk_iirvalue.Checked ? short.Parse("1") : short.Parse("0");
                        // Ticking inspection-required recolors the base month and cycle labels
                        // with the #C90202 highlight at once, without waiting for
                        // PropertyActionChanged; unticking returns them to black.
                        tv_basemonth.SetTextColor(ViewModel.IsInspectionReq == 1 ? Color.ParseColor("#C90202"): Color.Black);
                        tv_cyc.SetTextColor(ViewModel.IsInspectionReq == 1 ? Color.ParseColor("#C90202") : Color.Black);
                    }
                    catch(Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };
                chk_fdc.Click += (c, e) =>
                {
                    try
                    {
                        ViewModel.IsFDCConnection = chk_fdc.Checked ? short.Parse("1") : short.Parse("0");
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

                // Choosing a new last test date first clears the old one. DateTime.MinValue is the
                // "no date" value, and PropertyActionChanged shows it as a blank field.
                btn_SLTDate.Click += (c, e) =>
                {
                    try
                    {
                        et_ltdvalue.Text = "";
                        ViewModel.LastTestDate = DateTime.MinValue;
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

            try
            {
                // Every lookup button follows one pattern: CodedValue names the list to fetch,
                // cmdGetCodedList fetches it, and ButtonType and CodeType record which field the
                // later selection fills and how the dialog looks.
                btn_SMOPSearch.Click += (c, e) =>
                {
                    IsLoad = true;
                    ViewModel.CodedValue = "4910";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 1;
                    CodeType = 2;
                };

                btn_stypebtn.Click += (c, e) =>
                {
                    IsLoad = true;
                    ViewModel.CodedValue = "4934";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 7;
                    CodeType = 2;
                };

                btn_STTSearch.Click += (c, e) =>
                {
                    IsLoad = true;
                    ViewModel.CodedValue = "4902";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 2;
                    CodeType = 2;
                };

                btn_SSCSearch.Click += (c, e) =>
                {
                    IsLoad = true;
                    ViewModel.CodedValue = "4903";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 3;
                    CodeType = 2;
                };

                btn_ast.Click += (c, e) =>
                {
                    IsLoad = true;
                    ViewModel.CodedValue = "2519";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 8;
                    CodeType = 2;
                };

                // The cycle and base-month lookups use CodeType 1, so CodedList leaves the search
                // rows as the layout defines them.
                btn_SCycleSearch.Click += (c, e) =>
                {
                    IsLoad = true;
                    ViewModel.CodedValue = "OTHER_INSCYCLE";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 4;
                    CodeType = 1;
                };

                btn_SBMonthSearch.Click += (c, e) =>
                {
                    IsLoad = true;
                    ViewModel.CodedValue = "2510";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 5;
                    CodeType = 1;
                };
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Replaces any open spinner with a new one whose message is the view model's current
        /// ErrorMsg, so only one progress popup is tracked at a time.
        /// </summary>
        void ViewModel_evtAddStandpipeStarted()
        {
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                spinner = ProgressDialog.Show(this, " Alarms ", ViewModel.ErrorMsg);
            }
            catch(Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
            
        }
        /// <summary>
        /// Dismisses the spinner opened by the add-started handler; the reference is kept and is
        /// replaced on the next start or resume.
        /// </summary>
        void ViewModel_evtAddStandpipeFinished()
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
        /// Builds a new dialog on every call, after dismissing the previous one, so the OK and
        /// cancel handlers attached below are never attached twice to the same buttons.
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
                datetimedialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                datetimedialog.Window.SetGravity(GravityFlags.Center);
                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.SetContentView(Resource.Layout.DateTimePicker);
                // Device size 7 in orientation 0 gets a fixed width of 550, and size 6 gets 575 in
                // any orientation. Other sizes, including 7 in landscape, wrap their content.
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
                button4 = (Button)datetimedialog.FindViewById(Resource.Id.button3);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.datePicker1);
                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.timePicker1);
                // DatePicker months are zero-based, so July (7) is passed as 6; btn_Dateok_Click
                // adds the 1 back.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);

                timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                // The picker opens in 24-hour mode at the current hour and minute, and the .NET
                // ints are cast to the Java Integer type its properties expect.
                timePicker1.CurrentHour = (Java.Lang.Integer)DateTime.Now.Hour;
                timePicker1.CurrentMinute = (Java.Lang.Integer)DateTime.Now.Minute;

                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.btn_Dateok);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.btn_Datecancel);

                btn_Dateok.Click += btn_Dateok_Click;
                btn_Datecancel.Click += btn_Datecancel_Click;

                datetimedialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Opens the lookup dialog once the view model signals that ViewModel.CodedList is ready
        /// for the current CodedValue.
        /// </summary>
        void ViewModel_evtNotifyCodedList()
        {
            try
            {
                CodedList();
            }
            catch(Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// After the view model finishes loading a standpipe, the widgets are refreshed from its
        /// values.
        /// </summary>
        void ViewModel_evtLoadStandpipeFinished()
        {
            try
            {
                PropertyActionChanged();
            }
            catch(Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
            
        }

        /// <summary>
        /// Shows ViewModel.ErrorMsg in the error layout with only the single-OK button row visible.
        /// Any exception while building it is swallowed instead of being reported through
        /// NotifyErrorToUI.
        /// </summary>
        void ViewModel_evtStandpipeError()
        {
            try
            {
                if (dialog != null)
                { dialog.Dismiss(); }

                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.Popup_Error);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txt_message = (TextView)dialog.FindViewById(Resource.Id.txt_login_fail_msg);
                txt_message.Text = ViewModel.ErrorMsg;
                LinearLayout errmsgbtn_layout = (LinearLayout)dialog.FindViewById(Resource.Id.errmsgbtn_layout);
                LinearLayout errokmsgbtn_layout = (LinearLayout)dialog.FindViewById(Resource.Id.errokmsgbtn_layout);
                // The layout holds two button rows; hiding the two-button row and showing the OK
                // row gives a plain message box.
                errmsgbtn_layout.Visibility = ViewStates.Gone;
                errokmsgbtn_layout.Visibility = ViewStates.Visible;
                Button okErr_button = (Button)dialog.FindViewById(Resource.Id.okermsg_button);
                okErr_button.Click += (c, e) =>
                {
                    dialog.Dismiss();
                };
                dialog.Show();
            }
            catch { }

        }

        #region MENU EVENTS

        /// <summary>
        /// Copies view-model state into the widgets, then applies the edit-mode locks. The locks
        /// run after the general enabling, so they override it.
        /// </summary>
        private void PropertyActionChanged()
        {
            try
            {

                // The last test date is needed only when the inspection cycle code appears in
                // AppGlobal.CycleReqLstInsDt. In that case its label is highlighted and its button
                // enabled; otherwise the label is black and the button disabled.
                bool IsEnable = AppGlobal.CycleReqLstInsDt.Contains(ViewModel.InsCycleCode) ? true : false;
                tv_ltdate.SetTextColor(IsEnable ? Color.ParseColor("#C90202") : Color.Black);
                // MinValue shows as blank, and any other date as MM-dd-yy; for example, 5 March
                // 2024 becomes "03-05-24".
                et_ltdvalue.Text = ViewModel.LastTestDate != DateTime.MinValue ? ViewModel.LastTestDate.ToString("MM-dd-yy") : "";
                chk_iirvalue.Checked = (ViewModel.IsInspectionReq == 1) ? true : false;
                chk_fdc.Checked = (ViewModel.IsFDCConnection == 1) ? true : false;
                btn_SLTDate.Enabled = IsEnable ? true : false;
                chk_bfp.Checked = (ViewModel.IsBackFlowPreven == 1) ? true : false;
                chk_pr.Checked = (ViewModel.IsPressureReducer == 1) ? true : false;
                chk_prvalue.Checked = (ViewModel.IsPressureReducerValve == 1) ? true : false;
                tv_basemonth.SetTextColor(ViewModel.IsInspectionReq == 1 ? Color.ParseColor("#C90202") : Color.Black);
                tv_cyc.SetTextColor(ViewModel.IsInspectionReq == 1 ? Color.ParseColor("#C90202") : Color.Black);

                // This branch runs only for an edited system whose IsDeviceDB is neither 1 nor
                // -32768. It shows the next due date when inspection is required and locks the
                // last test date, inspection flag, base month and cycle controls, even if the
                // cycle check above enabled the date button.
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
                    chk_iirvalue.Enabled = false;
                    btn_SBMonthSearch.Enabled = false;
                    btn_SCycleSearch.Enabled = false;
                }

                // The test-records checkbox is set last from IsTestRecords, using the same 1/0
                // mapping that chk_test_Click writes.
                if(ViewModel.IsTestRecords == 1)
                {
                    chk_test.Checked = true;
                }
                else
                {
                    chk_test.Checked = false;
                }

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }
        //--------for other coded -------- 
        #region Start of other coded who pressed methods

        private void UpdateDateDisplay()
        {
            try
            {
                // Only the calendar day is compared, because the right side is today at midnight,
                // reached by formatting and reparsing the short date. A pick at 23:59 today passes
                // and one for tomorrow fails, clearing the field and LastTestDate and reporting an
                // error.
                if (Convert.ToDateTime(date).Date <= Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                {
                    et_ltdvalue.Text = date.ToString("MM-dd-yy");
                    ViewModel.LastTestDate = date;
                }
                else
                {
                    et_ltdvalue.Text = "";
                    ViewModel.LastTestDate = DateTime.MinValue;
                    ViewModel.NotifyErrorToUI("Date Must not be in Future");
                    return;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

        // handle the date selected
        private void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // Takes the date from the platform date dialog and sends it through the same
            // future-date check as the custom picker.
            date = e.Date;
            UpdateDateDisplay();
        }

        //--------------------end. 
        protected override Dialog OnCreateDialog(int id)
        {

            // Only DATE_DIALOG_ID produces a dialog, seeded from the current date field with its
            // month shifted to zero-based; any other id, including TIME_DIALOG_ID, returns null.
            if (id == DATE_DIALOG_ID)
                return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
            return null;
        }

        /// <summary>
        /// Builds the lookup dialog for the list just fetched into the shared dialog slot. It shows
        /// the full list first, then rebinds the grid and swaps item-click handlers as the search
        /// boxes change, so each handler indexes the list actually displayed.
        /// </summary>
        public void CodedList()
        {
            try
            {
                StandPipesCodedList = ViewModel.CodedList;
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.CodedDetails_dialog);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.Custom_Rounded_Popup);
                dialog.SetTitle("Coded Details");
                // Devices larger than size 10 get a fixed width of 1000; all others wrap their
                // content.
                if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(1000, ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }

                var custtxt_codevalue = dialog.FindViewById<EditText>(Resource.Id.custtxt_codevalue);
                var custtxt_codedesc = dialog.FindViewById<EditText>(Resource.Id.custtxt_codedesc);
                // CodeType 2 reveals the code-value and description search rows; for CodeType 1
                // the layout's own visibility applies.
                if (CodeType == 2)
                {
                    dialog.FindViewById<LinearLayout>(Resource.Id.codedvalueLL).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.codevaluedricon).Visibility = ViewStates.Visible;
                    dialog.FindViewById<TextView>(Resource.Id.decodedvalue).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.codedescLL).Visibility = ViewStates.Visible;
                }


                dialog.Window.SetSoftInputMode(SoftInput.AdjustPan);
                GridView Gv_PfDetails = (GridView)dialog.FindViewById(Resource.Id.Gv_PfDetails);

                // With an empty or null list the grid gets no adapter and no click handler, so
                // nothing can be selected. The remove before add keeps a single subscription.
                if (StandPipesCodedList != null && StandPipesCodedList.Count > 0)
                {
                    Gv_PfDetails.Adapter = new LookupControl(this, StandPipesCodedList, 2);
                    Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                    Gv_PfDetails.ItemClick += OnCodedListItemClick;

                }

                // Matching on the code value is case-sensitive substring search. With codes "A1",
                // "B2" and "C1", typing "1" shows "A1" and "C1"; grid position 1 is then "C1",
                // while the full list's position 1 is "B2".
                custtxt_codevalue.TextChanged += (c, e) =>
                {
                    try
                    {
                        bindcodelist = new CodedList();
                        if (!string.IsNullOrEmpty(custtxt_codevalue.Text))
                        {
                            if (StandPipesCodedList != null && StandPipesCodedList.Count > 0)
                            {
                                Coded objCoded = null;
                                for (int i = 0; i < StandPipesCodedList.Count; i++)
                                {
                                    objCoded = new Coded();
                                    // Matches are copied into new Coded objects, and CodeID is
                                    // carried over as text in Custom1.
                                    if (!string.IsNullOrEmpty(StandPipesCodedList[i].CodeValue) &&  (StandPipesCodedList[i].CodeValue.Contains(custtxt_codevalue.Text)))
                                    {
                                        objCoded.CodeValue = StandPipesCodedList[i].CodeValue;
                                        objCoded.Description = StandPipesCodedList[i].Description;
                                        objCoded.Custom1 = StandPipesCodedList[i].CodeID.ToString();
                                        bindcodelist.Add(objCoded);
                                    }
                                }
                                if (bindcodelist != null && bindcodelist.Count > 0)
                                {
                                    Gv_PfDetails.Adapter = new LookupControl(this, bindcodelist, 2);
                                    // The full-list handler is swapped for the filtered one, so
                                    // only the handler for the shown list is attached.
                                    Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                                    Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                                    Gv_PfDetails.ItemClick += Gv_PfDetails_ItemClick;

                                }
                                else
                                {
                                    // No match leaves the grid empty rather than showing the full
                                    // list.
                                    Gv_PfDetails.Adapter = null;
                                }
                            }
                        }
                        else
                        {
                            // Clearing the search text restores the full list and reattaches the
                            // full-list handler, so positions map into StandPipesCodedList again.
                            if (StandPipesCodedList != null && StandPipesCodedList.Count > 0)
                            {
                                Gv_PfDetails.Adapter = new LookupControl(this, StandPipesCodedList, 2);
                                Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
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

                // Description matching upper-cases both sides, so it ignores case; for example,
                // "pipe" matches "Standpipe Type", unlike the case-sensitive code-value search.
                custtxt_codedesc.TextChanged += (c, e) =>
                {
                    try
                    {
                        bindcodelist = new CodedList();

                        if (!string.IsNullOrEmpty(custtxt_codedesc.Text))
                        {
                            if (StandPipesCodedList != null && StandPipesCodedList.Count > 0)
                            {
                                Coded objCoded = null;

                                for (int i = 0; i < StandPipesCodedList.Count; i++)
                                {
                                    objCoded = new Coded();
                                    // Entries with an empty description are never matched by a
                                    // non-empty search.
                                    if (!string.IsNullOrEmpty(StandPipesCodedList[i].Description) && StandPipesCodedList[i].Description.ToUpper().Contains(custtxt_codedesc.Text.ToUpper()))
                                    {
                                        objCoded.CodeValue = StandPipesCodedList[i].CodeValue;
                                        objCoded.Description = StandPipesCodedList[i].Description;
                                        objCoded.Custom1 = StandPipesCodedList[i].CodeID.ToString();
                                        bindcodelist.Add(objCoded);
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
                            if (StandPipesCodedList != null && StandPipesCodedList.Count > 0)
                            {
                                Gv_PfDetails.Adapter = new LookupControl(this, StandPipesCodedList, 2);
                                Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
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

                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Handles clicks while the unfiltered list is shown, so the grid position indexes
        /// StandPipesCodedList directly. Each ButtonType copies the code and description into its
        /// own view-model pair, and the dialog closes afterwards.
        /// </summary>
        protected void OnCodedListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

            try
            {
                var selItem = StandPipesCodedList[e.Position];

                if (ButtonType == 1)
                {
                    ViewModel.MinOPPressureCode = selItem.CodeValue;
                    ViewModel.MinOPPressureDesc = selItem.Description;
                }
                else if (ButtonType == 2)
                {
                    ViewModel.ThreadTypeCode = selItem.CodeValue;
                    ViewModel.ThreadTypeDesc = selItem.Description;
                }
                else if (ButtonType == 3)
                {
                    ViewModel.SystemClassCode = selItem.CodeValue;
                    ViewModel.SystemClassDesc = selItem.Description;
                }
				else if (ButtonType == 4)
                {
                    // Changing an already-set cycle on an edited system needs confirmation first.
                    // The early return matters because AlertDialog has just put the confirmation
                    // popup into the dialog field, and the Dismiss below would otherwise close it
                    // at once.
                    if (AppGlobal.IsEditSystem && !string.IsNullOrEmpty(ViewModel.InsCycleCode) && ViewModel.InsCycleCode != selItem.CodeValue)
                    {
                        AlertDialog(selItem.CodeValue, selItem.Description);
						return;
                    }
					else
					{
						ViewModel.InsCycleCode = selItem.CodeValue;
						ViewModel.InsCycleDesc = selItem.Description;
						// A cycle change can alter whether a last test date is required, so the
						// widgets are refreshed right away.
						PropertyActionChanged();
					}
                }
                else if (ButtonType == 5)
                {
                    ViewModel.InsBaseMonthCode = selItem.CodeValue;
                    ViewModel.InsBaseMonthDesc = selItem.Description;
                }
                else if (ButtonType == 7)
                {
                    ViewModel.StandpipeTypeCode = selItem.CodeValue;
                    ViewModel.StandpipeTypeDesc = selItem.Description;
                }
                else if (ButtonType == 8)
                {
                    ViewModel.SuperType = selItem.CodeValue;
                    ViewModel.SuperTypeDesc = selItem.Description;
                }
                // Closes the lookup dialog for every path except the pending cycle confirmation.
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Counterpart of OnCodedListItemClick for a filtered grid: positions index bindcodelist,
        /// and the routing by ButtonType, including the cycle confirmation, is the same.
        /// </summary>
        protected void Gv_PfDetails_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

            try
            {
                var selItem = bindcodelist[e.Position];
                if (selItem != null)
                {
                    if (ButtonType == 1)
                    {
                        ViewModel.MinOPPressureCode = selItem.CodeValue;
                        ViewModel.MinOPPressureDesc = selItem.Description;
                    }
                    else if (ButtonType == 2)
                   {
                        ViewModel.ThreadTypeCode = selItem.CodeValue;
                        ViewModel.ThreadTypeDesc = selItem.Description;
                    }
                    else if (ButtonType == 3)
                    {
                        ViewModel.SystemClassCode = selItem.CodeValue;
                        ViewModel.SystemClassDesc = selItem.Description;
                    }
                    else if (ButtonType == 4)
                    {
                        if (AppGlobal.IsEditSystem && !string.IsNullOrEmpty(ViewModel.InsCycleCode) && ViewModel.InsCycleCode != selItem.CodeValue)
                        {
                            AlertDialog(selItem.CodeValue, selItem.Description);
							// Returns before the Dismiss below for the same reason as in the
							// unfiltered handler: the dialog field now holds the confirmation
							// popup.
							return;
                        }
						else
						{
							ViewModel.InsCycleCode = selItem.CodeValue;
							ViewModel.InsCycleDesc = selItem.Description;
							PropertyActionChanged();
						}
                    }
                    else if (ButtonType == 5)
                    {
                        ViewModel.InsBaseMonthCode = selItem.CodeValue;
                        ViewModel.InsBaseMonthDesc = selItem.Description;
                    }
                    else if (ButtonType == 7)
                    {
                        ViewModel.StandpipeTypeCode = selItem.CodeValue;
                        ViewModel.StandpipeTypeDesc = selItem.Description;
                    }
                    else if (ButtonType == 8)
                    {
                        ViewModel.SuperType = selItem.CodeValue;
                        ViewModel.SuperTypeDesc = selItem.Description;
                    }
                    dialog.Dismiss();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Asks before changing an edited system's inspection cycle. It first closes the spinner
        /// and the lookup dialog, then reuses the error layout with its yes and no buttons, so the
        /// dialog field ends up holding this confirmation.
        /// </summary>
        public void AlertDialog(string Value, string Desc)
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
                dialog.SetContentView(Resource.Layout.Popup_Error);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txt_message = (TextView)dialog.FindViewById(Resource.Id.txt_login_fail_msg);
                Button okErr_button = (Button)dialog.FindViewById(Resource.Id.btn_yesmsg);
                Button cancelErr_button = (Button)dialog.FindViewById(Resource.Id.btn_nomsg);
                txt_message.Text = "Changing the Cycle will change all the inspections that are scheduled. Do you want to continue?";
                // Yes applies the new cycle code and description and refreshes the widgets, which
                // may change the last test date requirement.
                okErr_button.Click += (c, e) =>
                {
					if (dialog != null)
                    {
                        dialog.Dismiss();
                    }
					ViewModel.InsCycleCode = Value;
					ViewModel.InsCycleDesc = Desc;
					PropertyActionChanged();
                };
                // No just closes the popup, leaving the previous cycle in the view model.
                cancelErr_button.Click += (c, e) =>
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

        #region OnDialogBoxButton Was Pressed

        /// <summary>
        /// Combines the picked date and time into the candidate date with seconds set to zero. The
        /// picker's zero-based month gets 1 added, so 6 becomes July.
        /// </summary>
        void btn_Dateok_Click(object sender, EventArgs e)
        {
            try
            {
                #region "PC copy**"
                date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, (int)timePicker1.CurrentHour, (int)timePicker1.CurrentMinute, 0);
                // The validation runs before the dialog closes; a future date leaves the field
                // blank and reports an error after the dialog is dismissed.
                UpdateDateDisplay();
                datetimedialog.Dismiss();
                #endregion "PC copy"
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Closing without a choice leaves the field and LastTestDate as btn_SLTDate cleared them:
        /// blank and MinValue.
        /// </summary>
        void btn_Datecancel_Click(object sender, EventArgs e)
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
        #endregion"end" 
        #endregion
        #endregion
    }
    #endregion"end"
}
