/*
 * Runs the screen where hazardous-material flags are listed, added, edited and deleted for the
 * registration held in AppGlobal.SelectedRegistrationData. Button clicks either execute
 * AddHazmatFlagViewModel commands or open popups, and the chemical lookup, coded-value lookup and
 * date/time popups write the picked values into view model properties. View model events then
 * drive the progress popup, the alerts and the grid refreshes. The shared field dialog holds
 * whichever popup is open, so opening one dismisses the one before it. View model, button and
 * global handlers are attached in OnResume and detached in OnPause, so they are live only while
 * the screen is in front.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using RemoteInspection.VM;
using ZENDATRO.Phoenix.Object.Inspection;
using Android.Views;
using RemoteInspection.BL;
using System;
using Android.Content.PM;
using Android.Text;
using Android.Content;

namespace RemoteInspection.MonoAndroid
{
    [Activity(Label = "AddHazmat", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateAlwaysHidden)]
    public class AddHazmat : BaseView<AddHazmatFlagViewModel>
    {
        /// <summary>
        /// An empty value selects the "System ID#" prefix for the registration number in
        /// BindRegistrationDataBasedOnRegID; a non-empty value replaces that prefix.
        /// </summary>
        string StateRegNo = string.Empty;
        /// <summary>
        /// Set by the back button. OnPause checks it and finishes the activity, so the screen
        /// closes when it next pauses rather than at the click.
        /// </summary>
        private bool IsBackCalled;
        private TextView txt_rdbusinessname, txt_rdlocation, txt_rdstatereg, txt_RBuildStatus, txt_RLastdttm, txt_RNextdttm, txt_rdcontact;
        private Button btn_StartIns, performback_btn, btn_menu;
        /// <summary>
        /// Status letter that picks the colour of the registration number: 'M' red, 'Y' black, 'N'
        /// silver, and anything else, including the default '\0', dark blue.
        /// </summary>
        char lblStateRegNo;
        RegistrationDtlsViewModel objRegistrationDtlsViewModel;
        /// <summary>
        /// Rows of the main hazmat grid, copied from the view model in HazmatGrid;
        /// HazMatFlag_evtDelHazMat indexes into it by row position.
        /// </summary>
        public HazMatFlagList objHazMatFlagList;
        HazMatFlag objHazMatFlag;
        /// <summary>
        /// Page of the chemical lookup on screen. The paging handlers use its count both to test
        /// whether the page had rows and to move the start offset.
        /// </summary>
        public HazmatList objHazmatList;        
        /// <summary>
        /// Date picked in the date/time popup. It is reset to now before each popup opens and seeds
        /// the picker built in OnCreateDialog.
        /// </summary>
        private DateTime date = DateTime.Now;
        public bool ValidDate;
        private int hour;
        private int minute;
        /// <summary>
        /// Ids understood by OnCreateDialog; both build the same date picker.
        /// </summary>
        const int DATE_DIALOG_ID = 0;
        const int DATE_DIALOG = 2;
        /// <summary>
        /// Only one progress popup exists at a time: the Started handler replaces it, and the
        /// Finished handler and alerts close it.
        /// </summary>
        ProgressDialog objProgressDialog;
        /// <summary>
        /// dialog is the single shared popup for the menu, the lookups and the alerts, and each
        /// opener dismisses the old one before replacing it. Errordialog is the delete prompt and
        /// is kept separate.
        /// </summary>
        Dialog dialog, Errordialog;
        GridView gv_hazmat;
        TextView link_dot, link_niosh, txt_cameo;
        Button btn_chemname, btn_genloc, btn_capacity, btn_conttype, btn_activedt, btn_inactivedt, btn_clear, btn_delete;
        EditText custtxt_codevalue, custtxt_codedesc;
        Button btn_previous, btn_next;
        /// <summary>
        /// Page number shown in txt_pageno, starting at 1.
        /// </summary>
        short Index = 1;
        /// <summary>
        /// Row offset passed to GetChemicalCoded as the start of a page; it moves by the row count
        /// of the page on screen.
        /// </summary>
        int PageIndex = 1;
        TextView txt_pageno;
        /// <summary>
        /// Which coded lookup is open: 2 general location, 3 capacity units, 4 container type.
        /// CodedList and OnItemClick both branch on it.
        /// </summary>
        short LookupCount;
        /// <summary>
        /// Which date the picker sets: 1 for the active date, 2 for the inactive date.
        /// </summary>
        short DTTMType;
        EditText txt_inactivedt;
        /// <summary>
        /// True after a text search, which shows its results as one page with paging disabled. It
        /// is cleared when the chemical name button starts browsing.
        /// </summary>
        bool IslookupSearch;
        Button btn_Dateok, btn_Datecancel;
        Button button4;
        DatePicker datePicker1;
        TimePicker timePicker1;
        Dialog datetimedialog;
        HazmatList tempHazmatList;
        TextView txt_codeId;
        Button btn_CodeSearch;

        /// <summary>
        /// Inflates the hazmat layout as the activity content; the FindViewById calls in OnCreate
        /// return null unless this has run first.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.hazmat);
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Sets the orientation, looks up views, fills the registration header and wires the
        /// buttons that open popups, then asks the view model to load the hazmat flags. The
        /// handlers for the view model's events are attached in OnResume, which Android calls after
        /// OnCreate.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {

                // A value of 1 forces sensor landscape and 0 forces sensor portrait; any other
                // value keeps the default from the manifest.
                if (AppGlobal.Orientation == 1)
                    RequestedOrientation = ScreenOrientation.SensorLandscape;
                else if (AppGlobal.Orientation == 0)
                    RequestedOrientation = ScreenOrientation.SensorPortrait;

                gv_hazmat = FindViewById<GridView>(Resource.Id.listviewhazmat);

                btn_menu = FindViewById<Button>(Resource.Id.reg_ophbtn);
                txt_rdbusinessname = FindViewById<TextView>(Resource.Id.businessNameTxt);
                txt_rdlocation = FindViewById<TextView>(Resource.Id.locationTxt);
                txt_rdstatereg = FindViewById<TextView>(Resource.Id.statereg_id);
                txt_rdbusinessname.SetTextColor(Android.Graphics.Color.DarkBlue);
                txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);

                txt_rdcontact = FindViewById<TextView>(Resource.Id.rdcontact);
                performback_btn = FindViewById<Button>(Resource.Id.performback_btn);

                // This try is nested so that a failure while wiring the start button is reported
                // but the rest of the setup still runs.
                try
                {
                    btn_StartIns = FindViewById<Button>(Resource.Id.btn_start);
                    btn_StartIns.Click += (s, e) =>
                    {
                        try
                        {
                            ViewModel.cmdStartInsClicked.Execute();
                        }
                        catch (System.Exception ex)
                        {
                            ViewModel.NotifyErrorToUI(ex.Message);
                        }
                    };
                }
                catch (System.Exception ex)
                {
                    ViewModel.NotifyErrorToUI(ex.Message);
                }
                link_dot = FindViewById<TextView>(Resource.Id.txt_dot);
                link_niosh = FindViewById<TextView>(Resource.Id.txt_niosh);
                txt_cameo = FindViewById<TextView>(Resource.Id.txt_cameo);

                #region control Id
                btn_chemname = FindViewById<Button>(Resource.Id.chemicalname_btn);
                btn_genloc = FindViewById<Button>(Resource.Id.generallocation_btn);
                btn_capacity = FindViewById<Button>(Resource.Id.capacity_btn);
                btn_conttype = FindViewById<Button>(Resource.Id.contype_btn);
                btn_activedt = FindViewById<Button>(Resource.Id.activedt_btn);
                btn_inactivedt = FindViewById<Button>(Resource.Id.inactivedt_btn);
                btn_clear = FindViewById<Button>(Resource.Id.btn_clear);
                btn_delete = FindViewById<Button>(Resource.Id.btn_delete);
                txt_inactivedt = FindViewById<EditText>(Resource.Id.inactivedt_txt);
                #endregion

                #region General reg binding
                // The header uses the registration selected app-wide. If SelectedRegistrationData
                // is null this throws, the outer catch reports it, and none of the handlers below
                // get wired.
                txt_rdstatereg.Text = "System ID# " + AppGlobal.SelectedRegistrationData.RegNo.ToString();
                txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                // The balance is shown in red, or left blank when the registration has no balance.
                txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);

                txt_cameo.SetTextColor(Android.Graphics.Color.DarkBlue);
                txt_cameo.SetText(Html.FromHtml("<u>CAMEO</u>"), TextView.BufferType.Normal);
                #endregion

                // The active and inactive date buttons share ShowDateTimeDialog; DTTMType tells
                // UpdateDateDisplay which field the picked value goes to.
                btn_activedt.Click += (s, e) =>
                {
                    try
                    {
                        DTTMType = 1;
                        date = DateTime.Now;
                        ShowDateTimeDialog();
                    }
                    catch (System.Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };
                btn_inactivedt.Click += (s, e) =>
                {
                    try
                    {
                        DTTMType = 2;
                        date = DateTime.Now;
                        ShowDateTimeDialog();
                    }
                    catch (System.Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

                // Only switches to browse mode and runs the view model command. The lookup popup
                // itself is built by ViewModel_evtNotifyToUI.
                btn_chemname.Click += (s, e) =>
                {
                    try
                    {
                        IslookupSearch = false;
                        ViewModel.cmdGetChemicalCoded.Execute();
                    }
                    catch (System.Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

                // The three coded-value buttons differ only in LookupCount, which chooses the code
                // list to load and the view model fields that a pick fills.
                btn_genloc.Click += (s, e) =>
                {
                    try
                    {
                        LookupCount = 2;
                        CodedList();
                    }
                    catch (System.Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

                btn_capacity.Click += (s, e) =>
                {
                    try
                    {
                        LookupCount = 3;
                        CodedList();
                    }
                    catch (System.Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

                btn_conttype.Click += (s, e) =>
                {
                    try
                    {
                        LookupCount = 4;
                        CodedList();
                    }
                    catch (System.Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };
                // Loads the flag list for the grid; HazmatGrid binds it when
                // evtAddHazmatFlagFinished is raised.
                ViewModel.cmdGetHazmatFlagList.Execute();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Builds a fresh date/time popup preset to the current date and time in 24-hour form. OK
        /// reads both pickers into date and passes it to UpdateDateDisplay; Cancel just closes the
        /// popup. Any previous popup is dismissed first, so only one exists and handlers do not
        /// stack on its buttons.
        /// </summary>
        void ShowDateTimeDialog()
        {
            try
            {
                if (null != datetimedialog)
                    datetimedialog.Dismiss();

                datetimedialog = new Android.App.Dialog(this);
                datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(SoftInput.StateHidden);
                datetimedialog.Window.SetGravity(GravityFlags.Center);
                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.SetContentView(Resource.Layout.datetimecontrol);
                // Uses fixed widths for device size 7 in portrait (550) and for size 6 (575); all
                // other devices wrap content.
                if (AppGlobal.DeviceSize == 7 && AppGlobal.Orientation == 0)
                {
                    datetimedialog.Window.SetLayout(550, LinearLayout.LayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 6)
                {
                    datetimedialog.Window.SetLayout(575, LinearLayout.LayoutParams.WrapContent);
                }
                else
                    datetimedialog.Window.SetLayout(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);

                button4 = (Button)datetimedialog.FindViewById(Resource.Id.datetimecontrol_btnclose);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.datePicker1);
                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.timePicker1);
                // Android DatePicker months run from 0 to 11, so the .NET month is lowered by one;
                // for March (3) the picker gets 2.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                timePicker1.CurrentHour = Java.Lang.Integer.ValueOf(DateTime.Now.Hour);
                timePicker1.CurrentMinute = Java.Lang.Integer.ValueOf(DateTime.Now.Minute);
                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.btn_dateok);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.btn_datecancel);

                btn_Dateok.Click += (object sender, EventArgs e) =>
                {
                    try
                    {
                        // Adds the month back, so a picker month of 2 becomes March, and fixes
                        // seconds at 0. UpdateDateDisplay may refuse the value and show an alert,
                        // but the popup is dismissed either way.
                        date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, timePicker1.CurrentHour.IntValue(), timePicker1.CurrentMinute.IntValue(), 0);
                        UpdateDateDisplay();
                        datetimedialog.Dismiss();
                    }
                    catch (System.Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };
                btn_Datecancel.Click += (object sender, EventArgs e) =>
                {
                    try
                    {
                        datetimedialog.Dismiss();
                    }
                    catch (System.Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };
                datetimedialog.Show();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Attaches every view model, button and global event handler, and OnPause removes each
        /// one, so the two lists must stay matched or handlers stack on every resume. A new empty
        /// dialog is created so that later Dismiss calls have a target; the progress dialog is
        /// reused if it already exists.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                dialog = new Dialog(this);
                if (objProgressDialog == null)
                {
                    objProgressDialog = new ProgressDialog(this);
                }

                ViewModel.evtAddHazmatFlagError += ViewModel_evtPageNavagationAlert;
                ViewModel.evtAddHazmatFlagFinished += ViewModel_evtHazmatDataReceived;
                ViewModel.evtAddHazmatFlagStarted += ViewModel_evtAddHazmatFlagStarted;
                ViewModel.evtNotifyToUI += ViewModel_evtNotifyToUI;
                ViewModel.evtHazmatSearchDataRecived += ViewModel_evtHazmatSearchDataRecived;

                txt_cameo.Click += txt_cameo_Click;
                // evtDelHazMat is subscribed through the HazMatFlag type rather than an instance;
                // the grid adapter raises it with a row position.
                HazMatFlag.evtDelHazMat += HazMatFlag_evtDelHazMat;

                btn_delete.Click += btn_delete_Click;
                btn_clear.Click += btn_clear_Click;

                performback_btn.Click += performback_btn_Click;
                btn_menu.Click += btn_menu_Click;
                // Redraws the header when the global registration status object reports a change.
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate += objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Only records the request; the activity finishes in OnPause.
        /// </summary>
        private void performback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        private void btn_menu_Click(object obj, EventArgs args)
        {
            try
            {
                MenuList();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Opens the registration menu as a top-right popup whose entries come from
        /// AppGlobal._regTitles. Its width depends on AppGlobal.DeviceSize: 500 for sizes above 10
        /// and for size 9, 250 for 7, 275 for 6, 350 for 8, and 500 otherwise.
        /// </summary>
        public void MenuList()
        {
            try
            {
                if (null != dialog)
                    dialog.Dismiss();

                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.SpinnerLayout);
                dialog.OnCreatePanelView(Resource.Id.reg_ophbtn);
                var tv = new TextView(this);
                tv.Text = " Registration Menu";
                tv.SetPadding(10, 5, 0, 5);
                tv.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Color.PrimaryDark);
                dialog.Window.SetTitle(tv.Text);
                dialog.Window.SetTitleColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                dialog.Window.Attributes.Gravity = GravityFlags.Right | GravityFlags.Top;
                if (AppGlobal.DeviceSize > 10 || AppGlobal.DeviceSize == 9)
                {
                    dialog.Window.SetLayout(500, LinearLayout.LayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 7)
                {
                    dialog.Window.SetLayout(250, LinearLayout.LayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 6)
                {
                    dialog.Window.SetLayout(275, LinearLayout.LayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize == 8)
                {
                    dialog.Window.SetLayout(350, LinearLayout.LayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(500, LinearLayout.LayoutParams.WrapContent);
                }
                var lvalert = (GridView)dialog.FindViewById(Resource.Id.gdspinner);
                lvalert.Adapter = new MenuLookupAdapter(this, AppGlobal._regTitles, 1);
                // Removing the handler before adding it keeps exactly one on the grid.
                lvalert.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(OnMenuItemClick);
                lvalert.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnMenuItemClick);
                dialog.Show();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Navigates to the chosen registration section through a new RegistrationDtlsViewModel.
        /// Picking "Hazmat Flag" only closes the menu, since this screen already shows that
        /// section.
        /// </summary>
        protected void OnMenuItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                objRegistrationDtlsViewModel = new RegistrationDtlsViewModel();

                if (AppGlobal._regTitles[e.Position] != "Hazmat Flag")
                {
                    // long.MinValue marks a missing street id, which selects the navigation
                    // without a street id.
                    if (null != AppGlobal.SelectedRegistrationData && AppGlobal.SelectedRegistrationData.StreetID != long.MinValue)
                    {
                        objRegistrationDtlsViewModel.IsStreetID = true;
                        objRegistrationDtlsViewModel.DoNavigate(e.Position);
                    }
                    else
                        objRegistrationDtlsViewModel.DoNavigateWithoutStreetID(e.Position);
                }
                // The menu closes after every pick, including the current section.
                dialog.Dismiss();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the selected registration through InsMasterBL for the same jurisdiction, then
        /// redraws the header from the new data.
        /// </summary>
        private void objBelriniaRegistrationStatus_evtRegistrationStatusDelegate()
        {
            try
            {
                AppGlobal.SelectedRegistrationData = new InsMasterBL().GetRegData(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                BindRegistrationDataBasedOnRegID();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Redraws the header from AppGlobal.SelectedRegistrationData: the underlined registration
        /// number, with its prefix and colour chosen by StateRegNo and lblStateRegNo, then the
        /// business name, location, balance, and last and next inspection dates.
        /// </summary>
        private void BindRegistrationDataBasedOnRegID()
        {
            try
            {
                if (System.String.IsNullOrEmpty(StateRegNo))
                    txt_rdstatereg.SetText(Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                else
                    txt_rdstatereg.SetText(Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);


                if (lblStateRegNo == 'M')
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.Red);
                else if (lblStateRegNo == 'Y')
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.Black);
                else if (lblStateRegNo == 'N')
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.Silver);
                else
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);

                txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;

                txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);

                try
                {
                    txt_RLastdttm = FindViewById<TextView>(Resource.Id.txt_RLastdttm);
                    txt_RNextdttm = FindViewById<TextView>(Resource.Id.txt_RNextdttm);
                    // Dates show as two-digit month-day-year; a null date leaves the field blank.
                    if (!AppGlobal.SelectedRegistrationData.LastInsDttmIsNull)
                        txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy");
                    else
                        txt_RLastdttm.Text = "";

                    // The next date prefers the due date and falls back to the next inspection
                    // date.
                    if (!AppGlobal.SelectedRegistrationData.NextDueDttmIsNull)
                        txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextDueDttm.ToString("MM-dd-yy");
                    else if (!AppGlobal.SelectedRegistrationData.NextInsDttmIsNull)
                        txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextInsDttm.ToString("MM-dd-yy");
                    else
                        txt_RNextdttm.Text = "";
                }
                catch (System.Exception ex)
                {
                    ViewModel.NotifyErrorToUI(ex.Message);
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Clears the entry through the view model and hides both guide links, since no chemical is
        /// selected afterwards.
        /// </summary>
        void btn_clear_Click(object sender, EventArgs e)
        {
            try
            {
                ViewModel.cmdClearClicked.Execute();
                link_dot.Visibility = Android.Views.ViewStates.Invisible;
                link_niosh.Visibility = Android.Views.ViewStates.Invisible;
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Asks for confirmation before deleting the record held in the view model's
        /// EditGcHazMatFlag. With no record there, it reports "Please select Record" and opens
        /// nothing.
        /// </summary>
        void btn_delete_Click(object sender, EventArgs e)
        {
            try
            {
                if (null != ViewModel.EditGcHazMatFlag)
                {
                    Errordialog = new Dialog(this);
                    Errordialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    Errordialog.SetContentView(Resource.Layout.commondialog);
                    Errordialog.SetCanceledOnTouchOutside(false);
                    Errordialog.FindViewById<TextView>(Resource.Id.txt_alert).Text = "Are you sure you want to delete Record?";
                    LinearLayout ll_yesno = (LinearLayout)Errordialog.FindViewById(Resource.Id.ll_yesno);
                    LinearLayout ll_reason = (LinearLayout)(Errordialog.FindViewById(Resource.Id.ll_reason));
                    // commondialog holds both a yes/no row and an OK row; only the yes/no row is
                    // shown here.
                    ll_yesno.Visibility = ViewStates.Visible;
                    ll_reason.Visibility = ViewStates.Gone;

                    Button btn_yes = (Button)Errordialog.FindViewById(Resource.Id.btn_yes);
                    Button btn_no = (Button)Errordialog.FindViewById(Resource.Id.btn_no);

                    // Yes runs the delete command and closes the prompt; if the command throws,
                    // the error is reported and the prompt stays open.
                    btn_yes.Click += (object sender1, EventArgs e1) =>
                    {
                        try
                        {
                            ViewModel.cmdDoDeleteClicked.Execute();
                            if (Errordialog != null)
                                Errordialog.Dismiss();
                        }
                        catch (System.Exception ex)
                        {
                            ViewModel.NotifyErrorToUI(ex.Message);
                        }
                    };
                    btn_no.Click += (object sender1, EventArgs e1) =>
                    {
                        if (Errordialog != null)
                            Errordialog.Dismiss();
                    };
                    Errordialog.Show();

                }
                else
                    ViewModel.NotifyErrorToUI("Please select Record");
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Closes the shared popup and removes every handler added in OnResume. A back request
        /// recorded by performback_btn finishes the activity here.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                if (null != dialog)
                {
                    dialog.Dismiss();
                    dialog = null;
                }

                ViewModel.evtAddHazmatFlagError -= ViewModel_evtPageNavagationAlert;
                ViewModel.evtAddHazmatFlagFinished -= ViewModel_evtHazmatDataReceived;
                ViewModel.evtAddHazmatFlagStarted -= ViewModel_evtAddHazmatFlagStarted;
                ViewModel.evtNotifyToUI -= ViewModel_evtNotifyToUI;
                ViewModel.evtHazmatSearchDataRecived -= ViewModel_evtHazmatSearchDataRecived;

                txt_cameo.Click -= txt_cameo_Click;
                HazMatFlag.evtDelHazMat -= HazMatFlag_evtDelHazMat;

                performback_btn.Click -= performback_btn_Click;
                btn_menu.Click -= btn_menu_Click;
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate -= objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;

                btn_delete.Click -= btn_delete_Click;
                btn_clear.Click -= btn_clear_Click;
                if (IsBackCalled)
                    Finish();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Raised from the grid adapter with a row position. It deletes that row at once, without
        /// the confirmation that btn_delete_Click shows. A position outside objHazMatFlagList
        /// throws and is reported.
        /// </summary>
        private void HazMatFlag_evtDelHazMat(int Position)
        {
            try
            {
                if (null != objHazMatFlagList && objHazMatFlagList.Count > 0)
                {
                    ViewModel.EditGcHazMatFlag = objHazMatFlagList[Position];
                    ViewModel.cmdDoDeleteClicked.Execute();
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Opens the external CAMEO chemicals site with an ACTION_VIEW intent; if no app can handle
        /// the intent, the exception is reported.
        /// </summary>
        private void txt_cameo_Click(object sender, EventArgs e)
        {
            try
            {
                var uri = Android.Net.Uri.Parse("https://cameochemicals.noaa.gov");
                var intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Search results arrive here. Rebinding reads the view model's list, with paging off
        /// because the search button set IslookupSearch.
        /// </summary>
        void ViewModel_evtHazmatSearchDataRecived()
        {
            try
            {
                bindingChemicalCode();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// This opens the chemical lookup dialog. Paging is reset so each opening starts on page 1
        /// at its first row.
        /// </summary>
        private void ViewModel_evtNotifyToUI()
        {
            try
            {
                if (null != dialog)
                    dialog.Dismiss();
                Index = 1;
                PageIndex = 1;
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.addhazmatflag);
                dialog.Window.SetBackgroundDrawableResource(Resource.Color.PrimaryBlack);
                dialog.SetTitle("Add Hazmat");

                // The width is 700 on devices below size 9 and wraps content from size 9 up.
                if (AppGlobal.DeviceSize == 7)
                {
                    if (AppGlobal.Orientation == 1)
                        dialog.Window.SetLayout(700, LinearLayout.LayoutParams.WrapContent);
                    else
                        dialog.Window.SetLayout(700, LinearLayout.LayoutParams.WrapContent);
                }
                else if (AppGlobal.DeviceSize < 9)
                    dialog.Window.SetLayout(700, LinearLayout.LayoutParams.WrapContent);
                else
                    dialog.Window.SetLayout(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);

                LinearLayout headerLay = dialog.FindViewById<LinearLayout>(Resource.Id.addheaderll);
                LinearLayout bodyLay = dialog.FindViewById<LinearLayout>(Resource.Id.bodyll);
                LinearLayout footLL = dialog.FindViewById<LinearLayout>(Resource.Id.footll);
                LinearLayout progressll = dialog.FindViewById<LinearLayout>(Resource.Id.progressll);
                LinearLayout searchll = dialog.FindViewById<LinearLayout>(Resource.Id.downloadll);

                headerLay.Visibility = ViewStates.Visible;
                bodyLay.Visibility = ViewStates.Visible;
                footLL.Visibility = ViewStates.Visible;

                progressll.Visibility = ViewStates.Invisible;
                searchll.Visibility = ViewStates.Visible;

                // The search row width is 500 for size 7, full width for size 9, and 425
                // otherwise.
                if (AppGlobal.DeviceSize == 7)
                    searchll.LayoutParameters.Width = Convert.ToInt32(500);
                else if (AppGlobal.DeviceSize == 9)
                    searchll.LayoutParameters.Width = LinearLayout.LayoutParams.MatchParent;
                else
                    searchll.LayoutParameters.Width = Convert.ToInt32(425);

                txt_codeId = dialog.FindViewById<TextView>(Resource.Id.codeid_txt);
                txt_codeId.Text = "Search text";
                txt_codeId.Visibility = ViewStates.Visible;

                custtxt_codevalue = dialog.FindViewById<EditText>(Resource.Id.custtxt_codevalue);
                custtxt_codedesc = dialog.FindViewById<EditText>(Resource.Id.custtxt_codedesc);
                btn_CodeSearch = dialog.FindViewById<Button>(Resource.Id.codesearch_btn);
                
                dialog.Window.SetSoftInputMode(Android.Views.SoftInput.AdjustPan);
                LinearLayout changellLO = (LinearLayout)dialog.FindViewById(Resource.Id.downloadll);
                btn_previous = (Button)dialog.FindViewById(Resource.Id.previous_btn);
                btn_next = (Button)dialog.FindViewById(Resource.Id.next_btn);
                txt_pageno = (TextView)dialog.FindViewById(Resource.Id.pageno_txt);
                txt_pageno.Text = Index.ToString();
                changellLO.Visibility = ViewStates.Visible;
                btn_previous.Click -= btn_previous_Click;
                btn_previous.Click += btn_previous_Click;

                btn_next.Click -= btn_next_Click;
                btn_next.Click += btn_next_Click;

                // Binds the first page right away; bindingChemicalCode reads
                // ViewModel.objHazmatList again itself.
                objHazmatList = ViewModel.objHazmatList;
                bindingChemicalCode();

                // A new handler is attached for each popup, but each popup has its own search
                // button, so handlers do not stack.
                btn_CodeSearch.Click += (object sender, EventArgs e) =>
                {
                    try
                    {
                        // Empty search text does nothing. A search resets paging and disables both
                        // buttons until bindingChemicalCode sets them for the result.
                        if (!String.IsNullOrEmpty(custtxt_codevalue.Text))
                        {
                            Index = 1;
                            PageIndex = 1;
                            btn_previous.Enabled = false;
                            btn_next.Enabled = false;
                            IslookupSearch = true;
                            ViewModel.HazmatChemicalSearch(custtxt_codevalue.Text);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };
                dialog.Show();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Moves one page forward and clears the search boxes. The start offset grows by the size
        /// of the page on screen: with 20 rows at offset 1, Index goes from 1 to 2 and the next
        /// fetch starts at row 21. When the current page is empty, it only sets the buttons.
        /// </summary>
        void btn_next_Click(object sender, EventArgs e)
        {
            try
            {
                custtxt_codevalue.Text = "";
                custtxt_codedesc.Text = "";
                if (null != objHazmatList && objHazmatList.Count > 0)
                {
                    Index++;
                    PageIndex += objHazmatList.Count;
                    objHazmatList = ViewModel.GetChemicalCoded(AppGlobal.objCurLogOn.iJurisID, PageIndex);
                }
                else
                {
                    btn_previous.Enabled = true;
                    btn_next.Enabled = false;
                }
                bindingChemicalCode();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Moves one page back by subtracting the current page's size from the offset: offset 21
        /// with 20 rows returns to 1, and Index goes from 2 to 1. On page 1 or on an empty page, it
        /// only sets the buttons.
        /// </summary>
        void btn_previous_Click(object sender, EventArgs e)
        {
            try
            {
                custtxt_codevalue.Text = "";
                custtxt_codedesc.Text = "";
                if (Index > 1 && null != objHazmatList && objHazmatList.Count > 0)
                {
                    Index--;
                    PageIndex -= objHazmatList.Count;
                    objHazmatList = ViewModel.GetChemicalCoded(AppGlobal.objCurLogOn.iJurisID, PageIndex);
                }
                else
                {
                    btn_previous.Enabled = false;
                    btn_next.Enabled = true;
                }
                bindingChemicalCode();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the list from the view model, binds it, and sets the paging buttons and the page
        /// number. Search results disable both buttons. In browse mode a non-empty page enables
        /// Next, and Previous is enabled only beyond page 1.
        /// </summary>
        private void bindingChemicalCode()
        {
            try
            {
                objHazmatList = ViewModel.objHazmatList;
                if (IslookupSearch)
                {
                    if (null != objHazmatList && objHazmatList.Count > 0)
                    {
                        btn_next.Enabled = false;
                        btn_previous.Enabled = false;
                        BindList(objHazmatList);
                    }
                    else if (null != objHazmatList && objHazmatList.Count == 0)
                    {
                        btn_next.Enabled = false;
                        btn_previous.Enabled = false;
                        BindList(objHazmatList);
                    }
                }
                else
                {
                    if (null != objHazmatList && objHazmatList.Count > 0)
                    {
                        if (Index > 1)
                        {
                            btn_next.Enabled = true;
                            btn_previous.Enabled = true;
                        }
                        else
                        {
                            btn_next.Enabled = true;
                            btn_previous.Enabled = false;
                        }
                        BindList(objHazmatList);
                    }
                    else if (Index != 1)
                    {
                        if (Index > 2)
                        {
                            Index--;
                            btn_next.Enabled = false;
                            btn_previous.Enabled = true;
                        }
                        else if (null != objHazmatList && objHazmatList.Count == 0)
                        {
                            btn_next.Enabled = false;
                            btn_previous.Enabled = false;
                            BindList(objHazmatList);
                        }
                        else
                        {
                            Index--;
                            btn_next.Enabled = false;
                            btn_previous.Enabled = false;
                        }
                    }
                }
                // The page number shown follows Index, including any step back made above.
                txt_pageno.Text = Index.ToString();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        HazmatList selectHazmatList;
        /// <summary>
        /// Puts the list on the grid inside the open popup and keeps it in selectHazmatList, which
        /// OnChemicalItemClick indexes by position, so the two must stay the same list. An empty or
        /// null list clears the grid.
        /// </summary>
        private void BindList(HazmatList objSearchHazmatList)
        {
            try
            {
                GridView lvalert = (GridView)dialog.FindViewById(Resource.Id.gdspinner);
                selectHazmatList = objSearchHazmatList;
                if (null != selectHazmatList && selectHazmatList.Count > 0)
                {
                    lvalert.Adapter = null;
                    lvalert.Adapter = new ChemicalCodeAdapter(this, selectHazmatList);
                    lvalert.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(OnChemicalItemClick);
                    lvalert.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnChemicalItemClick);
                }
                else
                {
                    lvalert.Adapter = null;
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Copies the picked chemical into the view model. DotID fills both DotID and
        /// ChemicalNameCode, while CASNo, RTECSNo and HazmatID are set only when present, so
        /// earlier values stay otherwise. Each guide link is shown for a non-empty guide and
        /// hidden, with its view model value cleared, for an empty one. Then it closes the lookup
        /// and resets the page number.
        /// </summary>
        protected void OnChemicalItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var objList = selectHazmatList[e.Position];

                ViewModel.DotID = objList.DotID;
                ViewModel.ChemicalNameCode = objList.DotID;
                ViewModel.ChemicalNameDesc = objList.ChemicalName;
                if (!String.IsNullOrEmpty(objList.CASNo))
                    ViewModel.CASNo = objList.CASNo;

                if (!String.IsNullOrEmpty(objList.ChemicalGuide))
                {
                    link_niosh.Visibility = ViewStates.Visible;

                    // DOTGuideLink is also set here; the DotGuide branch below sets it again, or
                    // clears it when DotGuide is empty.
                    ViewModel.ChemicalGuide = objList.ChemicalGuide;
                    ViewModel.DOTGuideLink = objList.DotGuide;

                    link_niosh.SetTextColor(Android.Graphics.Color.DarkBlue);
                    link_niosh.SetText(Html.FromHtml("<u>" + ViewModel.ChemicalGuide + "</u>"), TextView.BufferType.Normal);
                    link_niosh.Click -= link_niosh_Click;
                    link_niosh.Click += link_niosh_Click;
                }
                else
                {
                    ViewModel.ChemicalGuide = "";
                    link_niosh.Visibility = ViewStates.Invisible;
                }
                if (!String.IsNullOrEmpty(objList.DotGuide))
                {
                    link_dot.Visibility = ViewStates.Visible;
                    ViewModel.DOTGuideLink = objList.DotGuide;
                    link_dot.SetTextColor(Android.Graphics.Color.DarkBlue);
                    link_dot.SetText(Html.FromHtml("<u>" + ViewModel.DOTGuideLink + "</u>"), TextView.BufferType.Normal);
                    link_dot.Click -= link_dot_Click;
                    link_dot.Click += link_dot_Click;

                }
                else
                {
                    ViewModel.DOTGuideLink = "";
                    link_dot.Visibility = ViewStates.Invisible;
                }

                if (!String.IsNullOrEmpty(objList.RTECSNo))
                    ViewModel.RTECSNo = objList.RTECSNo;

                // long.MinValue marks a row without a hazmat id.
                if (objList.HazMatID != long.MinValue)
                    ViewModel.HazmatID = objList.HazMatID;
                dialog.Dismiss();
                Index = 1;
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Opens the page for ViewModel.ChemicalGuide under the hazmat base URL. Guide numbers up
        /// to 685 get their own page named from the trimmed guide text, so "12" gives npgd12.html;
        /// higher numbers open the synonym index page. A guide that is not a number that fits in a
        /// short throws, and the error is reported.
        /// </summary>
        private void link_niosh_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(ViewModel.ChemicalGuide))
                {
                    var uri = Android.Net.Uri.Parse(Convert.ToInt16(ViewModel.ChemicalGuide) <= 685 ? AppGlobal.objCurLogOn.sHazmaturl + "/Niosh/NIOSH2012/nioshdbs/npg/npgd" + ViewModel.ChemicalGuide.Trim() + ".html" : AppGlobal.objCurLogOn.sHazmaturl + "/Niosh/NIOSH2012/nioshdbs/npg/npgsyn-a.html");
                    var intent = new Intent(Intent.ActionView, uri);
                    StartActivity(intent);
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }


        }

        /// <summary>
        /// Opens the guide PDF named from the trimmed DOTGuideLink under the same base URL, so
        /// "128" gives g128.pdf.
        /// </summary>
        private void link_dot_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(ViewModel.DOTGuideLink))
                {
                    var uri = Android.Net.Uri.Parse(AppGlobal.objCurLogOn.sHazmaturl + "/Niosh/NIOSH2012/DotGuide/g" + ViewModel.DOTGuideLink.Trim() + ".pdf");
                    var intent = new Intent(Intent.ActionView, uri);
                    StartActivity(intent);
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Builds dialogs for ShowDialog ids. Both known ids return a picker seeded from date with
        /// the month lowered by one; any other id gets null.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case DATE_DIALOG_ID:
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                case DATE_DIALOG:
                    return new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
            }
            return null;
        }

        /// <summary>
        /// Callback of that picker; it sends the chosen date through the same checks as the
        /// date/time popup.
        /// </summary>
        private void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDateDisplay();
        }

        /// <summary>
        /// Stores date as the active or inactive date according to DTTMType. A pick that would
        /// place the active date after the inactive date is refused: with the inactive date on the
        /// 10th, picking the 15th as the active date raises the alert and keeps the old value.
        /// DateTime.MinValue is ignored.
        /// </summary>
        private void UpdateDateDisplay()
        {
            try
            {
                if (date != DateTime.MinValue)
                {
                    if ((DTTMType == 1))
                    {
                        if ((ViewModel.InActiveDate != "") && (ViewModel.InActiveDate != null))
                        {
                            if ((Convert.ToDateTime(ViewModel.InActiveDate)) < date)
                            {
                                ViewModel.ErrorMsg = "The Inactive Date must be later than the ActiveDate";
                                ViewModel_evtPageNavagationAlert();
                            }
                            else
                            {
                                // Dates are stored in the short date form and parsed back with
                                // Convert.ToDateTime for these comparisons.
                                ViewModel.ActiveDate = date.ToString("d");
                            }
                        }
                        else
                        {
                            ViewModel.ActiveDate = date.ToString("d");
                        }
                    }
                    else if ((DTTMType == 2))
                    {
                        // An inactive date earlier than the stored active date is refused the same
                        // way. An accepted value is also shown in txt_inactivedt.
                        if ((ViewModel.ActiveDate != "") && (ViewModel.ActiveDate != null))
                        {

                            if ((Convert.ToDateTime(ViewModel.ActiveDate)) > date)
                            {
                                ViewModel.ErrorMsg = "Start Date should not greater than ActiveDate";
                                ViewModel_evtPageNavagationAlert();
                            }
                            else
                            {
                                ViewModel.InActiveDate = date.ToString("d");
                                txt_inactivedt.Text = date.ToString("d");
                            }
                        }
                        else
                        {
                            ViewModel.InActiveDate = date.ToString("d");
                            txt_inactivedt.Text = date.ToString("d");
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Loading has finished: closes the progress popup, redraws the grid and hides the guide
        /// links, since no chemical is selected.
        /// </summary>
        private void ViewModel_evtHazmatDataReceived()
        {
            try
            {
                if (null != objProgressDialog)
                {
                    objProgressDialog.Dismiss();
                }
                HazmatGrid();
                link_dot.Visibility = ViewStates.Invisible;
                link_niosh.Visibility = ViewStates.Invisible;
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Shows an indeterminate progress popup that uses the view model's ErrorMsg as its
        /// message, replacing any open one.
        /// </summary>
        private void ViewModel_evtAddHazmatFlagStarted()
        {
            try
            {
                if (null != objProgressDialog)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, " Hazmat ", ViewModel.ErrorMsg, true);
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Shows ViewModel.ErrorMsg in a popup with only an OK button. It takes over the shared
        /// dialog field, so any open lookup or menu popup is closed first.
        /// </summary>
        private void ViewModel_evtPageNavagationAlert()
        {
            try
            {
                if (null != objProgressDialog)
                {
                    objProgressDialog.Dismiss();
                }
                if (null != dialog)
                    dialog.Dismiss();

                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.commondialog);
                dialog.SetCanceledOnTouchOutside(false);
                dialog.FindViewById<TextView>(Resource.Id.txt_alert).Text = ViewModel.ErrorMsg;

                LinearLayout ll_yesno = (LinearLayout)dialog.FindViewById(Resource.Id.ll_yesno);
                LinearLayout ll_reason = (LinearLayout)(dialog.FindViewById(Resource.Id.ll_reason));

                ll_yesno.Visibility = ViewStates.Gone;
                ll_reason.Visibility = ViewStates.Visible;
                Button btnok = (Button)dialog.FindViewById(Resource.Id.btn_ok);

                btnok.Click += (object sender1, EventArgs e1) =>
                {
                    dialog.Dismiss();
                };
                dialog.Show();

            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Opens a popup listing one code list chosen by LookupCount. The values 2 and 3 and
        /// anything else each pass their own code to ViewModel.CodedList, together with the user's
        /// jurisdiction. An empty or null list still shows the popup, with an empty grid.
        /// </summary>
        public void CodedList()
        {
            try
            {
                if (null != dialog)
                    dialog.Dismiss();

                dialog = new Dialog(this);

                dialog.SetContentView(Resource.Layout.addhazmatflag);
                dialog.OnCreatePanelView(Resource.Id.addheaderll);
                var tv = new TextView(this);
                tv.Text = " Add Hazmat ";
                tv.SetPadding(10, 5, 0, 5);
                tv.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Color.PrimaryBlack);
                dialog.Window.SetTitle(tv.Text);
                dialog.Window.SetTitleColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                LinearLayout progressll = dialog.FindViewById<LinearLayout>(Resource.Id.progressll);

                progressll.Visibility = ViewStates.Gone;

                objCodedList = new CodedList();
                if (AppGlobal.DeviceSize == 8)
                {
                    dialog.Window.SetLayout(500, LinearLayout.LayoutParams.WrapContent);
                }
                else
                    dialog.Window.SetLayout(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);


                if (LookupCount == 2)
                    objCodedList = ViewModel.CodedList("4016", AppGlobal.objCurLogOn.iJurisID);
                else if (LookupCount == 3)
                    objCodedList = ViewModel.CodedList("2909", AppGlobal.objCurLogOn.iJurisID);
                else
                    objCodedList = ViewModel.CodedList("2908", AppGlobal.objCurLogOn.iJurisID);

                if (null != objCodedList && objCodedList.Count > 0)
                {
                    var lvalert = (GridView)dialog.FindViewById(Resource.Id.gdspinner);
                    lvalert.Adapter = new SelectlookupAdapter(this, objCodedList, 1);
                    lvalert.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(OnItemClick);
                    lvalert.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnItemClick);
                }
                dialog.Show();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Code list shown by CodedList; OnItemClick indexes it by position, so it must be the list
        /// bound to the grid.
        /// </summary>
        CodedList objCodedList;
        /// <summary>
        /// Writes the picked code and description to the view model fields that LookupCount
        /// selects, then closes the popup. A LookupCount outside 2 to 4 only closes it.
        /// </summary>
        protected void OnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                var objList = objCodedList[e.Position];

                if (LookupCount == 2)
                {
                    ViewModel.GeneralLocationCode = objList.CodeValue;
                    ViewModel.GeneralLocationDesc = objList.Description;
                }
                else if (LookupCount == 3)
                {
                    ViewModel.CapacityUnitsCode = objList.CodeValue;
                    ViewModel.CapacityUnitsDesc = objList.Description;
                }
                else if (LookupCount == 4)
                {
                    ViewModel.ContainerTypeCode = objList.CodeValue;
                    ViewModel.ContainerTypeDesc = objList.Description;
                }


                dialog.Dismiss();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Rebuilds the grid from ViewModel.objHazMatFlagList with a new HazMatFlag adapter. An
        /// empty or null list clears the grid and removes the item handler.
        /// </summary>
        public void HazmatGrid()
        {
            try
            {
                objHazMatFlagList = null;
                objHazMatFlagList = ViewModel.objHazMatFlagList;
                if (null != objHazMatFlagList && objHazMatFlagList.Count > 0)
                {
                    objHazMatFlag = new HazMatFlag(this, objHazMatFlagList);
                    gv_hazmat.Adapter = objHazMatFlag;

                    gv_hazmat.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(OnListItemClick);
                    gv_hazmat.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(OnListItemClick);
                }
                else
                {
                    gv_hazmat.Adapter = null;
                    gv_hazmat.ItemClick -= new EventHandler<AdapterView.ItemClickEventArgs>(OnListItemClick);
                }
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Loads the tapped row for editing: marks edit mode globally and passes the row index to
        /// the view model. It then shows or hides each guide link according to the values the view
        /// model now holds.
        /// </summary>
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                AppGlobal.IsEditSystem = true;
                ViewModel.CurrentHazmatIndex = e.Position;
                ViewModel.DoEditHazmatFalg();

                if (!String.IsNullOrEmpty(ViewModel.ChemicalGuide))
                {
                    link_niosh.Visibility = ViewStates.Visible;

                    link_niosh.SetTextColor(Android.Graphics.Color.DarkBlue);
                    link_niosh.SetText(Html.FromHtml("<u>" + ViewModel.ChemicalGuide + "</u>"), TextView.BufferType.Normal);
                    link_niosh.Click -= link_niosh_Click;
                    link_niosh.Click += link_niosh_Click;

                }
                else
                    link_niosh.Visibility = ViewStates.Invisible;

                if (!String.IsNullOrEmpty(ViewModel.DOTGuideLink))
                {
                    link_dot.Visibility = ViewStates.Visible;

                    link_dot.SetTextColor(Android.Graphics.Color.DarkBlue);
                    link_dot.SetText(Html.FromHtml("<u>" + ViewModel.DOTGuideLink + "</u>"), TextView.BufferType.Normal);
                    link_dot.Click -= link_dot_Click;
                    link_dot.Click += link_dot_Click;
                }
                else
                    link_dot.Visibility = ViewStates.Invisible;
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }
        /// <summary>
        /// Back closes any open popups and runs the view model's cancel command. Returning true
        /// stops the default back handling, so the activity is not finished here. Other keys go to
        /// the base class.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                if (null != dialog)
                {
                    dialog.Dismiss();
                    dialog = null;
                }
                if (null != objProgressDialog)
                {
                    objProgressDialog.Dismiss();
                }

                ViewModel.cmdCancelClicked.Execute();
                return true;
            }
            else
                return base.OnKeyDown(keyCode, e);
        }
    }

}
