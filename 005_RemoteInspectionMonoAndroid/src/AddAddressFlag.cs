/*
 * Runs an Android screen that shows the selected registration's header details and a grid of its
 * address flags. From it the user picks a display condition from a lookup list, sets an
 * active-as-of date, marks a flag critical, and adds, edits, deletes or clears entries. OnCreate
 * binds the views and attaches the add, date, condition and start-inspection handlers once.
 * OnResume builds fresh dialogs, subscribes to view-model and registration-status events, attaches
 * the remaining button handlers and requests the flag list; OnPause removes those same
 * subscriptions, so each resume adds them once. The shared dialog field is reused by the lookup,
 * menu and alert popups, so opening one dismisses whichever popup is showing.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using RemoteInspection.VM;
using Dialog = Android.App.Dialog;
using EventArgs = System.EventArgs;
using ZENDATRO.Phoenix.Object.Inspection;
using Android.Text;
using Android.Graphics;
using Android.Views;

namespace RemoteInspection.MonoAndroid
{

    /// <summary>
    /// The soft keyboard stays hidden when the screen opens, and the window pans so that a focused
    /// field stays in view.
    /// </summary>
    [Activity(Label = "AddAddressFlag", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.StateAlwaysHidden |
    SoftInput.AdjustPan)]
    public class AddAddressFlag : BaseView<AddAddressFlagViewModel>
    {
        /// <summary>
        /// Set only by the on-screen back button. The activity is not finished at that moment;
        /// OnPause finishes it the next time the screen pauses.
        /// </summary>
        private bool IsBackCalled = false;
        TextView txt_rdbusinessname;
        TextView txt_rdlocation;
        TextView txt_rdstatereg;
        TextView txt_RBuildStatus;
        TextView txt_RLastdttm;
        TextView txt_RNextdttm;
        TextView txt_rdcontact;
        Button btn_StartIns;
        Button performback_btn;
        Button btn_menu;
        /// <summary>
        /// Compared against 'M', 'Y' and 'N' in BindRegistrationDataBasedOnRegID to choose the
        /// header colour; any other value gives dark blue.
        /// </summary>
        char lblStateRegNo;
        /// <summary>
        /// When empty, the header shows the "System ID#" prefix before the registration number;
        /// otherwise this text is used as the prefix.
        /// </summary>
        private string StateRegNo = string.Empty;
        short Index = 1;
        private RegistrationDtlsViewModel objRegistrationDtlsViewModel;
        /// <summary>
        /// The flag list copied from the view model after a finished event; AddressFlagGrid binds
        /// the grid to it.
        /// </summary>
        public GcAddrFlagList objGcAddrFlagList;
        /// <summary>
        /// One popup slot shared by the condition lookup, the registration menu and the error
        /// alert, so showing any of them replaces the one that was open.
        /// </summary>
        Dialog dialog;
        ProgressDialog objProgressDialog;
        Dialog Errordialog;
        GridView gv_address;
        AddressFlagAdapter objAddressFlag;
        CheckBox chk_critical;
        /// <summary>
        /// The date and time built by the picker; UpdateDateDisplay turns it into the view model's
        /// active-as-of string.
        /// </summary>
        DateTime date;
        public bool ValidDate = false;
        private int hour, minute;
        private const int DATE_DIALOG_ID = 0;
        Button btn_dispcon, btn_activedt, btn_add, btn_syncAddress, btn_delete, btn_clear;
        short LookupCount = 0;
        short DTTMType = 0;
        Button btn_Dateok, btn_Datecancel, button4;
        DatePicker datePicker1;
        TimePicker timePicker1;
        Dialog datetimedialog;
        /// <summary>
        /// The lookup entries bound to the condition popup. OnItemClick indexes it by the clicked
        /// position, so it must stay the same list the adapter was built from.
        /// </summary>
        CodedList objCodedList;
        /// <summary>
        /// Inflates the address flag layout; a failure is reported through the view model instead
        /// of being thrown.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.MapData_Address_Flag);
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


                // Orientation 1 locks to landscape and 0 to portrait, each following the sensor
                // between its two directions; any other value leaves the orientation unchanged.
                if (AppGlobal.Orientation == 1)
                {
                    this.RequestedOrientation = ScreenOrientation.SensorLandscape;
                }
                else if (AppGlobal.Orientation == 0)
                {
                    this.RequestedOrientation = ScreenOrientation.SensorPortrait;
                }
                gv_address = FindViewById<GridView>(Resource.Id.gv_address);
                txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
                txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_rdlocation);
                txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_rdstatereg);
                txt_rdbusinessname.SetTextColor(Android.Graphics.Color.DarkBlue);
                txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);
                txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_rdcontact);
                btn_dispcon = FindViewById<Button>(Resource.Id.btn_dispcon);
                btn_activedt = FindViewById<Button>(Resource.Id.btn_activedt);
                btn_add = FindViewById<Button>(Resource.Id.btn_add);
                btn_syncAddress = FindViewById<Button>(Resource.Id.btn_syncAddress);
                chk_critical = FindViewById<CheckBox>(Resource.Id.chk_critical);
                // Initial plain header text. BindRegistrationDataBasedOnRegID later replaces it
                // with an underlined, colour-coded version when the registration status changes.
                txt_rdstatereg.Text = "System ID# " + AppGlobal.SelectedRegistrationData.RegNo.ToString();
                txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;


                txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                // When the balance is null the field is left blank instead of showing a value.
                txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);
                btn_delete = FindViewById<Button>(Resource.Id.btn_delete);
                btn_clear = FindViewById<Button>(Resource.Id.btn_clear);

                // These click handlers are attached once here, unlike the delete, clear, back and
                // menu handlers, which are attached on every resume and removed on every pause.
                btn_activedt.Click += delegate
                {
                    try
                    {
                        // Seeding date with the current time means UpdateDateDisplay's
                        // DateTime.MinValue check passes even before the user confirms a pick.
                        DTTMType = 1;
                        date = DateTime.Now;
                        ShowDateTimeDialog();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

                btn_dispcon.Click += delegate
                {
                    try
                    {
                        CodedList();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

                btn_add.Click += delegate
                {

                    try
                    {
                        // The view model expects the critical state as 1 or 0, so the checkbox is
                        // translated before the transmit command runs. The finished event resets
                        // it to 0.
                        if (chk_critical.Checked)
                        {
                            ViewModel.IsCritical = 1;
                        }
                        else
                        {
                            ViewModel.IsCritical = 0;
                        }
                        ViewModel.cmdXmitClicked.Execute();
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
                };

              
                btn_menu = FindViewById<Button>(Resource.Id.btn_menu);
                performback_btn = FindViewById<Button>(Resource.Id.performback_btn);

                // A failure while wiring the start-inspection button is caught and reported here,
                // inside the outer handler.
                try
                {
                    btn_StartIns = FindViewById<Button>(Resource.Id.btn_StartIns);
                    btn_StartIns.Click += delegate
                    {
                        try
                        {
                            ViewModel.cmdStartInsClicked.Execute();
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
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Undoes everything OnResume attached. Without these removals, each resume would subscribe
        /// the handlers again and one click or event would run them several times.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                // Any open popup is dismissed and released so that it does not outlive the paused
                // screen.
                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }
                ViewModel.evtAddAddressFlagError -= ViewModel_evtPageNavagationAlert;
                ViewModel.evtAddAddressFlagFinished -= ViewModel_evtAddAddressFlagFinished;
                ViewModel.evtAddAddressFlagStarted -= ViewModel_evtAddAddressFlagStarted;

                btn_delete.Click -= btn_delete_Click;
                btn_clear.Click -= btn_clear_Click;
                performback_btn.Click -= performback_btn_Click;
                btn_menu.Click -= btn_menu_Click;
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate -= objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;


                // The back button only sets the flag; the screen is finished here, once it pauses.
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
        /// New dialog and progress objects are created on each resume, after which events and
        /// button handlers are subscribed.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {

                dialog = new Dialog(this);
                objProgressDialog = new ProgressDialog(this);
                ViewModel.evtAddAddressFlagError += ViewModel_evtPageNavagationAlert;
                ViewModel.evtAddAddressFlagFinished += ViewModel_evtAddAddressFlagFinished;
                ViewModel.evtAddAddressFlagStarted += ViewModel_evtAddAddressFlagStarted;

                btn_delete.Click += btn_delete_Click;
                btn_clear.Click += btn_clear_Click;
                performback_btn.Click += performback_btn_Click;
                btn_menu.Click += btn_menu_Click;
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate += objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;

                // Runs last so that the started, finished and error events it raises find their
                // handlers already subscribed; the finished handler then fills the grid.
                ViewModel.cmdGetAddressFlagList.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Builds a fresh date-and-time popup each time, preset to now, and on OK stores the picked
        /// value and pushes it to the view model.
        /// </summary>
        private void ShowDateTimeDialog()
        {
            try
            {
                // Dismisses any earlier picker so that repeated taps do not stack several popups.
                if (datetimedialog != null)
                {
                    datetimedialog.Dismiss();
                }
                datetimedialog = new Dialog(this);
                datetimedialog.Window.RequestFeature(WindowFeatures.NoTitle);
                datetimedialog.Window.SetSoftInputMode(Android.Views.SoftInput.StateHidden);
                datetimedialog.Window.SetGravity(GravityFlags.Center);
                datetimedialog.SetCanceledOnTouchOutside(false);
                datetimedialog.SetContentView(Resource.Layout.RemoteInspection_PopUp_DatePicker);
                // Fixed widths for particular device sizes: 550 for size 7 in portrait, 575 for
                // size 6, and wrap content for everything else.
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

                // Android's DatePicker counts months from zero, so the .NET month is lowered by
                // one; for example, month 3 is passed as 2.
                datePicker1.UpdateDate(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                // The 24-hour view keeps CurrentHour in the range 0 to 23, so it can be passed
                // straight to the DateTime constructor.
                timePicker1.SetIs24HourView(new Java.Lang.Boolean(true));
                timePicker1.CurrentHour = new Java.Lang.Integer(DateTime.Now.Hour);
                timePicker1.CurrentMinute = new Java.Lang.Integer(DateTime.Now.Minute);
                btn_Dateok = (Button)datetimedialog.FindViewById(Resource.Id.btn_Dateok);
                btn_Datecancel = (Button)datetimedialog.FindViewById(Resource.Id.btn_Datecancel);
                // The handlers are attached to the buttons of this newly built dialog, so each
                // picker instance gets exactly one OK and one Cancel handler.
                btn_Dateok.Click += delegate
                {
                    try
                    {
                        // Month + 1 converts the picker's zero-based month back; for example, 0
                        // becomes 1. Seconds are always zero.
                        date = new DateTime(datePicker1.Year, datePicker1.Month + 1, datePicker1.DayOfMonth, (int)timePicker1.CurrentHour, (int)timePicker1.CurrentMinute, 0);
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
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Unchecks critical and drops the edit selection, so a later delete reports that no record
        /// is selected, then runs the view model's clear command.
        /// </summary>
        private void btn_clear_Click(object sender, EventArgs e)
        {
            try
            {
                chk_critical.Checked = false;
                ViewModel.EditGcAddrFlag = null;
                ViewModel.cmdClearClicked.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Deletion needs a flag chosen through OnListItemClick. When one is chosen, a confirmation
        /// popup runs the delete command on OK; otherwise the user is asked to select a record.
        /// </summary>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            try
            {
                if (ViewModel.EditGcAddrFlag != null)
                {
                    Errordialog = new Dialog(this);
                    Errordialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    Errordialog.SetContentView(Resource.Layout.AlertDialog);
                    Errordialog.SetCanceledOnTouchOutside(false);
                    ((TextView)Errordialog.FindViewById(Resource.Id.text)).Text = string.Format("Are you sure you want to delete Record?");
                    LinearLayout llokcancel = (LinearLayout)Errordialog.FindViewById(Resource.Id.ll_ok_cancel);
                    LinearLayout llokcancel1 = (LinearLayout)Errordialog.FindViewById(Resource.Id.ll_ok);
                    // The shared alert layout has a two-button row and a single-button row;
                    // showing the first and hiding the second turns it into a yes or no
                    // confirmation.
                    llokcancel.Visibility = ViewStates.Visible;
                    llokcancel1.Visibility = ViewStates.Gone;
                    Button botok = (Button)Errordialog.FindViewById(Resource.Id.btn_ok);
                    Button bcancel = (Button)Errordialog.FindViewById(Resource.Id.btn_cancel);
                    botok.Click += delegate
                    {
                        try
                        {
                            // The delete command runs before the popup closes; if it throws, the
                            // popup stays open and the error is reported.
                            ViewModel.cmdDoDeleteClicked.Execute();
                            if (Errordialog != null)
                            {
                                Errordialog.Dismiss();
                            }
                        }
                        catch (Exception ex)
                        {
                            ViewModel.NotifyErrorToUI(ex.Message);
                        }
                    };

                    bcancel.Click += delegate
                    {
                        try
                        {
                            Errordialog.Cancel();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.NotifyErrorToUI(ex.Message);
                        }
                    };
                    Errordialog.Show();
                }
                else
                {
                    ViewModel.NotifyErrorToUI("Please  select Record");
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Opens the display-condition lookup popup, fills its grid from the view model's coded
        /// list and routes taps to OnItemClick.
        /// </summary>
        public void CodedList()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Android.App.Dialog(this);
                dialog.SetContentView(Resource.Layout.GridViewPopup);
                dialog.OnCreatePanelView(Resource.Id.menu);
                TextView txtTitle = new TextView(this);
                txtTitle.Text = " Add Address Flag ";
                txtTitle.SetPadding(10, 5, 0, 5);
                txtTitle.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.settings_bg);
                dialog.Window.SetTitle(txtTitle.Text);
                dialog.Window.SetTitleColor(Color.ParseColor("#FFFFFF"));
                objCodedList = new CodedList();

                if (AppGlobal.DeviceSize == 7)
                {
                    dialog.Window.SetLayout(500, ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                }


                // Fetches the lookup entries for this list code and the logged-on user's
                // jurisdiction. On a null or empty result the popup still opens, but its grid has
                // no adapter.
                objCodedList = ViewModel.CodedList("1936", AppGlobal.objCurLogOn.iJurisID);

                if (objCodedList != null && objCodedList.Count > 0)
                {
                    GridView gv = (GridView)dialog.FindViewById(Resource.Id.gv_gridview);
                    gv.Adapter = new SelectlookupAdapter(this, objCodedList, 1);
                    // Removing the handler before adding it keeps exactly one subscription on the
                    // grid.
                    gv.ItemClick -= OnItemClick;
                    gv.ItemClick += OnItemClick;
                }
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// The tapped position indexes objCodedList, and that entry's code value and description
        /// become the view model's display condition.
        /// </summary>
        protected void OnItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            try
            {
                ZENDATRO.Phoenix.Object.Inspection.Coded objCoded = objCodedList[e.Position];
                ViewModel.DisplayCondition = objCoded.CodeValue;
                ViewModel.DisplayConditionDesc = objCoded.Description;
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Replaces any existing progress popup with an indeterminate one whose message is taken
        /// from the view model's ErrorMsg.
        /// </summary>
        void ViewModel_evtAddAddressFlagStarted()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "Address Flag ", ViewModel.ErrorMsg, true);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Only records the request; OnPause does the finishing.
        /// </summary>
        void performback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }
        void btn_menu_Click(object obj, EventArgs args)
        {
            try
            {
                MenuList();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Opens the registration menu popup at the top right, sized by device, listing the global
        /// registration titles.
        /// </summary>
        public void MenuList()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Android.App.Dialog(this);
                dialog.SetContentView(Resource.Layout.GridViewPopup);
                dialog.OnCreatePanelView(Resource.Id.btn_menu);
                TextView txtTitle = new TextView(this);
                txtTitle.Text = " Registration Menu";
                txtTitle.SetPadding(10, 5, 0, 5);
                txtTitle.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.RemoteInspection_AlertBox);
                dialog.Window.SetTitle(txtTitle.Text);
                dialog.Window.SetTitleColor(Color.ParseColor("#FFFFFF"));
                dialog.Window.Attributes.Gravity = GravityFlags.Right | GravityFlags.Top;

                // Widths by size: above 10 or exactly 9 gives 500, 7 gives 250, 6 gives 275, 8
                // gives 350, and any other value (for example 10) gives 500.
                if (AppGlobal.DeviceSize > 10 || AppGlobal.DeviceSize == 9)
                {
                    dialog.Window.SetLayout(500, ViewGroup.LayoutParams.WrapContent);

                }
                else if (AppGlobal.DeviceSize == 7)
                {

                    dialog.Window.SetLayout(250, ViewGroup.LayoutParams.WrapContent);

                }
                else if (AppGlobal.DeviceSize == 6)
                {
                    dialog.Window.SetLayout(275, ViewGroup.LayoutParams.WrapContent);

                }
                else if (AppGlobal.DeviceSize == 8)
                {
                    dialog.Window.SetLayout(350, ViewGroup.LayoutParams.WrapContent);

                }
                else
                {
                    dialog.Window.SetLayout(500, ViewGroup.LayoutParams.WrapContent);
                }
                GridView gv = (GridView)dialog.FindViewById(Resource.Id.gv_gridview);
                gv.Adapter = new MenuLookupAdapter(this, AppGlobal._regTitles, 1);
                // Removing the handler before adding it keeps exactly one subscription on the
                // grid.
                gv.ItemClick -= OnMenuItemClick;
                gv.ItemClick += OnMenuItemClick;

                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Navigates to the chosen registration section through a new registration details view
        /// model, then closes the menu.
        /// </summary>
        protected void OnMenuItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            try
            {
                objRegistrationDtlsViewModel = new RegistrationDtlsViewModel();

                // Choosing this screen's own "Address Flag" entry only closes the menu.
                if (AppGlobal._regTitles[e.Position] != "Address Flag")
                {


                    // StreetID equal to long.MinValue is treated as having no street, which
                    // selects the navigation path that works without a street id.
                    if (AppGlobal.SelectedRegistrationData != null && AppGlobal.SelectedRegistrationData.StreetID != long.MinValue)
                    {
                        objRegistrationDtlsViewModel.IsStreetID = true;
                        objRegistrationDtlsViewModel.DoNavigate(e.Position);
                    }
                    else
                    {
                        objRegistrationDtlsViewModel.DoNavigateWithoutStreetID(e.Position);
                    }
                }
                dialog.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Raised by the global registration status object. It reloads the selected registration by
        /// id and jurisdiction, then redraws the header from the new data.
        /// </summary>
        void objBelriniaRegistrationStatus_evtRegistrationStatusDelegate()
        {
            try
            {
                // The jurisdiction is read from the old data before SelectedRegistrationData is
                // replaced.
                AppGlobal.SelectedRegistrationData = new BL.InsMasterBL().GetRegData(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                BindRegistrationDataBasedOnRegID();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Rewrites the header from SelectedRegistrationData with an underlined id and a colour
        /// chosen by lblStateRegNo, and fills the last and next inspection dates.
        /// </summary>
        private void BindRegistrationDataBasedOnRegID()
        {
            try
            {
                if (string.IsNullOrEmpty(StateRegNo))
                {

                    // Html.FromHtml turns the u tags into underline styling instead of showing
                    // them as text.
                    txt_rdstatereg.SetText(Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                else
                {
                    txt_rdstatereg.SetText(Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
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
                txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);
                // The date fields are looked up and filled in their own try block, so an error
                // here is reported without undoing the header text already set.
                try
                {
                    txt_RLastdttm = FindViewById<TextView>(Resource.Id.txt_RLastdttm);
                    txt_RNextdttm = FindViewById<TextView>(Resource.Id.txt_RNextdttm);
                    // Dates are shown as two-digit month, day and year separated by dashes; a null
                    // last inspection leaves the field blank.
                    if (!AppGlobal.SelectedRegistrationData.LastInsDttmIsNull)
                    {
                        txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy");
                    }
                    else
                    {
                        txt_RLastdttm.Text = "";
                    }
                    // The next due date takes priority; the next inspection date is shown only
                    // when the due date is null, and the field is blank when both are null.
                    if (!AppGlobal.SelectedRegistrationData.NextDueDttmIsNull)
                    {
                        txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextDueDttm.ToString("MM-dd-yy");
                    }
                    else if (!AppGlobal.SelectedRegistrationData.NextInsDttmIsNull)
                    {
                        txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextInsDttm.ToString("MM-dd-yy");
                    }
                    else
                    {
                        txt_RNextdttm.Text = "";
                    }
                }
                catch (Exception ex)
                {
                    ViewModel.NotifyErrorToUI(ex.Message);
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Runs after a view-model operation completes: it closes the progress popup, resets the
        /// critical state and rebinds the grid to the view model's current list.
        /// </summary>
        void ViewModel_evtAddAddressFlagFinished()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                // Both the checkbox and the view model's flag go back to not critical after every
                // completed operation.
                chk_critical.Checked = false;
                ViewModel.IsCritical = 0;
                objGcAddrFlagList = null;
                objGcAddrFlagList = ViewModel.objGcAddrFlagList;
                AddressFlagGrid();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Builds a new adapter for each refresh and clears the old one first; a null or empty list
        /// leaves the grid without an adapter.
        /// </summary>
        public void AddressFlagGrid()
        {
            try
            {
                if (objGcAddrFlagList != null && objGcAddrFlagList.Count > 0)
                {
                    objAddressFlag = new AddressFlagAdapter(this, objGcAddrFlagList);
                    gv_address.Adapter = null;
                    gv_address.Adapter = objAddressFlag;

                    gv_address.ItemClick -= OnListItemClick;
                    // Removing the handler before adding it keeps exactly one item handler on the
                    // grid across refreshes.
                    gv_address.ItemClick += OnListItemClick;
                }
                else
                {

                    gv_address.Adapter = null;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Selects the tapped flag for editing. The view model loads it by index, and the checkbox
        /// is then synced from the IsCritical value it set.
        /// </summary>
        protected void OnListItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            try
            {
                ViewModel.CurrentAddrFlagIndex = e.Position;
                AppGlobal.IsEditSystem = true;
                ViewModel.DoEditAddrFalg();
                // This must run after DoEditAddrFalg, because that call sets IsCritical for the
                // selected flag.
                chk_critical.Checked = ViewModel.IsCritical == 1 ? true : false;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        private void txt_cameo_Click(object sender, EventArgs e)
        {
            try
            {
                Android.Net.Uri uri = Android.Net.Uri.Parse("https://cameochemicals.noaa.gov");
                Android.Content.Intent objIntent = new Android.Content.Intent(Android.Content.Intent.ActionView, uri);
                this.StartActivity(objIntent);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// For DATE_DIALOG_ID, returns a date picker seeded from the date field with a zero-based
        /// month; any other id returns null.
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
        /// Stores the picked date and pushes it to the view model in the same format as the custom
        /// picker.
        /// </summary>
        private void HandleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            try
            {
                date = e.Date;
                UpdateDateDisplay();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Writes date to ActiveAsofDate as two-digit month, day and year separated by dashes;
        /// DateTime.MinValue is treated as unset, and nothing is written for it.
        /// </summary>
        private void UpdateDateDisplay()
        {
            try
            {
                if (date != DateTime.MinValue)
                {
                    ViewModel.ActiveAsofDate = date.ToString("MM-dd-yy");
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Shows the view model's ErrorMsg in a single-OK alert. It first closes the progress popup
        /// and any popup held in the shared dialog slot.
        /// </summary>
        private void ViewModel_evtPageNavagationAlert()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Android.App.Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.AlertDialog);
                dialog.SetCanceledOnTouchOutside(false);
                ((TextView)dialog.FindViewById(Resource.Id.text)).Text = ViewModel.ErrorMsg;
                LinearLayout llokcancel = (LinearLayout)dialog.FindViewById(Resource.Id.ll_ok_cancel);
                LinearLayout llokcancel1 = (LinearLayout)dialog.FindViewById(Resource.Id.ll_ok);
                // Hiding the two-button row and showing the single OK row turns the shared layout
                // into a plain notice.
                llokcancel.Visibility = ViewStates.Gone;
                llokcancel1.Visibility = ViewStates.Visible;
                Button botok = (Button)dialog.FindViewById(Resource.Id.btn_ok);

                botok.Click += delegate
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
        /// <summary>
        /// Handles the hardware back key. It closes any open popups, then runs the registration
        /// details back command; returning true stops the default back handling.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                RegistrationDtlsViewModel objRegistrationDtlsViewModel = new RegistrationDtlsViewModel();
                objRegistrationDtlsViewModel.cmdBack.Execute();
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }
    }
}
