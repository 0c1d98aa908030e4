/*
 * Shows one registration's header details and its list of existing fire escapes, and lets the user
 * pick a last-inspection date and coded values that are written into the view model. OnCreate
 * fills the header from the globally selected registration. OnResume subscribes to view-model
 * events and starts the list load, and OnPause removes those subscriptions again. The view model
 * raises the load-started event, which shows a spinner, and then the load-finished event, which
 * binds the FireEscape adapter to the grid. Tapping a row, a lookup entry or a date pushes the
 * chosen values back into view-model properties before the matching command runs.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using RemoteInspection.VM;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The activity hides the soft keyboard on entry and pans the window instead of resizing it.
    /// Its view model comes from BaseView, so ViewModel is already set by the time OnViewModelSet,
    /// OnCreate and the lifecycle overrides run.
    /// </summary>
    [Activity(Label = "AddFireEscape", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan, Theme = "@style/Remote.AppTheme")]
    public class AddFireEscapeView : BaseView<AddFireEscapeViewModel>
    {
        /// <summary>
        /// Id passed to OnCreateDialog; it is the only id for which that override builds a dialog.
        /// </summary>
        const int DATE_DIALOG_ID = 0;
        /// <summary>
        /// Header text views filled in OnCreate, plus the grid that lists the registration's fire
        /// escapes.
        /// </summary>
        private TextView txt_rdbusinessname; private TextView txt_rdlocation; private TextView txt_rdstatereg; private TextView txt_rdcontact; private GridView Grid;
        /// <summary>
        /// Progress dialog shown while the list loads; it is dismissed and set to null in OnPause.
        /// </summary>
        private ProgressDialog spinner = null;
        private Dialog dialog = null;
        /// <summary>
        /// List most recently delivered by the view model; OnListItemClick indexes it by grid
        /// position.
        /// </summary>
        private InsEscapeList objInsEscapeList;
        private Button btn_SOTypeSearch; private Button btn_PFSLI; private Button btn_mtcompany;
        private Button btn_Cyclelookup;
        private EditText et_lsdvalue;
        private LinearLayout ll_InsCycle, ll_CompanyID;
        /// <summary>
        /// Selects which sections of the coded-list dialog are made visible; only the value 2 is
        /// ever assigned, in btn_SOTypeSearch_Click.
        /// </summary>
        private int CodeType;
        /// <summary>
        /// Entries shown in the open coded-list dialog; OnCodedListItemClick reads the tapped entry
        /// from it by position.
        /// </summary>
        private CodedList bindcodelist = null;
        /// <summary>
        /// Tells OnCodedListItemClick which view-model fields to fill: 1 for type, 2 for cycle, 3
        /// for maintenance company.
        /// </summary>
        private int ButtonType;
        /// <summary>
        /// Date and time chosen in a picker; validated in UpdateDateDisplay before it reaches the
        /// view model.
        /// </summary>
        private DateTime date;
        /// <summary>
        /// Copy of ViewModel.LastInspectionDttm taken before the picker clears it, restored if the
        /// picker is cancelled.
        /// </summary>
        private DateTime lastInspectionBeforePicker;
        private LookupControl objLookupControl;
        FireEscape objFireEscape = null;
        /// <summary>
        /// Set by the back, save and cancel buttons and by the hardware back key, and read in
        /// OnPause to decide whether the activity finishes.
        /// </summary>
        private bool IsBackCalled = false;
        private Button performback_btn;
        private Button btn_uxmit; private Button btn_ucancel;
        /// <summary>
        /// Usage flag for the state registration field, which picks the colour of the registration
        /// label in OnCreate.
        /// </summary>
        private char lblStateRegNo;
        private string StateRegNo = string.Empty;
        /// <summary>
        /// Layout inflation happens when MvvmCross assigns the view model. That occurs before the
        /// FindViewById calls in OnCreate, which depend on the layout already being set.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.AddFireEscape);
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// Drops the lookup list, the lookup adapter, the fire-escape list and its adapter. The
        /// lookup adapter is disposed before its reference is cleared.
        /// </summary>
        private void RemoveUIDeclaration()
        {
            try
            {
                bindcodelist = null;
                if (objLookupControl != null)
                { objLookupControl.Dispose(); }
                objLookupControl = null;
                objInsEscapeList = null;
                objFireEscape = null;
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// Undoes everything OnResume wired, so a later resume does not attach a second copy of
        /// each handler. The spinner is dismissed here so it does not outlive the paused window.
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
                ViewModel.evtFireEscapeError -= ViewModel_evtFireEscapeError;
                ViewModel.evtLoadFireEscapeStarted -= ViewModel_evtLoadFireEscapeStarted;
                ViewModel.evtLoadFireEscapeFinished -= ViewModel_evtLoadFireEscapeFinished;
                ViewModel.evtFireEscapeCodedListReceived -= ViewModel_evtFireEscapeCodedListReceived;
                btn_SOTypeSearch.Click -= btn_SOTypeSearch_Click;
                RemoveUIDeclaration();
                ViewModel.RemoveWSEvents();
                performback_btn.Click -= performback_btn_Click;
                btn_uxmit.Click -= btn_uxmit_Click;
                btn_ucancel.Click -= btn_ucancel_Click;
                btn_PFSLI.Click -= btn_lisearch_Click;
                // A back, save or cancel tap only raises the flag, and the activity is closed here
                // once it leaves the foreground.
                if (IsBackCalled == true)
                    this.Finish();
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        private void performback_btn_Click(Object obj, EventArgs args)
        {
            IsBackCalled = true;
        }
        private void btn_uxmit_Click(Object obj, EventArgs args)
        {
            IsBackCalled = true;
        }
        private void btn_ucancel_Click(Object obj, EventArgs args)
        {
            IsBackCalled = true;
        }
        protected override void OnRestart()
        {
            base.OnRestart();
        }
        /// <summary>
        /// The spinner and dialog are rebuilt and all handlers are attached before the load command
        /// runs. This order ensures the started and finished events raised by cmdGetFireEscapeList
        /// reach this view.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                spinner = new ProgressDialog(this);
                dialog = new Dialog(this);
                ViewModel.evtFireEscapeError += ViewModel_evtFireEscapeError;
                ViewModel.evtLoadFireEscapeStarted += ViewModel_evtLoadFireEscapeStarted;
                ViewModel.evtLoadFireEscapeFinished += ViewModel_evtLoadFireEscapeFinished;
                ViewModel.evtFireEscapeCodedListReceived += ViewModel_evtFireEscapeCodedListReceived;
                btn_SOTypeSearch.Click += btn_SOTypeSearch_Click;
                performback_btn.Click += performback_btn_Click;
                btn_uxmit.Click += btn_uxmit_Click;
                btn_ucancel.Click += btn_ucancel_Click;
                btn_PFSLI.Click += btn_lisearch_Click;
                ViewModel.cmdGetFireEscapeList.Execute();

            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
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
        /// The base call runs first, and the flag is then raised so that the OnPause that follows
        /// calls Finish; cmdBack lets the view model carry out its own back navigation.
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
        /// <summary>
        /// When no registration is selected, DoLogin is called and none of the view fields are
        /// looked up.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                if (AppGlobal.SelectedRegistrationData != null)
                {

                    // Orientation value 1 locks landscape and 0 locks portrait, both following the
                    // sensor; any other value leaves the requested orientation unchanged.
                    if (AppGlobal.Orientation == 1)
                    {
                        RequestedOrientation = ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        RequestedOrientation = ScreenOrientation.SensorPortrait;
                    }

                    txt_rdbusinessname = FindViewById<TextView>(Resource.Id.addidentification_business);
                    txt_rdlocation = FindViewById<TextView>(Resource.Id.addidentification_location);
                    txt_rdstatereg = FindViewById<TextView>(Resource.Id.addidentification_stateregnbr);
                    txt_rdcontact = FindViewById<TextView>(Resource.Id.addescape_txtftfurthurinfo);
                    txt_rdbusinessname.SetTextColor(Android.Graphics.Color.DarkBlue);
                    Grid = FindViewById<GridView>(Resource.Id.AddFireEscapegridview);
                    et_lsdvalue = FindViewById<EditText>(Resource.Id.et_lsdvalue); btn_SOTypeSearch = FindViewById<Button>(Resource.Id.btn_SOTypeSearch); performback_btn = FindViewById<Button>(Resource.Id.performback_btn); btn_uxmit = FindViewById<Button>(Resource.Id.performsave_btn); btn_ucancel = FindViewById<Button>(Resource.Id.performcancel_btn); btn_PFSLI = FindViewById<Button>(Resource.Id.btn_FSLIdate);
                    ll_InsCycle = FindViewById<LinearLayout>(Resource.Id.ll_PFInsCycle);
                    ll_CompanyID = FindViewById<LinearLayout>(Resource.Id.ll_PFInsEngComp);
                    // Values below 2 leave the inspection-cycle and company rows as the layout
                    // declares them. For values of 2 or more, only PartialNJ2020 hides the rows,
                    // and every other value shows them.
                    if (AppGlobal.Is2018 >= 2)
                    {
                        if (AppGlobal.Is2018 == (int)AppData.Is2018.PartialNJ2020)
                        {
                            ll_InsCycle.Visibility = ViewStates.Gone;
                            ll_CompanyID.Visibility = ViewStates.Gone;
                        }
                        else
                        {
                            ll_InsCycle.Visibility = ViewStates.Visible;
                            ll_CompanyID.Visibility = ViewStates.Visible;
                        }
                    }
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002); //7410002
                    // With no configured label the prefix "System ID#  " is used, so RegNo 125
                    // shows as an underlined "System ID#  125"; otherwise the configured label and
                    // a single space come before the number.
                    if (string.IsNullOrEmpty(StateRegNo))
                        txt_rdstatereg.SetText(Html.FromHtml("<u>" + "System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    else
                        txt_rdstatereg.SetText(Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002); //7410002
                    // Field usage 'M' shows the label in red, 'Y' in black and 'N' in silver; any
                    // other character keeps it dark blue.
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
                    txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                    txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                    // DateTime.MinValue marks a registration with no recorded inspection and is
                    // shown as an empty box; any other value is shown as MM-dd-yy.
                    et_lsdvalue.Text = AppGlobal.SelectedRegistrationData.LastInsDttm != DateTime.MinValue ? AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy") : "";
                    ViewModel.LastInspectionDttm = AppGlobal.SelectedRegistrationData.LastInsDttm;
                    // The balance is shown in red, or left empty when the registration marks it as
                    // null.
                    txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull == true ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                    txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);
                }
                else
                    LoginView.DoLogin();
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// The picker starts from today's date.
        /// </summary>
        private void btn_lisearch_Click(object obj, EventArgs args)
        {
            // The previous value is kept before it is cleared, and cancelling the dialog puts it
            // back so the view model matches the date still shown in the text box.
            lastInspectionBeforePicker = ViewModel.LastInspectionDttm;
            // Until a date is confirmed, the view model holds MinValue, meaning no date has been
            // chosen.
            ViewModel.LastInspectionDttm = DateTime.MinValue;
            date = DateTime.Today;
            ShowDateTimeDialog();
        }
        Dialog datetimedialog;
        DatePicker datePicker1;
        TimePicker timePicker1;
        Button button4, btn_Dateok, btn_Datecancel;
        /// <summary>
        /// Builds a fresh dialog on every call and dismisses any earlier one first, so only one
        /// picker is open at a time. Its OK and Cancel handlers are attached to buttons that belong
        /// to the new dialog only.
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
                // Because outside touches do not cancel the dialog, the cancel event comes only
                // from the back key, and that event restores the saved date just as the Cancel
                // button does.
                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.CancelEvent += (c, e) => { ViewModel.LastInspectionDttm = lastInspectionBeforePicker; };
                datetimedialog.SetContentView(Resource.Layout.timedatepicker);
                // Size 7 in portrait gets a fixed width of 550 pixels and size 6 gets 575; every
                // other case wraps the content.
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
                button4 = (Button)datetimedialog.FindViewById(Resource.Id.button4);
                datePicker1 = (DatePicker)datetimedialog.FindViewById(Resource.Id.datePicker1);
                timePicker1 = (TimePicker)datetimedialog.FindViewById(Resource.Id.timePicker1);
                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.btn_Dateok);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.btn_Datecancel);
                // Android's DatePicker months are zero-based, so the current month 3 is passed as
                // 2.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                timePicker1.SetIs24HourView(Java.Lang.Boolean.True);
                // The time picker starts at the current hour and minute in 24-hour form.
                timePicker1.CurrentHour = (Java.Lang.Integer)DateTime.Now.Hour;
                timePicker1.CurrentMinute = (Java.Lang.Integer)DateTime.Now.Minute;
                btn_Dateok.Click += (c, e) =>
                {
                    try
                    {

                        // The picker month is converted back to one-based; picker month 0 becomes
                        // month 1. Seconds are always set to zero.
                        date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, (int)timePicker1.CurrentHour, (int)timePicker1.CurrentMinute, 0);
                        UpdateDateDisplay();
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
                };
                btn_Datecancel.Click += (c, e) =>
                {
                    try
                    {
                        ViewModel.LastInspectionDttm = lastInspectionBeforePicker;
                        datetimedialog.Dismiss();
                    }
                    catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
                };
                datetimedialog.Show();
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// A date later than today is rejected: the view model is reset to MinValue and an error is
        /// shown. In that case the text box keeps whatever it displayed before.
        /// </summary>
        private void UpdateDateDisplay()
        {
            try
            {
                // Compares the picked calendar day against today's date at midnight (the short
                // date string parsed back), so any time on today's date is accepted.
                if ((Convert.ToDateTime(date).Date <= (Convert.ToDateTime(DateTime.Now.ToShortDateString()))))
                {
                    // Taking the date part drops the time of day picked in the dialog.
                    ViewModel.LastInspectionDttm = date.Date;
                    et_lsdvalue.Text = ViewModel.LastInspectionDttm.ToString("MM-dd-yy");
                }
                else
                {
                    ViewModel.LastInspectionDttm = DateTime.MinValue;
                    ViewModel.NotifyErrorToUI("Date Must not be in Future");
                }
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// Feeds a date from the DatePickerDialog created in OnCreateDialog through the same
        /// future-date check as the custom picker.
        /// </summary>
        void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDateDisplay();
        }
        /// <summary>
        /// The dialog opens on the date held in the date field, with its month shifted to
        /// zero-based; any other id yields null.
        /// </summary>
        protected override Dialog OnCreateDialog(Int32 id)
        {
            Dialog returnDialog;

            switch (id)
            {
                case DATE_DIALOG_ID:
                    returnDialog = new DatePickerDialog(this, HandleDateSet, date.Year, date.Month - 1, date.Day);
                    break;
                default:
                    returnDialog = null;
                    break;
            }
            return returnDialog;
        }
        /// <summary>
        /// Marks the request as a type lookup, so the coded-list dialog that opens when the list
        /// arrives fills TypeCode and TypeDescription.
        /// </summary>
        private void btn_SOTypeSearch_Click(Object obj, EventArgs args)
        {
            try
            {
                ButtonType = 1;
                CodeType = 2;
                ViewModel.cmdAddFireEscapeCodedList.Execute();
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// Raised by the view model once a coded list is ready; CodedList decides which of the
        /// three lists arrived.
        /// </summary>
        private void ViewModel_evtFireEscapeCodedListReceived()
        {
            try
            {
                CodedList();
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        private void ViewModel_evtLoadFireEscapeFinished()
        {
            try
            {
                // The spinner is dismissed but kept, so OnPause can still dismiss it.
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                objInsEscapeList = null;
                objInsEscapeList = ViewModel.objInsEscapeList;
                // An empty or missing list clears the grid.
                if (objInsEscapeList != null && objInsEscapeList.Count > 0)
                {
                    objFireEscape = new FireEscape(this, objInsEscapeList);
                    Grid.Adapter = objFireEscape;
                    // The handler is removed before it is added, so reloading the list several
                    // times leaves exactly one ItemClick handler.
                    Grid.ItemClick -= OnListItemClick;
                    Grid.ItemClick += OnListItemClick;
                }
                else
                {
                    Grid.Adapter = null;
                }
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// Any spinner already showing is dismissed before a new one is opened, so repeated load
        /// starts do not stack progress dialogs.
        /// </summary>
        private void ViewModel_evtLoadFireEscapeStarted()
        {
            try
            {
                if (spinner != null)
                {
                    spinner.Dismiss();
                }
                spinner = ProgressDialog.Show(this, " FireEscape ", " loading... ");
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// Any open message or spinner is closed before the error message box is built. The box
        /// shows ViewModel.ErrorMsg and closes only through its button, because touches outside it
        /// are ignored. An exception raised while building it is dropped without a message.
        /// </summary>
        private void ViewModel_evtFireEscapeError()
        {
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
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.AddMsgboxView);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txtView = (TextView)dialog.FindViewById(Resource.Id.errormsg);
                txtView.Text = ViewModel.ErrorMsg;
                LinearLayout btnWrapper = (LinearLayout)dialog.FindViewById(Resource.Id.Layoutokbtnwrapper);
                LinearLayout btnWrapper1 = (LinearLayout)dialog.FindViewById(Resource.Id.Layoutoknobtnwrapper);
                // The layout holds two button rows; the single OK row is hidden and the other row
                // is shown.
                btnWrapper.Visibility = ViewStates.Gone;
                btnWrapper1.Visibility = ViewStates.Visible;

                Button dialogButton = (Button)dialog.FindViewById(Resource.Id.cancelok);
                dialogButton.Click += (c, e) => { dialog.Dismiss(); };
                dialog.Show();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Takes the first non-null list in the order type, cycle, company. Only the cycle and
        /// company branches change ButtonType, so a type list keeps the value set by the click that
        /// asked for it. The dialog is shown even when the list is empty, just without an adapter.
        /// </summary>
        public void CodedList()
        {
            try
            {
                if (ViewModel.objTypeList != null)
                {
                    bindcodelist = ViewModel.objTypeList;
                }
                else if (ViewModel.UtilityCodedList != null)
                {
                    bindcodelist = ViewModel.UtilityCodedList;
                    ButtonType = 2;
                }
                else if (ViewModel.UtilityCodedListCompany != null)
                {
                    bindcodelist = ViewModel.UtilityCodedListCompany;
                    ButtonType = 3;
                }
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.CodedList);
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.PopupBoxBorder);
                dialog.SetTitle("Coded Details");
                // Device sizes above 10 get a fixed 1000 by 1200 pixel dialog; smaller ones wrap
                // the content.
                if (AppGlobal.DeviceSize > 10)
                {
                    dialog.Window.SetLayout(1000, 1200);
                }
                else
                {
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }
                EditText code = dialog.FindViewById<EditText>(Resource.Id.edtcode);
                EditText desc = dialog.FindViewById<EditText>(Resource.Id.edtdescription);
                if (CodeType == 2)
                {
                    dialog.FindViewById<LinearLayout>(Resource.Id.layoutcode).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.layout_type).Visibility = ViewStates.Visible;
                    dialog.FindViewById<TextView>(Resource.Id.layoutcodehead).Visibility = ViewStates.Visible;
                    dialog.FindViewById<LinearLayout>(Resource.Id.layout_description).Visibility = ViewStates.Visible;
                }
                dialog.Window.SetSoftInputMode(SoftInput.AdjustPan);
                // This local grid hides the activity's list grid field; it belongs to the dialog's
                // layout.
                if (bindcodelist != null && bindcodelist.Count > 0)
                {
                    GridView Grid = (GridView)dialog.FindViewById(Resource.Id.griddescription);
                    objLookupControl = new LookupControl(this, bindcodelist, 2);
                    Grid.Adapter = objLookupControl;
                    Grid.ItemClick -= OnCodedListItemClick;
                    Grid.ItemClick += OnCodedListItemClick;
                }
                dialog.Show();
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
            finally
            {
                // All three lists are cleared even when building the dialog fails, so the next
                // received event picks its list by whichever arrived fresh.
                ViewModel.objTypeList = null;
                ViewModel.UtilityCodedList = null;
                ViewModel.UtilityCodedListCompany = null;
            }
        }
        /// <summary>
        /// The entry is read from bindcodelist at the tapped position, so the list must still match
        /// the adapter shown in the open dialog.
        /// </summary>
        protected void OnCodedListItemClick(Object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                Coded objCoded = bindcodelist[e.Position];
                if (ButtonType == 1)
                {
                    ViewModel.TypeCode = objCoded.CodeValue;
                    ViewModel.TypeDescription = objCoded.Description;

                }
                else if (ButtonType == 2)
                {
                    ViewModel.Cycle = objCoded.CodeValue.ToString();
                    ViewModel.CycleDesc = objCoded.Description;
                }
                else if (ButtonType == 3)
                {
                    ViewModel.MaintananceCompany = objCoded.CodeValue.ToString();
                    ViewModel.MaintananceCompanyDesc = objCoded.Description;
                    // Custom1 holds the company id. When it is empty, Int64.MinValue stands for
                    // "no id". A non-numeric value makes Convert.ToInt64 throw, the error is
                    // reported, and the dialog stays open.
                    ViewModel.CompanyID = !string.IsNullOrEmpty(objCoded.Custom1) ? Convert.ToInt64(objCoded.Custom1) : Int64.MinValue;
                }
                dialog.Dismiss();
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
        /// <summary>
        /// Selecting a row puts the screen into edit mode for that fire escape. It copies the row's
        /// last-inspection date into the text box and the view model, then runs the edit command
        /// with the row index.
        /// </summary>
        protected void OnListItemClick(Object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                AppGlobal.IsEditSystem = true;
                ViewModel.CurrentFireEscapeIndex = e.Position;
                et_lsdvalue.Text = objInsEscapeList[e.Position].LastInsDttm != DateTime.MinValue ? objInsEscapeList[e.Position].LastInsDttm.ToString("MM-dd-yy") : "";
                ViewModel.LastInspectionDttm = objInsEscapeList[e.Position].LastInsDttm;
                ViewModel.cmdEditFireEscape.Execute();
            }
            catch (Exception ex) { ViewModel.NotifyErrorToUI(ex.Message); }
        }
    }
    /// <summary>
    /// Grid adapter over the delivered fire-escape list. Rows are inflated through the MvvmCross
    /// view so binding-aware layouts work; count and indexing go straight to the list.
    /// </summary>
    public class FireEscape : BaseAdapter<ZENDATRO.Phoenix.Object.Inspection.InsEscape>
    {
        InsEscapeList items;
        MvvmCross.Platforms.Android.Views.IMvxAndroidView objactivity;
        public FireEscape(MvvmCross.Platforms.Android.Views.IMvxAndroidView objactivity, InsEscapeList items)
        {
            this.objactivity = objactivity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            // The position doubles as the id, so ids are stable only while the list is unchanged.
            return position;
        }
        public override InsEscape this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Caches a row's four text views so recycled rows skip FindViewById.
        /// </summary>
        public class ViewHolder : Java.Lang.Object
        {
            public TextView txt_SNo; public TextView txt_ALocation; public TextView txt_SType; public TextView txt_SPower;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            InsEscape item = items[position];
            ViewHolder view = null;
            View row = convertView;
            if (row == null)
            {
                view = new ViewHolder();
                row = this.objactivity.BindingInflate(Resource.Layout.PreviousFireEscape, null);
                view.txt_SNo = row.FindViewById<TextView>(Resource.Id.AddEscapeSNo);
                view.txt_ALocation = row.FindViewById<TextView>(Resource.Id.AddEscapeALocation);
                view.txt_SType = row.FindViewById<TextView>(Resource.Id.AddEscapeSType);
                view.txt_SPower = row.FindViewById<TextView>(Resource.Id.AddEscapeSPower);
                // The holder is stored under the layout's resource id as the tag key, and recycled
                // rows read it back with the same key.
                row.SetTag(Resource.Layout.PreviousFireEscape, view);
            }
            else
            {
                view = (FireEscape.ViewHolder)convertView.GetTag(Resource.Layout.PreviousFireEscape);
            }
            // Serial numbers are one-based, so position 0 shows as "1".
            view.txt_SNo.Text = (position + 1).ToString();
            view.txt_ALocation.Text = item.TypeDesc;
            // An item with no recorded inspection (MinValue) shows an empty date cell.
            view.txt_SType.Text = item.LastInsDttm != DateTime.MinValue ? item.LastInsDttm.ToString("MM-dd-yy") : "";
            view.txt_SPower.Text = item.EscapeLoc;

            return row;
        }
    }
}
