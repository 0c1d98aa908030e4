/*
 * Runs an Android screen for adding or editing a sprinkler system on the selected registration,
 * keeping its widgets and an AddSprinklersViewModel in step. OnCreate finds the views, fills the
 * registration header and wires the lookup and date buttons. OnResume and OnPause add and remove
 * the view model events and the checkbox and submit/cancel clicks as matched pairs. A lookup
 * button records which field it serves in ButtonType and asks the view model for a coded list.
 * When evtNotifyCodedList fires, CodedList opens a filterable picker, and the chosen item is
 * routed by ButtonType into view model fields. Date buttons set Datetype, and UpdateDateDisplay
 * uses it to choose which text box and view model date receive the picked value.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using RemoteInspection.VM;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The screen keeps the soft keyboard hidden on entry and resizes when input appears. Every
    /// handler reports failures through ViewModel.NotifyErrorToUI, so ViewModel must be available
    /// before any of them runs.
    /// </summary>
    [Activity(Label = "AddEdit_Sprinklers", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustResize, Theme = "@style/Remote.AppTheme")]
    public class SprinklersView : BaseView<AddSprinklersViewModel>
    {
        #region Private Variables

        /// <summary>
        /// Five of these buttons open coded-list lookups and six open the date/time dialog. The
        /// due-date button is only made visible in edit mode when an inspection is required.
        /// </summary>
        Button btn_sprtype, btn_sprmctype, btn_sprstypesearch, btn_albmsearch, btn_alcyclesearch, btn_sprttdate, btn_sprftdate, btn_sprstdate, btn_spripdate, btn_sprafttdate, btn_duedate, btn_sprldate;

        /// <summary>
        /// txt_hsbmonth and txt_hscycle turn #C90202 when IsInspectionReq is 1 and black otherwise.
        /// txt_sprldttm follows the same colouring when the inspection cycle needs a last date.
        /// </summary>
        TextView txt_rdbusinessname, txt_rdlocation, txt_rdstatereg,txt_duedttm,txt_sprldttm,txt_hsbmonth,txt_hscycle,txt_rdcontact;
        /// <summary>
        /// The date boxes show values in MM-dd-yy form, written by UpdateDateDisplay or by the
        /// load-finished handler.
        /// </summary>
        EditText et_alcurrendate, txt_ttdttm, txt_fdttm, txt_stdttm, txt_ipdttm, txt_afdttm,et_alduedate;
        CheckBox chk_sprlisreq, chk_sprbfp, chk_test, chk_full, chk_part, chk_base, chk_spray;
        /// <summary>
        /// Holds the full list from the last lookup. Positions in the unfiltered grid index into
        /// this list.
        /// </summary>
        CodedList SprinklerCodedList;

        /// <summary>
        /// One dialog slot is shared by the coded-list picker, the error box and the cycle-change
        /// confirmation. Each of them dismisses whatever is in the slot before replacing it, so
        /// only one shows at a time.
        /// </summary>
        Dialog dialog;

        /// <summary>
        /// Holds the filtered copy of the coded list, rebuilt on every keystroke.
        /// Gv_PfDetails_ItemClick resolves grid positions against it while a filter is active.
        /// </summary>
        CodedList bindcodelist;
        /// <summary>
        /// Tells the item-click handlers where a pick goes: 1 system type, 2 maintenance company, 3
        /// supervision type, 4 inspection cycle, 5 base month.
        /// </summary>
        private int ButtonType =0;
        /// <summary>
        /// When this is 2, CodedList shows the extra description and date rows in the picker. When
        /// it is 1, those rows stay as the layout defines them.
        /// </summary>
        private int CodeType=0;

        /// <summary>
        /// These IDs feed OnCreateDialog, which builds the same DatePickerDialog for each of them.
        /// </summary>
        private const int DATE_DIALOG_ID = 0;
        private const int DATE_DIALOG_LTD = 1;
        private const int DATE_DIALOG_TT = 2;
        private const int DATE_DIALOG_FT = 3;
        private const int DATE_DIALOG_ST = 4;
        private const int DATE_DIALOG_IP = 5;
        private const int DATE_DIALOG_AFT = 6;
        private int hour, minute;
        /// <summary>
        /// Working date value. Each date button resets it to now, the picker's OK or HandleDateSet
        /// replaces it, and UpdateDateDisplay then reads it.
        /// </summary>
        private DateTime date;
        /// <summary>
        /// Selects the target in UpdateDateDisplay: 0 last test, 1 trip test, 2 flow test, 3 static
        /// test, 4 ten-year internal pipe, 5 anti-freeze test.
        /// </summary>
        private int Datetype;
        /// <summary>
        /// Progress dialog shown between evtAddSprinklerStarted and evtAddSprinklerFinished.
        /// </summary>
        private ProgressDialog spinner;
        /// <summary>
        /// Set by the back button, submit, cancel and the hardware back key. OnPause then calls
        /// Finish, so the screen closes once it is paused after any of these.
        /// </summary>
        private bool IsBackCalled;
        Button performback_btn, btn_uxmit, btn_ucancel;
        /// <summary>
        /// Holds the usage letter for repository field 7410002. It chooses the colour of the state
        /// registration label in OnCreate.
        /// </summary>
        private char lblStateRegNo;
        /// <summary>
        /// These controls are looked up again each time ShowDateTimeDialog builds a fresh dialog,
        /// so they always refer to the dialog currently on screen.
        /// </summary>
        Button btn_Dateok, btn_Datecancel, button4;
        DatePicker datePicker1;
        TimePicker timePicker1;
        Dialog datetimedialog;
        #endregion
        /// <summary>
        /// Inflates the screen's layout. The FindViewById calls in OnCreate depend on this layout
        /// being set.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.addviews_sprinklers);
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        #region Pause & Resume
        /// <summary>
        /// Calls base.OnPause first, then dismisses and drops both dialogs so neither stays
        /// attached to the paused window.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                // The checks against null matter because the slots can already be empty, for
                // example when a later pause follows a pause with no resume in between.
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
                //Events Subscription
                ViewModel.evtSprinklerError -= new BelriniaNotification(ViewModel_evtSprinklerError);
                ViewModel.evtNotifyCodedList -= new BelriniaNotification(ViewModel_evtNotifyCodedList);
                ViewModel.evtLoadSprinklerFinished -= new BelriniaNotification(ViewModel_evtLoadSprinklerFinished);
                ViewModel.evtAddSprinklerStarted -= new BelriniaNotification(ViewModel_evtAddSprinklerStarted);
                ViewModel.evtAddSprinklerFinished -= new BelriniaNotification(ViewModel_evtAddSprinklerFinished);
                // Every -= here matches a += in OnResume. A new delegate built from the same
                // method on the same target compares equal, so the removal finds the earlier
                // subscription. Without this, each resume would add another copy of every handler.
                performback_btn.Click -= new EventHandler(performback_btn_Click);

                btn_uxmit.Click -= new EventHandler(btn_uxmit_Click);
                btn_ucancel.Click -= new EventHandler(btn_ucancel_Click);
                chk_test.Click -= new EventHandler(chk_test_Click);
                chk_full.Click -= new EventHandler(chk_full_Click);
                chk_part.Click -= new EventHandler(chk_part_Click);
                chk_base.Click -= new EventHandler(chk_base_Click);
                chk_spray.Click -= new EventHandler(chk_spray_Click);

                // Finishing here rather than in the click handlers lets the pause complete before
                // the activity is torn down.
                if (IsBackCalled)
                {
                    Finish();
                }
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// Subscribes the view model events and the click handlers that OnPause removes. Any
        /// handler added here must also be removed there, or it will fire twice after the next
        /// pause and resume.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // Fresh dialog and spinner objects ensure the Dismiss calls elsewhere always have
                // an instance to act on, until a handler replaces them with the dialog it actually
                // shows.
                dialog = new Dialog(this);
                spinner = new ProgressDialog(this);

                //Events Subscription
                ViewModel.evtSprinklerError += new BelriniaNotification(ViewModel_evtSprinklerError);
                ViewModel.evtNotifyCodedList += new BelriniaNotification(ViewModel_evtNotifyCodedList);
                ViewModel.evtLoadSprinklerFinished += new BelriniaNotification(ViewModel_evtLoadSprinklerFinished);
                ViewModel.evtAddSprinklerStarted += new BelriniaNotification(ViewModel_evtAddSprinklerStarted);
                ViewModel.evtAddSprinklerFinished += new BelriniaNotification(ViewModel_evtAddSprinklerFinished);
                performback_btn.Click += new EventHandler(performback_btn_Click);

                btn_uxmit.Click += new EventHandler(btn_uxmit_Click);
                btn_ucancel.Click += new EventHandler(btn_ucancel_Click);
                chk_test.Click += new EventHandler(chk_test_Click);
                chk_full.Click += new EventHandler(chk_full_Click);
                chk_part.Click += new EventHandler(chk_part_Click);
                chk_base.Click += new EventHandler(chk_base_Click);
                chk_spray.Click += new EventHandler(chk_spray_Click);
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// Only raises the flag. The activity actually finishes in OnPause.
        /// </summary>
        private void performback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        #endregion

        #region Submit , Cancel, Test, Full , Part  Click
        /// <summary>
        /// Flags the screen for closing and then re-syncs the full and part boxes from IsFull. A
        /// value of 1 checks full, 0 checks part, and any other value clears both and stores
        /// short.MinValue. For example, if IsFull is 5, both boxes end up unchecked and IsFull
        /// becomes short.MinValue.
        /// </summary>
        private void btn_uxmit_Click(object obj, EventArgs args)
        {
            try
            {
                IsBackCalled = true;
                if (ViewModel.IsFull == 1)
                {
                    chk_full.Checked = true;
                }
                else if (ViewModel.IsFull == 0)
                {
                    chk_part.Checked = true;
                }
                else
                {
                    ViewModel.IsFull = short.MinValue;

                    chk_full.Checked = false;
                    chk_part.Checked = false;
                }
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }

        }
        /// <summary>
        /// Flags the screen for closing and resets the view model and widgets through ClearData.
        /// Exceptions here are not reported.
        /// </summary>
        private void btn_ucancel_Click(object obj, EventArgs args)
        {
            try
            {
                IsBackCalled = true;
                ClearData();

            }
            catch (Exception e) { }

        }
        /// <summary>
        /// Stores the test-records checkbox as 1 or 0 in the view model.
        /// </summary>
        private void chk_test_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_test.Checked)
                {
                    ViewModel.IsTestRecords = 1;
                }
                else
                {
                    ViewModel.IsTestRecords = 0;
                }
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// Keeps full and part mutually exclusive. Checking full stores 1 and unchecks part. If
        /// full is unchecked while part is still checked, 0 is stored. If neither is checked,
        /// short.MinValue is stored. For example, with part checked, a tap on full gives IsFull 1
        /// and part unchecked.
        /// </summary>
        private void chk_full_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_full.Checked)
                {
                    ViewModel.IsFull = 1;
                    chk_part.Checked = false;
                }
                else if (chk_part.Checked)
                {
                    ViewModel.IsFull = 0;
                    chk_full.Checked = false;
                }
                else
                {
                    ViewModel.IsFull = short.MinValue;

                }
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// Mirrors chk_full_Click. Checking part stores 0 and unchecks full, an unchecked part with
        /// full still checked stores 1, and neither stores short.MinValue.
        /// </summary>
        private void chk_part_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_part.Checked)
                {
                    ViewModel.IsFull = 0;
                    chk_full.Checked = false;
                }
                else if (chk_full.Checked)
                {
                    ViewModel.IsFull = 1;
                }
                else
                {
                    ViewModel.IsFull = short.MinValue;
                }
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// Stores the basement checkbox as 1 or 0.
        /// </summary>
        private void chk_base_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_base.Checked)
                {
                    ViewModel.IsBasement = 1;
                }
                else
                {
                    ViewModel.IsBasement = 0;
                }
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// Stores the spray booth checkbox as 1 or 0.
        /// </summary>
        private void chk_spray_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_spray.Checked)
                {
                    ViewModel.IsSprayBooth = 1;
                }
                else
                {
                    ViewModel.IsSprayBooth = 0;
                }
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }

        #endregion

        /// <summary>
        /// Runs the base back handling first, then flags the screen for closing and runs the view
        /// model's back command.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                IsBackCalled = true;
                ViewModel.cmdBack.Execute();
            }

            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        #region Events
        /// <summary>
        /// Works in three try blocks, each with its own catch, so a failure in one still lets the
        /// later blocks run. The first sets orientation or sends the user to login. The second
        /// binds views and fills the header. The third wires the lookup and date buttons.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            try
            {
                // Orientation 1 forces sensor landscape and 0 forces sensor portrait. Any other
                // value leaves the activity's default. Without selected registration data, the
                // login flow starts instead.
                if (AppGlobal.SelectedRegistrationData != null)
                {                    
                    if (RemoteInspection.VM.AppGlobal.Orientation == 1)
                        this.RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape;
                    else if (RemoteInspection.VM.AppGlobal.Orientation == 0)
                        this.RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait;
                }
                else
                {
                    LoginView.DoLogin();
                }
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }

            try
            {
                txt_rdbusinessname = FindViewById<TextView>(Resource.Id.rd_businessname);
                txt_rdlocation = FindViewById<TextView>(Resource.Id.rdlocation);
                txt_rdstatereg = FindViewById<TextView>(Resource.Id.rdstatereg);
                txt_rdcontact = FindViewById<TextView>(Resource.Id.rd_contacttxt);
                txt_rdbusinessname.SetTextColor(Android.Graphics.Color.DarkBlue);

                txt_sprldttm = FindViewById<TextView>(Resource.Id.sprld_ttm);
                txt_hsbmonth = FindViewById<TextView>(Resource.Id.hsbtitle);
                txt_hscycle = FindViewById<TextView>(Resource.Id.hstitleycle);
                txt_duedttm = FindViewById<TextView>(Resource.Id.glbl_dutxt);
                btn_duedate = FindViewById<Button>(Resource.Id.alduedate);
                et_alduedate = FindViewById<EditText>(Resource.Id.alduedttm);
                btn_sprldate = FindViewById<Button>(Resource.Id.sprlddate);

                // The location line joins Location, City and State with ", " separators.
                txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;

                chk_test = FindViewById<CheckBox>(Resource.Id.sprchk_alrmttcksby);
                chk_full = FindViewById<CheckBox>(Resource.Id.cchk_alarmftest);
                chk_part = FindViewById<CheckBox>(Resource.Id.chk_alarmpfttest);
                chk_base = FindViewById<CheckBox>(Resource.Id.chk_hsb_base);
                chk_spray = FindViewById<CheckBox>(Resource.Id.chk_hsb_spray);


                // The label prefix comes from repository field 7410002. When it is empty, "System
                // ID#" is used instead. For example, prefix "Reg" and RegNo 42 render as
                // underlined "Reg 42" through Html.FromHtml.
                StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                if (string.IsNullOrEmpty(StateRegNo))
                {
                    txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                else
                {
                    txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                // Usage letter to colour: 'M' gives red, 'Y' black, 'N' silver, and anything else
                // dark blue.
                lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);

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

                // The contact label shows TotalBalance in red, or stays empty when the balance is
                // flagged as null.
                txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);

                var repdate = AppGlobal.SelectedRegistrationData.NextInsDttm;
                // DateTime.MinValue means no next inspection date; only the date part is kept,
                // dropping the time of day.
                if (AppGlobal.SelectedRegistrationData.NextInsDttm != DateTime.MinValue)
                {
                    ViewModel.LastTestDate = AppGlobal.SelectedRegistrationData.NextInsDttm.Date;
                }

                // In edit mode, the view model's edit command runs. The screen's fields are filled
                // from the view model in ViewModel_evtLoadSprinklerFinished.
                if (AppGlobal.IsEditSystem)
                {
                    ViewModel.cmdIsEditSprinkler.Execute();
                }

                btn_sprtype = FindViewById<Button>(Resource.Id.sprtypebtn);
                btn_sprmctype = FindViewById<Button>(Resource.Id.sprctcpid);
                btn_sprstypesearch = FindViewById<Button>(Resource.Id.sptypebtn);
                btn_albmsearch = FindViewById<Button>(Resource.Id.albmsrchbtn);
                btn_alcyclesearch = FindViewById<Button>(Resource.Id.alcysrchbtn);
                btn_sprttdate = FindViewById<Button>(Resource.Id.sprldatebtn);
                btn_sprftdate = FindViewById<Button>(Resource.Id.sprfdatebtn);
                btn_sprstdate = FindViewById<Button>(Resource.Id.sprstdatebtn);
                btn_spripdate = FindViewById<Button>(Resource.Id.spripdatebtn);
                btn_sprafttdate = FindViewById<Button>(Resource.Id.sprafdatebtn);

                chk_sprlisreq = FindViewById<CheckBox>(Resource.Id.chk_alarmisre);
                chk_sprbfp = FindViewById<CheckBox>(Resource.Id.chk_alisbfp);
                et_alcurrendate = FindViewById<EditText>(Resource.Id.alcurrenttxt);
                txt_ttdttm = FindViewById<EditText>(Resource.Id.sprldate);
                txt_fdttm = FindViewById<EditText>(Resource.Id.sprlfdate);
                txt_stdttm = FindViewById<EditText>(Resource.Id.sprlstdate);
                txt_ipdttm = FindViewById<EditText>(Resource.Id.sprlipdate);
                txt_afdttm = FindViewById<EditText>(Resource.Id.sprafdate);
                performback_btn = FindViewById<Button>(Resource.Id.perback_btn);
                btn_uxmit = FindViewById<Button>(Resource.Id.btn_alarmtxmit);
                btn_ucancel = FindViewById<Button>(Resource.Id.mbr_alarmcancel);

                // The last-test box starts empty, and date starts at the current time until a date
                // button resets it.
                et_alcurrendate.Text = "";
                date = DateTime.Now;

                // The due-date box, button and label start hidden. PropertyActionChanged shows
                // them only in edit mode when an inspection is required.
                et_alduedate.Visibility = ViewStates.Invisible;
                btn_duedate.Visibility = ViewStates.Invisible;
                txt_duedttm.Visibility = ViewStates.Invisible;
                btn_sprldate.Enabled = true;

                // Stores 1 or 0 for the inspection-required box and recolours both the base-month
                // and cycle labels right away. This is the same rule PropertyActionChanged applies
                // when it loads the view model.
                chk_sprlisreq.Click += (c, e) =>
                {
                    try
                    {
                        ViewModel.IsInspectionReq = chk_sprlisreq.Checked ? Int16.Parse("1") : Int16.Parse("0");
                        txt_hsbmonth.SetTextColor(ViewModel.IsInspectionReq == 1 ? Android.Graphics.Color.ParseColor("#C90202") : Android.Graphics.Color.Black);
                        txt_hscycle.SetTextColor(ViewModel.IsInspectionReq == 1 ? Android.Graphics.Color.ParseColor("#C90202") : Android.Graphics.Color.Black);
                    }
                    catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
                };
                // Stores 1 or 0 for the backflow preventor box.
                chk_sprbfp.Click += (c, e) =>
                {
                    ViewModel.IsBackFlowPreventor = chk_sprbfp.Checked ? Int16.Parse("1") : Int16.Parse("0");
                };
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }

            try
            {
                // Each lookup button passes its own list key in CodedValue, runs cmdGetCodedList,
                // and records ButtonType and CodeType. The picker and the item-click handlers read
                // these values later to know which fields to fill.
                btn_sprtype.Click += (c, e) =>
                {
                    ViewModel.CodedValue = "4507";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 1;
                    CodeType = 2;
                };
                // The maintenance company lookup is the only one whose pick also sets CompanyID,
                // taken from the item's Custom1.
                btn_sprmctype.Click += (c, e) =>
                {
                    ViewModel.CodedValue = "SERVICECOMPANY";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 2;
                    CodeType = 2;
                };
                // Supervision type lookup, shown with the extra picker rows (CodeType 2).
                btn_sprstypesearch.Click += (c, e) =>
                {
                    ViewModel.CodedValue = "2519";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 3 ;
                    CodeType = 2;
                };
                // Inspection cycle lookup. A pick that changes an existing cycle in edit mode asks
                // for confirmation first.
                btn_alcyclesearch.Click += (c, e) =>
                {
                    ViewModel.CodedValue = "OTHER_INSCYCLE";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 4;
                    CodeType = 1;
                };
                // Base month lookup, shown without the extra picker rows (CodeType 1).
                btn_albmsearch.Click += (c, e) =>
                {
                    ViewModel.CodedValue = "2510";
                    ViewModel.cmdGetCodedList.Execute();
                    ButtonType = 5;
                    CodeType = 1;
                };
                // Opens the picker for the last test date. PropertyActionChanged enables this
                // button only when the chosen cycle is in AppGlobal.CycleReqLstInsDt.
                btn_sprldate.Click += (c, e) =>
                {
                    try
                    {
                        date = DateTime.Now;
                        Datetype = 0;
                        ShowDateTimeDialog();
                    }
                    catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
                };
                // Trip test date (Datetype 1).
                btn_sprttdate.Click += (c, e) =>
                {
                    try
                    {
                        date = DateTime.Now;
                        Datetype = 1;
                        ShowDateTimeDialog();
                    }
                    catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
                };
                // Flow test date (Datetype 2).
                btn_sprftdate.Click += (c, e) =>
                {
                    try
                    {
                        date = DateTime.Now;
                        Datetype = 2;
                        ShowDateTimeDialog();
                    }
                    catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
                };
                // Static test date (Datetype 3).
                btn_sprstdate.Click += (c, e) =>
                {
                    try
                    {
                        date = DateTime.Now;
                        Datetype = 3;
                        ShowDateTimeDialog();
                    }
                    catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
                };
                // Ten-year internal pipe date (Datetype 4).
                btn_spripdate.Click += (c, e) =>
                {
                    try
                    {
                        date = DateTime.Now;
                        Datetype = 4;
                        ShowDateTimeDialog();
                    }
                    catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
                };
                // Anti-freeze test date (Datetype 5).
                btn_sprafttdate.Click += (c, e) =>
                {
                    try
                    {
                        date = DateTime.Now;
                        Datetype = 5;
                        ShowDateTimeDialog();
                    }
                    catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
                };
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }

        /// <summary>
        /// Builds a new date/time dialog each time, after dismissing any earlier one. Both pickers
        /// start at the current moment, and the clock uses 24-hour view. OK stores the picked value
        /// and calls UpdateDateDisplay, which uses the Datetype set by the calling button.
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
                datetimedialog.SetContentView(Resource.Layout.DateTimeView);
                // A fixed width of 550 is used on device size 7 in portrait and 575 on device size
                // 6. All other cases wrap the content.
                if (RemoteInspection.VM.AppGlobal.DeviceSize == 7 && RemoteInspection.VM.AppGlobal.Orientation == 0)
                {
                    datetimedialog.Window.SetLayout(550, ViewGroup.LayoutParams.WrapContent);
                }
                else if (RemoteInspection.VM.AppGlobal.DeviceSize == 6)
                {
                    datetimedialog.Window.SetLayout(575, ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    datetimedialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }


                button4 = (Button)datetimedialog.FindViewById(Resource.Id.btntimedone);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.datepick);
                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.timepick);
                // Android DatePicker months count from 0, so the current month is reduced by one.
                // For example, March (3) is passed as 2.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                timePicker1.CurrentHour = new Java.Lang.Integer(DateTime.Now.Hour);
                timePicker1.CurrentMinute = new Java.Lang.Integer(DateTime.Now.Minute);
                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.btnok);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.btncancel);
                btn_Dateok.Click += (c, e) =>
                {
                    try
                    {
                        // Converts back by adding one to the month and fixes seconds at zero. For
                        // example, picker month 2, day 5, 14:30 becomes a DateTime in March on day
                        // 5 at 14:30:00.
                        this.date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, (int)timePicker1.CurrentHour, (int)timePicker1.CurrentMinute, 0);
                        this.UpdateDateDisplay();
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }

                };
                // Cancel only closes the dialog. UpdateDateDisplay is not called, so no text box
                // or view model date changes.
                btn_Datecancel.Click += (c, e) =>
                {
                    try
                    {
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
                };
                datetimedialog.Show();
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        #endregion
        #region EventHandlers

        /// <summary>
        /// Replaces any spinner with a new progress dialog titled " Sprinklers ", whose message is
        /// the view model's ErrorMsg.
        /// </summary>
        void ViewModel_evtAddSprinklerStarted()
        {
            try
            {
                if (spinner != null) { spinner.Dismiss(); }
                spinner = ProgressDialog.Show(this, " Sprinklers ", ViewModel.ErrorMsg);
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// Closes the progress dialog. The spinner field keeps its reference, and later Dismiss
        /// calls act on it again.
        /// </summary>
        void ViewModel_evtAddSprinklerFinished()
        {
            try
            {
                if (spinner != null) { spinner.Dismiss(); }
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// Opens the coded-list picker once the view model has its list ready.
        /// </summary>
        void ViewModel_evtNotifyCodedList()
        {
            try
            {
                CodedList();
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// Syncs checkboxes and lookup state first, then the five test dates. DateTime.MinValue
        /// shows as an empty box, and any other value shows as month, day and two-digit year joined
        /// by hyphens.
        /// </summary>
        void ViewModel_evtLoadSprinklerFinished()
        {
            try
            {
                PropertyActionChanged();
                txt_ttdttm.Text = ViewModel.TripTestDt == DateTime.MinValue ? null : ViewModel.TripTestDt.ToString("MM-dd-yy");
                txt_fdttm.Text = ViewModel.FlowTestDt == DateTime.MinValue ? null : ViewModel.FlowTestDt.ToString("MM-dd-yy");
                txt_stdttm.Text = ViewModel.StaticTestDt == DateTime.MinValue ? null : ViewModel.StaticTestDt.ToString("MM-dd-yy");
                txt_ipdttm.Text = ViewModel.TenYearInternalPipeDt == DateTime.MinValue ? null : ViewModel.TenYearInternalPipeDt.ToString("MM-dd-yy");
                txt_afdttm.Text = ViewModel.AntiFreezeTestDt == DateTime.MinValue ? null : ViewModel.AntiFreezeTestDt.ToString("MM-dd-yy");           
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }

        /// <summary>
        /// Shows ErrorMsg in the alert layout with only the single-button row visible. Its OK
        /// button closes the dialog. Exceptions here are not reported.
        /// </summary>
        void ViewModel_evtSprinklerError()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.CustomAlertDialog);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txtmessage = (TextView)dialog.FindViewById(Resource.Id.textmessage);
                txtmessage.Text = ViewModel.ErrorMsg;

                LinearLayout twobuttons = (LinearLayout)dialog.FindViewById(Resource.Id.twobuttons);
                LinearLayout onebutton = (LinearLayout)dialog.FindViewById(Resource.Id.onebutton);
                twobuttons.Visibility = ViewStates.Gone;
                onebutton.Visibility = ViewStates.Visible;
                Button btnok = (Button)dialog.FindViewById(Resource.Id.ok_btn);
                btnok.Click += (c, e) =>
                {
                    dialog.Dismiss();
                };
                dialog.Show();
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Pushes the view model's state onto the widgets. It runs after a load and after each
        /// cycle change, so button enablement follows the current cycle.
        /// </summary>
        private void PropertyActionChanged()
        {
            try
            {
                // A cycle found in AppGlobal.CycleReqLstInsDt marks the last-test label #C90202
                // and enables its date button. Any other cycle disables the button and leaves the
                // label black.
                bool IsCycleReq = AppGlobal.CycleReqLstInsDt.Contains(ViewModel.InsCycleCode) ? true : false;

                txt_sprldttm.SetTextColor(IsCycleReq ? Android.Graphics.Color.ParseColor("#C90202") : Android.Graphics.Color.Black);
                et_alcurrendate.Text = ViewModel.LastTestDate != DateTime.MinValue ? ViewModel.LastTestDate.ToString("MM-dd-yy") : "";
                chk_sprlisreq.Checked = ViewModel.IsInspectionReq == 1 ? true : false;
                chk_sprbfp.Checked = ViewModel.IsBackFlowPreventor == 1 ? true : false;

                btn_sprldate.Enabled = IsCycleReq ? true : false;
                // The due-date controls are hidden first and then shown only by the edit branch
                // below, so a cycle change that leaves that branch also hides them again.
                et_alduedate.Visibility = ViewStates.Invisible;
                btn_duedate.Visibility = ViewStates.Invisible;
                txt_duedttm.Visibility = ViewStates.Invisible;

                txt_hsbmonth.SetTextColor(ViewModel.IsInspectionReq == 1 ? Android.Graphics.Color.ParseColor("#C90202") : Android.Graphics.Color.Black);
                txt_hscycle.SetTextColor(ViewModel.IsInspectionReq == 1 ? Android.Graphics.Color.ParseColor("#C90202") : Android.Graphics.Color.Black);
                // In edit mode, when IsDeviceDB is neither 1 nor short.MinValue, the
                // inspection-required box and both the base month and cycle lookups are locked.
                // The due date is shown with NextDueDate only when an inspection is required.
                // Otherwise all three controls stay enabled.
                if (AppGlobal.IsEditSystem && ViewModel.IsDeviceDB != 1 && ViewModel.IsDeviceDB != short.MinValue)
                {
                    if (ViewModel.IsInspectionReq == 1)
                    {
                        et_alduedate.Visibility = ViewStates.Visible;
                        btn_duedate.Visibility = ViewStates.Visible;
                        txt_duedttm.Visibility = ViewStates.Visible;
                        et_alduedate.Text = ViewModel.NextDueDate;
                    }

                    chk_sprlisreq.Enabled = false;
                    btn_albmsearch.Enabled = false;
                    btn_alcyclesearch.Enabled = false;
                }
                else
                {
                    chk_sprlisreq.Enabled = true;
                    btn_albmsearch.Enabled = true;
                    btn_alcyclesearch.Enabled = true;
                }

                // Test records: 1 checks the box, any other value unchecks it.
                if (ViewModel.IsTestRecords == 1)
                {
                    chk_test.Checked = true;
                }
                else
                {
                    chk_test.Checked = false;
                }
                // IsFull 1 checks full and 0 checks part, without unchecking the other box. Any
                // other value clears both.
                if (ViewModel.IsFull == 1)
                {
                    chk_full.Checked = true;
                }
                else if (ViewModel.IsFull == 0)
                {
                    chk_part.Checked = true;
                }
                else
                {
                    chk_full.Checked = false;
                    chk_part.Checked = false;
                }
                // Basement and spray booth follow the same rule: 1 checks the box, anything else
                // unchecks it.
                if (ViewModel.IsBasement == 1)
                {
                    chk_base.Checked = true;
                }
                else
                {
                    chk_base.Checked = false;
                }
                if (ViewModel.IsSprayBooth == 1)
                {
                    chk_spray.Checked = true;
                }
                else
                {
                    chk_spray.Checked = false;
                }
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        #region DateTime
        /// <summary>
        /// All seven IDs build an identical DatePickerDialog seeded from date, with the month
        /// reduced by one for the 0-based picker. The picked value goes to HandleDateSet. Unknown
        /// IDs return null.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case DATE_DIALOG_ID:
                        return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case DATE_DIALOG_LTD:
                        return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case DATE_DIALOG_TT:
                        return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case DATE_DIALOG_FT:
                        return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case DATE_DIALOG_ST:
                        return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case DATE_DIALOG_IP:
                        return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case DATE_DIALOG_AFT:
                        return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
            }
            return null;
        }

        /// <summary>
        /// This method it will update date on view
        /// </summary>
        private void UpdateDateDisplay()
        {
            try
            {
                // Each branch writes the MM-dd-yy text into the box for its Datetype and stores
                // only the date part in the matching view model property. A Datetype outside 0 to
                // 5 changes nothing.
                if (Datetype == 0)
                {
                    et_alcurrendate.Text = date.ToString("MM-dd-yy");
                    // Only the date part is kept, dropping the time
                    // taken from the picker.
                    ViewModel.LastTestDate = date.Date;
                }
                if (Datetype == 1)
                {
                    txt_ttdttm.Text = date.ToString("MM-dd-yy");
                    ViewModel.TripTestDt = date.Date;
                }
                if (Datetype == 2)
                {
                    txt_fdttm.Text = date.ToString("MM-dd-yy");
                    ViewModel.FlowTestDt = date.Date;
                }
                if (Datetype == 3)
                {
                    txt_stdttm.Text = date.ToString("MM-dd-yy");
                    ViewModel.StaticTestDt = date.Date;
                }
                if (Datetype == 4)
                {
                    txt_ipdttm.Text = date.ToString("MM-dd-yy");
                    ViewModel.TenYearInternalPipeDt = date.Date;
                }
                if (Datetype == 5)
                {
                    txt_afdttm.Text = date.ToString("MM-dd-yy");
                    ViewModel.AntiFreezeTestDt = date.Date;
                }

            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// Takes the date from the platform picker and routes it through the same Datetype switch
        /// as the custom dialog.
        /// </summary>
        private void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDateDisplay();
        }
        #endregion
        /// <summary>
        /// Copies the view model's list and replaces the shared dialog with a picker titled "Coded
        /// Details", 1000 wide when DeviceSize is above 10. The grid first lists every item, with
        /// clicks going to OnCodedListItemClick. Typing in the value or description box filters the
        /// list into bindcodelist and switches clicks to Gv_PfDetails_ItemClick. This matters
        /// because grid positions then refer to the filtered list.
        /// </summary>
        public void CodedList()
        {
            try
            {
                SprinklerCodedList = ViewModel.CodedList;

                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.CustomDialog);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.CustomDialog);
                dialog.SetTitle("Coded Details");
                if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(1000, WindowManagerLayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent);
                }



                EditText custtxt_codevalue = dialog.FindViewById<EditText>(Resource.Id.valueeditText);
                EditText custtxt_codedesc = dialog.FindViewById<EditText>(Resource.Id.descedittxt);
                // Only CodeType 2 reveals the description filter row and the two date rows.
                // Otherwise they keep the layout's own visibility.
                if (CodeType == 2)
                {
                    dialog.FindViewById<LinearLayout>(Resource.Id.llcoddesc).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.datelayout).Visibility = ViewStates.Visible;

                    dialog.FindViewById<TextView>(Resource.Id.sprllibPFTripTestDt).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.datelayout1).Visibility = ViewStates.Visible;
                }
                dialog.Window.SetSoftInputMode(SoftInput.AdjustResize);
                GridView Gv_PfDetails = (GridView)dialog.FindViewById(Resource.Id.codvalsearchview);
                // A null or empty list leaves the grid with no adapter and no click handler.
                if (SprinklerCodedList != null && SprinklerCodedList.Count > 0)
                {                   
                    Gv_PfDetails.Adapter = new LookupControl(this, SprinklerCodedList, 2);
                    // Removing before adding keeps exactly one subscription, even if the handler
                    // was already attached to this grid.
                    Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                    Gv_PfDetails.ItemClick += OnCodedListItemClick;
                }

                // Filters on code value with a case-sensitive substring match. For example, with
                // values "A10", "B10" and "A20", typing "A" lists A10 and A20. Tapping the second
                // row then gives A20 from bindcodelist, whereas indexing the full list at that
                // position would give B10.
                custtxt_codevalue.TextChanged += (c, e) =>
                {
                    try
                    {
                        // A fresh list each time means a narrower or wider filter never keeps rows
                        // from the previous keystroke.
                        bindcodelist = new CodedList();
                        if (!string.IsNullOrEmpty(custtxt_codevalue.Text))
                        {
                            if (SprinklerCodedList != null && SprinklerCodedList.Count > 0)
                            {
                                Coded objCoded = null;
                                for (int i = 0; i < SprinklerCodedList.Count; i++)
                                {
                                    objCoded = new Coded();
                                    if (!string.IsNullOrEmpty(SprinklerCodedList[i].CodeValue) && SprinklerCodedList[i].CodeValue.Contains((custtxt_codevalue.Text)))
                                    {
                                        objCoded.CodeValue = SprinklerCodedList[i].CodeValue;
                                        objCoded.Description = SprinklerCodedList[i].Description;
                                        // Custom1 carries the CodeID as text. The maintenance
                                        // company pick turns it back into CompanyID.
                                        objCoded.Custom1 = SprinklerCodedList[i].CodeID.ToString();
                                        bindcodelist.Add(objCoded);
                                    }
                                }
                                if (bindcodelist != null && bindcodelist.Count > 0)
                                {                                    
                                    Gv_PfDetails.Adapter = new LookupControl(this, bindcodelist, 2);
                                    // The full-list handler is removed so only this one reads
                                    // the filtered positions.
                                    Gv_PfDetails.ItemClick -= OnCodedListItemClick;
                                    Gv_PfDetails.ItemClick -= Gv_PfDetails_ItemClick;
                                    Gv_PfDetails.ItemClick += Gv_PfDetails_ItemClick;
                                }
                                else
                                {
                                    // No matches empties the grid. The click subscription is left
                                    // as it was.
                                    Gv_PfDetails.Adapter = null;
                                }
                            }
                        }
                        else
                        {
                            // An empty box restores the full list and switches clicks back to the
                            // handler that indexes SprinklerCodedList.
                            if (SprinklerCodedList != null && SprinklerCodedList.Count > 0)
                            {
                                Gv_PfDetails.Adapter = new LookupControl(this, SprinklerCodedList, 2);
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
                    catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
                };
                // Filters on description, upper-casing both sides so "pipe" matches "PIPE". Each
                // filter box uses only its own text and replaces whatever the other box last
                // produced.
                custtxt_codedesc.TextChanged += (c, e) =>
                {
                    try
                    {
                        bindcodelist = new CodedList();
                        if (!string.IsNullOrEmpty(custtxt_codedesc.Text))
                        {
                            if (SprinklerCodedList != null && SprinklerCodedList.Count > 0)
                            {
                                Coded objCoded = null;
                                for (int i = 0; i < SprinklerCodedList.Count; i++)
                                {
                                    objCoded = new Coded();
                                    if (!string.IsNullOrEmpty(SprinklerCodedList[i].Description) && SprinklerCodedList[i].Description.ToUpper().Contains((custtxt_codedesc.Text).ToUpper()))
                                    {
                                        objCoded.CodeValue = SprinklerCodedList[i].CodeValue;
                                        objCoded.Description = SprinklerCodedList[i].Description;
                                        objCoded.Custom1 = SprinklerCodedList[i].CodeID.ToString();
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
                            if (SprinklerCodedList != null && SprinklerCodedList.Count > 0)
                            {
                                Gv_PfDetails.Adapter = new LookupControl(this, SprinklerCodedList, 2);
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
                    catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
                };
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Resets the lookup codes, descriptions and comments to empty strings, the flags to 0, and
        /// the date boxes and checkboxes to blank. IsFull becomes 0, the same value chk_part stores
        /// when part is checked.
        /// </summary>
        private void ClearData()
        {
            ViewModel.SystemTypeCode = "";
            ViewModel.SystemTypeDesc = "";
            ViewModel.SiameseLocation = "";
            ViewModel.AreaProtected = "";
            ViewModel.ValveLocation = "";
            ViewModel.MaintenanceCompanyCode = "";
            ViewModel.MaintenanceCompanyDesc = "";
            ViewModel.SupervisionTypeCode = "";
            ViewModel.SupervisionTypeDesc = "";
            et_alcurrendate.Text = "";
            et_alduedate.Text = "";
            txt_ttdttm.Text = "";
            txt_fdttm.Text = "";
            txt_stdttm.Text = "";
            txt_ipdttm.Text = "";
            txt_afdttm.Text = "";
            chk_base.Checked = false;
            chk_full.Checked = false;
            chk_part.Checked = false;
            chk_spray.Checked = false;
            chk_sprbfp.Checked = false;
            chk_sprlisreq.Checked = false;
            chk_test.Checked = false;
            ViewModel.InsCycleDesc = "";
            ViewModel.InsBaseMonthCode = "";
            ViewModel.InsBaseMonthDesc = "";

            ViewModel.IsDeviceDB = 0;
            ViewModel.NextDueDate = "";
            ViewModel.IsFull = 0;
            ViewModel.IsTestRecords = 0;
            ViewModel.IsBasement = 0;
            ViewModel.IsSprayBooth = 0;
            ViewModel.Comments = "";
        }

        /// <summary>
        /// Resolves the tap against the full list and writes the code and description into the
        /// fields chosen by ButtonType. The dialog is then dismissed. The cycle branch can return
        /// early to ask for confirmation instead.
        /// </summary>
        protected void OnCodedListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var selectedItem = SprinklerCodedList[e.Position];
                if (ButtonType == 1)
                {
                    ViewModel.SystemTypeCode = selectedItem.CodeValue;
                    ViewModel.SystemTypeDesc = selectedItem.Description;
                }
                else if (ButtonType == 2)
                {
                    ViewModel.MaintenanceCompanyCode = selectedItem.CodeValue;
                    ViewModel.MaintenanceCompanyDesc = selectedItem.Description;
                    // An empty Custom1 gives long.MinValue. A non-numeric value makes
                    // Convert.ToInt64 throw, and the catch below reports the error.
                    ViewModel.CompanyID = !string.IsNullOrEmpty(selectedItem.Custom1) ? Convert.ToInt64(selectedItem.Custom1) : long.MinValue;
                }
                else if (ButtonType == 3)
                {
                    ViewModel.SupervisionTypeCode = selectedItem.CodeValue;
                    ViewModel.SupervisionTypeDesc = selectedItem.Description;
                }
                else if (ButtonType == 4)
                {
                    // In edit mode, changing an existing cycle to a different code opens the
                    // confirmation, which replaces this dialog, and skips the assignment. Picking
                    // the same code, or setting a first cycle, applies directly and refreshes the
                    // widgets.
                    if (AppGlobal.IsEditSystem == true && !string.IsNullOrEmpty(ViewModel.InsCycleCode) && ViewModel.InsCycleCode != selectedItem.CodeValue)
                    {
                        AlertDialog(selectedItem.CodeValue, selectedItem.Description);
                        return;
                    }
                    ViewModel.InsCycleCode = selectedItem.CodeValue;
                    ViewModel.InsCycleDesc = selectedItem.Description;
                    PropertyActionChanged();
                }
                else if (ButtonType == 5)
                {
                    ViewModel.InsBaseMonthCode = selectedItem.CodeValue;
                    ViewModel.InsBaseMonthDesc = selectedItem.Description;
                }

                // Reached by every ButtonType except a confirmed cycle change.
                dialog.Dismiss();
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }

        /// <summary>
        /// Handles a pick from a filtered list; the position indexes bindcodelist.
        /// </summary>
        protected void Gv_PfDetails_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // Apart from indexing bindcodelist and the null check, the dispatch matches
                // OnCodedListItemClick, so a change to one should be made to the other.
                var selecteditem = bindcodelist[e.Position];
                if (selecteditem != null)
                {
                    if (ButtonType == 1)
                    {
                        ViewModel.SystemTypeCode = selecteditem.CodeValue;
                        ViewModel.SystemTypeDesc = selecteditem.Description;
                    }
                    else if (ButtonType == 2)
                    {
                        ViewModel.MaintenanceCompanyCode = selecteditem.CodeValue;
                        ViewModel.MaintenanceCompanyDesc = selecteditem.Description;
                        ViewModel.CompanyID = !string.IsNullOrEmpty(selecteditem.Custom1) ? Convert.ToInt64(selecteditem.Custom1) : long.MinValue;
                    }
                    else if (ButtonType == 3)
                    {
                        ViewModel.SupervisionTypeCode = selecteditem.CodeValue;
                        ViewModel.SupervisionTypeDesc = selecteditem.Description;
                    }
                    else if (ButtonType == 4)
                    {
                        if (AppGlobal.IsEditSystem == true && !string.IsNullOrEmpty(ViewModel.InsCycleCode) && ViewModel.InsCycleCode != selecteditem.CodeValue)
                        {
                            AlertDialog(selecteditem.CodeValue, selecteditem.Description);
                            return;
                        }
                        ViewModel.InsCycleCode = selecteditem.CodeValue;
                        ViewModel.InsCycleDesc = selecteditem.Description;
                        PropertyActionChanged();
                    }
                    else if (ButtonType == 5)
                    {
                        ViewModel.InsBaseMonthCode = selecteditem.CodeValue;
                        ViewModel.InsBaseMonthDesc = selecteditem.Description;
                    }
                    // The dialog closes only when a non-null item was found at the tapped
                    // position.
                    dialog.Dismiss();
                }
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// Closes the spinner and the current dialog, then asks whether to change the cycle. The
        /// alert layout is used with its button rows as the layout defines them. OK stores the
        /// captured Value and Desc and refreshes the widgets. Cancel leaves the earlier cycle in
        /// place.
        /// </summary>
        public void AlertDialog(string Value, string Desc)
        {
            try
            {
                if (spinner != null) { spinner.Dismiss(); }
                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.CustomAlertDialog);
                dialog.SetCanceledOnTouchOutside(false);

                TextView txtmessage = (TextView)dialog.FindViewById(Resource.Id.textmessage);
                Button btnok = (Button)dialog.FindViewById(Resource.Id.ok_btn);
                Button btncancel = (Button)dialog.FindViewById(Resource.Id.cancel_btn);


                txtmessage.Text = "Changing the Cycle will change all the inspections that are scheduled. Do you want to continue?";

                // Dismissal comes first, so PropertyActionChanged runs with the confirmation
                // already gone.
                btnok.Click += (c, e) =>
                {
                    if (dialog != null)
                    {
                        dialog.Dismiss();
                    }
                    ViewModel.InsCycleCode = Value;
                    ViewModel.InsCycleDesc = Desc;
                    PropertyActionChanged();
                };
                btncancel.Click += (c, e) =>
                {
                    dialog.Dismiss();
                };
                dialog.Show();
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        #endregion
        /// <summary>
        /// Holds the state registration prefix read in OnCreate. It stays an empty string until
        /// then.
        /// </summary>
        string StateRegNo = string.Empty;
    }
}
