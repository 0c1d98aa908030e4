/*
 * Shows the header details of the selected registration, lists its contacts and their phone
 * numbers, and lets the user add, edit, deactivate, type and delete phone entries. OnCreate looks
 * up the views, fills the header from AppGlobal.SelectedRegistrationData and wires the button
 * handlers. OnResume subscribes to view-model, adapter and registration-status events and requests
 * the contact list; OnPause closes the dialogs and removes those same handlers. When the view
 * model raises its loaded event, its list is copied into objGcContactsList and Binding rebuilds
 * both grids from it. The adapters' row events send back grid positions that index into that copy,
 * so the edit and delete handlers rely on it matching what the grids currently show.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using RemoteInspection.VM;
using Android.Net;
using Android.Graphics;
using Android.Content.PM;
using RemoteInspection.BL;
using static Belrinia.Global.Device.State;
using ZENDATRO.Phoenix.Object.Inspection;
    

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// Registers the screen as an activity. The soft-input flags pan the window instead of resizing
    /// it when the keyboard opens, and ask for the keyboard to be shown when the screen gains
    /// focus.
    /// </summary>
    [Activity(Label = "Contact", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateVisible)]
    public class Contact : BaseView<ContactsViewModel>
    {
        /// <summary>
        /// These header text views are looked up in OnCreate. BindRegistrationDataBasedOnRegID
        /// fills them again whenever the registration is reloaded.
        /// </summary>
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
        /// Label text read from the repository list in OnCreate. When it is empty, the header falls
        /// back to a "System ID#" prefix before the registration number.
        /// </summary>
        string StateRegNo = string.Empty;
        /// <summary>
        /// Usage flag for the same repository entry. Both header binders colour the number red for
        /// 'M', black for 'Y', silver for 'N' and dark blue for any other value.
        /// </summary>
        char lblStateRegNo;
        RegistrationDtlsViewModel objRegistrationDtlsViewModel;
        /// <summary>
        /// Copy of the view model's list, taken on each loaded event. Positions from the contact
        /// and phone adapters index into it and into its objPhoneNumberList.
        /// </summary>
        public GcContactsList objGcContactsList;
        CheckBox chk_CPInactive;
        CheckBox chk_IncludeContact;
        Button btn_CPClear;
        Button btn_CPType;
        Button btn_CPAdd;
        Button btn_download;
        /// <summary>
        /// Phone-type codes behind the most recently opened type picker. OnViolationListItemClick
        /// indexes it by the clicked position, so it has to stay the list that grid was built from.
        /// </summary>
        CodedList objCodedList;
        CodedBL objCodedBL = new CodedBL();
        CodedVM objCodedVM = new CodedVM();
        /// <summary>
        /// Shared slot for whichever popup is open: the menu, the type picker or the error box.
        /// Each new popup overwrites it, and OnPause dismisses whatever it holds.
        /// </summary>
        Dialog dialog = null;
        /// <summary>
        /// Progress indicator used while contacts load. It is created in OnResume, replaced on each
        /// load start and closed by the end, loaded and error handlers.
        /// </summary>
        private ProgressDialog objProgressDialog = null;
        /// <summary>
        /// Set by a back press or the back button. OnPause finishes the activity only when this is
        /// true; a pause for any other reason leaves the activity alive.
        /// </summary>
        bool IsBackCalled = false;
        bool IsContactDownload = false;
        ContactAdapter objContactAdapter;
        ContactPhoneAdapter objContactPhoneAdapter;
        GridView tl_contact;
        GridView tl_contactphone;
        short Index = 1;
        /// <summary>
        /// Set when a phone row is opened for edit: false when the row's IsDeviceDB is 1, true
        /// otherwise. The edit-loaded handler copies it into the inactive checkbox's Enabled state.
        /// </summary>
        bool IsActiveStatus = false;
        public TextView[] txt_CFname;
        public TextView[] txt_CAdd;
        public TextView[] txt_CPhone;
        public TextView[] txt_CAPhone;
        public TextView[] txt_CEnDate;
        public TextView[] txt_CIPrimary;
        public TextView[] txt_CRelation;
        public Button[] btn_EditContact;
        TableLayout List_si;
        TableRow List_Row;
        TableRow linerow;

        public TextView[] txt_corderno;
        public TextView[] txt_cphtype;
        public TextView[] txt_cphno;
        public TextView[] txt_cexphno;
        public TextView[] txt_cnotes;
        public Button[] btn_edit;
        public Button[] btn_delete;
        TableLayout list_phone;
        /// <summary>
        /// Inflates the layout when the base view reports that the view model is set. The
        /// FindViewById lookups in OnCreate only find views if this layout is already in place.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.Contact);
            }
            catch (Exception ex)
            {
                // Failures are passed to the view model's error notification rather than thrown,
                // the same pattern every handler in this class uses.
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Subscribes every handler that OnPause removes. The two lists must stay in step: a
        /// missing removal would make a handler fire twice after the next resume, or keep firing
        /// while the screen is paused.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // Fresh dialog objects are made on each resume because OnPause dismisses both and
                // sets the fields to null.
                dialog = new Dialog(this);
                objProgressDialog = new ProgressDialog(this);
                ViewModel.InitializeWSEvents();
                ViewModel.evtErrorReceived += new BelriniaNotification(ViewModel_evtErrorReceived);
                ViewModel.evtContactsLoaded += new BelriniaNotification(ViewModel_evtContactsLoaded);
                ViewModel.evtContactsLoadedStart += new BelriniaNotification(ViewModel_evtContactsLoadedStart);
                ViewModel.evtContactsLoadedEnd += new BelriniaNotification(ViewModel_evtContactsLoadedEnd);
                ViewModel.evtEditContactLoaded += new BelriniaNotification(ViewModel_evtEditContactLoaded);
                performback_btn.Click += new EventHandler(performback_btn_Click);
                btn_menu.Click += new EventHandler(btn_menu_Click);
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate += new BelriniaProcessStatusDelegate(objBelriniaRegistrationStatus_evtRegistrationStatusDelegate);

                // These two events are reached through the adapter types, not through instances.
                // While subscribed, they hold a reference to this activity until OnPause detaches
                // them.
                ContactAdapter.evtEditContact += new ViewInspectionAdapterCall(ContactAdapter_evtEditContact);
                ContactPhoneAdapter.evtEditContactPhone += new ViewContactAdapterCall(ContactPhoneAdapter_evtEditContactPhone);
                // Refreshes the shared reachability flag each time the screen comes to the front.
                AppGlobal.IsNetworkReachable = DetectNetwork();

                try
                {
                    // Always requests the default contact list on resume, whatever the
                    // include-contact checkbox shows. The result comes back through the loaded
                    // event.
                    ViewModel.cmdGetContactsList.Execute();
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
        /// Runs once the view model has loaded a phone row for edit. It enables the inactive
        /// checkbox only when the chosen row was not marked IsDeviceDB = 1.
        /// </summary>
        private void ViewModel_evtEditContactLoaded()
        {
            try
            {
                chk_CPInactive.Enabled = IsActiveStatus;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }       
        /// <summary>
        /// Tears down what OnResume set up. Because the dialog fields are set to null here, any
        /// later handler that uses them has to test for null first.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss(); dialog = null;
                }
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                    objProgressDialog = null;
                }
                // Removing with a new delegate instance works because C# delegate equality
                // compares the target object and the method, not the wrapper instance.
                ViewModel.evtErrorReceived -= new RemoteInspection.VM.BelriniaNotification(ViewModel_evtErrorReceived);
                ViewModel.evtContactsLoaded -= new BelriniaNotification(ViewModel_evtContactsLoaded);
                ViewModel.evtContactsLoadedStart -= new BelriniaNotification(ViewModel_evtContactsLoadedStart);
                ViewModel.evtContactsLoadedEnd -= new BelriniaNotification(ViewModel_evtContactsLoadedEnd);
                ViewModel.evtEditContactLoaded -= new BelriniaNotification(ViewModel_evtEditContactLoaded);
                performback_btn.Click -= new EventHandler(performback_btn_Click);
                btn_menu.Click -= new EventHandler(btn_menu_Click);
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate -= new BelriniaProcessStatusDelegate(objBelriniaRegistrationStatus_evtRegistrationStatusDelegate);
                ContactAdapter.evtEditContact -= new ViewInspectionAdapterCall(ContactAdapter_evtEditContact);
                ContactPhoneAdapter.evtEditContactPhone -= new ViewContactAdapterCall(ContactPhoneAdapter_evtEditContactPhone);
                // The view model's web-service events are detached after the UI handlers,
                // mirroring the start of OnResume.
                ViewModel.RemoveWSEvents();
                // Finishes only when the pause follows a back press, so that leaving this way
                // closes the screen instead of keeping it in the task.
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
        protected override void OnStart()
        {
            base.OnStart();

        }

        protected override void OnRestart()
        {
            base.OnRestart();

        }
        /// <summary>
        /// Returns true when the active network reports connected or when the Wi-Fi network's state
        /// is Connected. Any exception during the check, including a missing Wi-Fi network info,
        /// returns false.
        /// </summary>
        public bool DetectNetwork()
        {
            try
            {
                ZENDATROLog.Debug("Contact", "Checking Netwok work availablity");
                ConnectivityManager connectivityManager = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
                // Wi-Fi is checked on its own, so a connected Wi-Fi counts even when
                // ActiveNetworkInfo is null.
                NetworkInfo.State wifiState = connectivityManager.GetNetworkInfo(ConnectivityType.Wifi).GetState();
                NetworkInfo activeNetInfo = connectivityManager.ActiveNetworkInfo;
                if ((activeNetInfo != null && activeNetInfo.IsConnected) || wifiState == NetworkInfo.State.Connected)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Debug("Login", ex.Message);

                return false;
            }
        }
        /// <summary>
        /// Replaces any progress dialog that is showing with a new indeterminate one. Its message
        /// is whatever the view model's ErrorMessage holds at that moment.
        /// </summary>
        private void ViewModel_evtContactsLoadedStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "  Contact  ", ViewModel.ErrorMessage, true);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Dismisses without clearing the reference, so the Dismiss calls in Binding and the error
        /// handler act on the same dialog again.
        /// </summary>
        private void ViewModel_evtContactsLoadedEnd()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Only sets the flag and navigates nowhere. The activity is finished at the next OnPause,
        /// whatever triggers it.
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
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Builds the registration menu as a dialog anchored top-right. It lists
        /// AppGlobal._regTitles, and OnMenuItemClick handles the choice.
        /// </summary>
        public void MenuList()
        {
            try
            {
                // Closes any earlier popup before the shared slot is overwritten, so at most one
                // menu is showing.
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.gridviewdropdown);
                dialog.OnCreatePanelView(Resource.Id.btn_menu);
                TextView tv = new TextView(this);
                tv.Text = " Registration Menu";
                tv.SetPadding(10, 5, 0, 5);
                tv.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Color.yellow);
                dialog.Window.SetTitle(tv.Text);
                dialog.Window.SetTitleColor(Color.ParseColor("#FFFFFF"));
                dialog.Window.Attributes.Gravity = GravityFlags.Top | GravityFlags.Right;

                // Width by DeviceSize, with the height always wrapping content: 9 or anything
                // above 10 gives 500, 7 gives 250, 6 gives 275, 8 gives 350, and any other value
                // such as 10 or 5 falls through to 500.
                if (AppGlobal.DeviceSize > 10 || AppGlobal.DeviceSize == 9)
                {
                    dialog.Window.SetLayout(500, ViewGroup.LayoutParams.WrapContent);
                }
                else if ((AppGlobal.DeviceSize < 9) && (AppGlobal.DeviceSize == 7))
                {
                    dialog.Window.SetLayout(250, ViewGroup.LayoutParams.WrapContent);
                }
                else if ((AppGlobal.DeviceSize < 9) && (AppGlobal.DeviceSize == 6))
                {
                    dialog.Window.SetLayout(275, ViewGroup.LayoutParams.WrapContent);
                }
                else if ((AppGlobal.DeviceSize == 8))
                {
                    dialog.Window.SetLayout(350, ViewGroup.LayoutParams.WrapContent);
                }
                else
                {
                    dialog.Window.SetLayout(500, ViewGroup.LayoutParams.WrapContent);
                }
                GridView gridv_MenuList = (GridView)dialog.FindViewById(Resource.Id.gridView);
                gridv_MenuList.Adapter = new MenuLookupAdapter(this, AppGlobal._regTitles, 1);
                // Removing before adding keeps exactly one subscription to the click handler on
                // this grid.
                gridv_MenuList.ItemClick -= new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(OnMenuItemClick);
                gridv_MenuList.ItemClick += new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(OnMenuItemClick);
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Navigates to the chosen registration section unless the title is "Contacts", which is
        /// this screen. In both cases the menu is dismissed.
        /// </summary>
        protected void OnMenuItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            try
            {
                objRegistrationDtlsViewModel = new RegistrationDtlsViewModel();
                if (AppGlobal._regTitles[e.Position] != "Contacts")
                {
                    // A StreetID equal to long.MinValue is treated like missing registration data
                    // and takes the navigation without a street ID.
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
        /// Fires from the registration-status delegate while the screen is resumed. It reloads the
        /// selected registration from the business layer, keeping its JurisID, and then redraws the
        /// header.
        /// </summary>
        private void objBelriniaRegistrationStatus_evtRegistrationStatusDelegate()
        {
            try
            {
                AppGlobal.SelectedRegistrationData = new InsMasterBL().GetRegData(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                BindRegistrationDataBasedOnRegID();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Redraws the header from AppGlobal.SelectedRegistrationData. It repeats the binding
        /// OnCreate does, so a change to one header layout needs the same change in the other.
        /// </summary>
        private void BindRegistrationDataBasedOnRegID()
        {
            try
            {
                // For example, with StateRegNo "Reg No" and RegNo 123 the underlined text reads
                // "Reg No 123"; with an empty label it reads "System ID#  123", with two spaces.
                if (string.IsNullOrEmpty(StateRegNo))
                {
                    txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                else
                {
                    txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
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
                // This field shows the total balance, in red, and is blank when the balance is
                // null.
                txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);
                #region "START: Bind Build status"
                // Each header section has its own try, so a failure in the building status still
                // lets the dates bind.
                try
                {
                    txt_RBuildStatus.Text = AppGlobal.SelectedRegistrationData.BuildingStatusIsNull ? "No building information is available" : AppGlobal.SelectedRegistrationData.BuildingStatus;
                }
                catch (Exception ex)
                {
                    ViewModel.NotifyErrorToUI(ex.Message);
                }
                #endregion

                #region "START: Bind Last Insp and Next Insp date"
                try
                {
                    // The date views are looked up again here, so the method works even if
                    // OnCreate's lookup of them failed.
                    txt_RLastdttm = FindViewById<TextView>(Resource.Id.txt_RLastdttm);
                    txt_RNextdttm = FindViewById<TextView>(Resource.Id.txt_RNextdttm);
                    if (AppGlobal.SelectedRegistrationData.LastInsDttmIsNull == false)
                    {
                        txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy");
                    }
                    else { txt_RLastdttm.Text = ""; }
                    // The next date prefers NextDueDttm, then NextInsDttm, and is otherwise blank.
                    // Both dates print as two-digit month, day and year separated by hyphens.
                    if (AppGlobal.SelectedRegistrationData.NextDueDttmIsNull == false)
                    {
                        txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextDueDttm.ToString("MM-dd-yy");
                    }
                    else if (AppGlobal.SelectedRegistrationData.NextInsDttmIsNull == false)
                    {
                        txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextInsDttm.ToString("MM-dd-yy");
                    }
                    else { txt_RNextdttm.Text = ""; }
                }
                catch (Exception ex)
                {
                    ViewModel.NotifyErrorToUI(ex.Message);

                }
                #endregion
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);

            }
        }
        /// <summary>
        /// Turns a contact-row position into its GCContactID, sets the contact-edit flag and asks
        /// the view model to load that contact. IsEditViolation is cleared first. Nothing happens
        /// when the list is null or empty.
        /// </summary>
        private void ContactAdapter_evtEditContact(int Position)
        {
            try
            {
                AppGlobal.IsEditViolation = 0;
                if (objGcContactsList != null && objGcContactsList.Count > 0)
                {
                    AppGlobal.CurrentGcContactID = objGcContactsList[Position].GCContactID;
                    AppGlobal.IsEditContact = 1;
                    ViewModel.cmdEditContact.Execute();
                }
            }
            catch (Exception ex)
            {

                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Handles a phone-row event. A non-empty Type opens the row for edit; a null or empty Type
        /// asks for delete confirmation instead.
        /// </summary>
        private void ContactPhoneAdapter_evtEditContactPhone(int Position, string Type)
        {
            try
            {
                if (!string.IsNullOrEmpty(Type))
                {
                    AppGlobal.IsEditViolation = 0;
                    // The edit path needs a non-empty phone list. The position also becomes the
                    // view model's CurrentPhoneNbrIndex.
                    if (objGcContactsList.objPhoneNumberList != null && objGcContactsList.objPhoneNumberList.Count > 0)
                    {
                        AppGlobal.CurrentPhoneID = objGcContactsList.objPhoneNumberList[Position].PhoneID;
                        AppGlobal.IsEditPhoneNbr = 1;
                        ViewModel.CurrentPhoneNbrIndex = Position;

                        // IsActive 0 means inactive, so the checkbox is checked; IsActive 1 leaves
                        // it cleared.
                        if (objGcContactsList.objPhoneNumberList[Position].IsActive == 0)
                        {
                            chk_CPInactive.Checked = true;
                        }
                        else
                        {
                            chk_CPInactive.Checked = false;
                        }

                        // For example, a row with IsDeviceDB 1 gives false here. The edit-loaded
                        // handler then disables the checkbox that the next line enables.
                        IsActiveStatus = objGcContactsList.objPhoneNumberList[Position].IsDeviceDB == 1 ? false : true;
                        chk_CPInactive.Enabled = true;
                        // Switches the add button to its update image. Clear and each new load
                        // switch it back to the add image.
                        btn_CPAdd.SetBackgroundResource(Resource.Drawable.btn_update);
                        ViewModel.cmdEditPhoneNbr.Execute();
                    }
                }
                else
                {
                    AlertDialog(Position);
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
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
        /// Runs only with a selected registration. It sets the orientation, finds the views, binds
        /// the header and wires the handlers. Without a registration it starts the login flow and
        /// binds nothing.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                if (AppGlobal.SelectedRegistrationData != null)
                {

                    // Orientation 1 forces landscape and 0 forces portrait. Any other value leaves
                    // the system default.
                    if (RemoteInspection.VM.AppGlobal.Orientation == 1)
                    {
                        this.RequestedOrientation = ScreenOrientation.Landscape;
                    }
                    else if (RemoteInspection.VM.AppGlobal.Orientation == 0)
                    {
                        this.RequestedOrientation = ScreenOrientation.Portrait;
                    }


                    chk_CPInactive = (CheckBox)FindViewById(Resource.Id.chk_CPInactive);
                    // Stays disabled until a phone row is opened for edit.
                    chk_CPInactive.Enabled = false;
                    chk_IncludeContact = (CheckBox)FindViewById(Resource.Id.chk_IncludeContact);
                    btn_CPClear = (Button)FindViewById(Resource.Id.btn_CPClear);
                    btn_CPType = (Button)FindViewById(Resource.Id.btn_CPType);
                    btn_CPAdd = (Button)FindViewById(Resource.Id.btn_CPAdd);
                    btn_download = (Button)FindViewById(Resource.Id.btn_download);
                    tl_contact = (GridView)FindViewById(Resource.Id.tl_contact);
                    tl_contactphone = (GridView)FindViewById(Resource.Id.tl_contactphone);


                    btn_menu = FindViewById<Button>(Resource.Id.btn_menu);
                    txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
                    txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_rdlocation);
                    txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_rdstatereg);

                    txt_rdbusinessname.SetTextColor(Android.Graphics.Color.DarkBlue);
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);
                    txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_rdcontact);
                    performback_btn = FindViewById<Button>(Resource.Id.performback_btn);
                    // Provisional header text; it is overwritten just below once the repository
                    // label and flag are known.
                    txt_rdstatereg.Text = "System ID# " + AppGlobal.SelectedRegistrationData.RegNo.ToString();
                    txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                    txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                    txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                    txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);
                    // The label and its usage flag are read from the shared repository list under
                    // the same key.
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                    lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);
                    if (string.IsNullOrEmpty(StateRegNo))
                    {
                        txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
                    else
                    {
                        txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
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
                    try
                    {
                        btn_StartIns = FindViewById<Button>(Resource.Id.btn_StartIns);
                        // Exceptions from the start-inspection command are caught with no message
                        // shown.
                        btn_StartIns.Click += delegate
                        {
                            try
                            {
                                ViewModel.cmdStartInsClicked.Execute();
                            }
                            catch { }
                        };
                    }
                    catch { }
                    #region "START: Bind Build status"
                    try
                    {
                        txt_RBuildStatus = FindViewById<TextView>(Resource.Id.txt_RBuildStatus);
                        // A null building status shows a fixed notice instead of an empty field.
                        txt_RBuildStatus.Text = AppGlobal.SelectedRegistrationData.BuildingStatusIsNull ? "No building information is available" : AppGlobal.SelectedRegistrationData.BuildingStatus;
                    }
                    catch { }

                    #endregion

                    #region "START: Bind Last Insp and Next Insp date"
                    try
                    {
                        txt_RLastdttm = FindViewById<TextView>(Resource.Id.txt_RLastdttm);
                        txt_RNextdttm = FindViewById<TextView>(Resource.Id.txt_RNextdttm);
                        if (AppGlobal.SelectedRegistrationData.LastInsDttmIsNull == false)
                        {
                            txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy");
                        }
                        else { txt_RLastdttm.Text = ""; }
                        if (AppGlobal.SelectedRegistrationData.NextDueDttmIsNull == false)
                        {
                            txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextDueDttm.ToString("MM-dd-yy");
                        }
                        else if (AppGlobal.SelectedRegistrationData.NextInsDttmIsNull == false)
                        {
                            txt_RNextdttm.Text = AppGlobal.SelectedRegistrationData.NextInsDttm.ToString("MM-dd-yy");
                        }
                        else { txt_RNextdttm.Text = ""; }
                    }
                    catch { }
                    #endregion
                    AppGlobal.DefaultTab = 4;


                    // Checked means inactive: the view model's IsActive becomes 0 when the box is
                    // checked and 1 when it is cleared.
                    chk_CPInactive.Click += delegate
                    {
                        if (chk_CPInactive.Checked)
                        {
                            ViewModel.IsActive = 0;
                        }
                        else
                        {
                            ViewModel.IsActive = 1;
                        }
                    };

                    // The checkbox starts unchecked, so the view model starts with IsActive 1.
                    if (chk_CPInactive.Checked == false)
                    {
                        ViewModel.IsActive = 1;
                    }
                    try
                    {
                        btn_download.Click += delegate
                        {
                            try
                            {
                                // The command shows its own progress dialog; it is closed by
                                // Binding, the end event or an error.
                                IsContactDownload = true;
                                ViewModel.cmdDownLoadContacts.Execute();
                            }
                            catch (Exception ex)
                            {

                                ViewModel.NotifyErrorToUI(ex.Message);
                            }
                        };

                        // Returns the phone form to add mode: checkbox cleared and disabled, add
                        // image restored, and the view-model fields reset.
                        btn_CPClear.Click += delegate
                        {

                            try
                            {
                                chk_CPInactive.Checked = false;
                                chk_CPInactive.Enabled = false;
                                btn_CPAdd.SetBackgroundResource(Resource.Drawable.btn_add);
                                ViewModel.Reset();
                            }
                            catch (Exception ex)
                            {

                                ViewModel.NotifyErrorToUI(ex.Message);
                            }
                        };
                        // Setting Checked in code does not raise the Click handler above, so
                        // ViewModel.IsActive keeps the value it last had when the add command
                        // runs.
                        btn_CPAdd.Click += delegate
                        {

                            try
                            {
                                chk_CPInactive.Checked = false;
                                ViewModel.cmdAddPhoneNbrClicked.Execute();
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
                    // Opens the phone-type picker in the shared dialog slot. DeviceSize 7 gives
                    // 300 by 400, anything above 10 gives 1000 by 1200, and all other sizes wrap
                    // content.
                    btn_CPType.Click += delegate
                    {
                        dialog = new Dialog(this);
                        dialog.SetContentView(Resource.Layout.gridviewdropdown);
                        dialog.OnCreatePanelView(Resource.Id.gridView);
                        TextView tv = new TextView(this);
                        tv.Text = "  PhoneType";
                        tv.SetPadding(10, 5, 0, 5);
                        tv.TextSize = 22;
                        dialog.Window.SetTitle(tv.Text);
                        dialog.Window.SetTitleColor(Color.ParseColor("#FFFFFF"));
                        dialog.Window.SetBackgroundDrawableResource(Resource.Color.yellow2);
                        if (AppGlobal.DeviceSize == 7)
                        {
                            dialog.Window.SetLayout(300, 400);
                        }
                        else if (AppGlobal.DeviceSize > 10)
                        {
                            dialog.Window.SetLayout(1000, 1200);
                        }
                        else
                        {
                            dialog.Window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                        }

                        try
                        {
                            objCodedList = new CodedList();
                            // Fetches the phone-type codes for the selected registration's
                            // jurisdiction. If the result is null or empty, the dialog still
                            // opens, with no adapter on its grid.
                            objCodedList = objCodedVM.GetCodeList("1082", AppGlobal.SelectedRegistrationData.JurisID);
                            if (objCodedList != null && objCodedList.Count > 0)
                            {
                                GridView gv_PhoneType = (GridView)dialog.FindViewById(Resource.Id.gridView);
                                gv_PhoneType.Adapter = new ContactDetaillookupAdapter(this, objCodedList, 1);
                                // The selection goes to OnViolationListItemClick, which reads
                                // objCodedList by position.
                                gv_PhoneType.ItemClick -= new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(OnViolationListItemClick);
                                gv_PhoneType.ItemClick += new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(OnViolationListItemClick);
                            }
                            dialog.Show();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.NotifyErrorToUI(ex.Message);
                        }
                    };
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
            // Attached outside the registration check. Any exception it raises is reported through
            // the view model.
            try
            {
                chk_IncludeContact.Click += delegate
                {
                    // Checked requests the full contact list; unchecked requests the default list
                    // that OnResume loads.
                    if (chk_IncludeContact.Checked)
                    {
                        ViewModel.cmdGetAllContactsList.Execute();
                    }
                    else
                    {
                        ViewModel.cmdGetContactsList.Execute();
                    }
                };
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }
        /// <summary>
        /// Rebinds the contact grid, then the phone grid, from objGcContactsList. The progress
        /// dialog is dismissed before, after and in finally, so it closes whether binding succeeds
        /// or throws.
        /// </summary>
        public void Binding()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                bindContactInfo();
                bindContactPhoneInfo();
                
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                return;
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
                return;
            }
            finally
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
            }
        }
        /// <summary>
        /// Takes the view model's current list and drops back to add mode, because positions from
        /// the previous list no longer match. It then rebinds both grids.
        /// </summary>
        private void ViewModel_evtContactsLoaded()
        {
            try
            {
                objGcContactsList = null;
                objGcContactsList = ViewModel.objGcContactsList;
                btn_CPAdd.SetBackgroundResource(Resource.Drawable.btn_add);
                chk_CPInactive.Enabled = false;
                this.Binding();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Shows the shared success/error layout with only the error part visible and the view
        /// model's ErrorMessage as its text. It replaces any open popup and the progress dialog.
        /// Touching outside does not close it, only OK does. Exceptions here are dropped, so
        /// showing an error cannot raise another.
        /// </summary>
        private void ViewModel_evtErrorReceived()
        {
            try
            {
                chk_CPInactive.Enabled = false;
                 if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.successerror);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txt = (TextView)dialog.FindViewById(Resource.Id.txt_errormsg);
                txt.Text = ViewModel.ErrorMessage;
                LinearLayout ll_success = (LinearLayout)dialog.FindViewById(Resource.Id.ll_success);
                LinearLayout ll_error = (LinearLayout)dialog.FindViewById(Resource.Id.ll_error);
                ll_success.Visibility = ViewStates.Gone;
                ll_error.Visibility = ViewStates.Visible;
                Button btn_ok = (Button)dialog.FindViewById(Resource.Id.btn_ok);
                btn_ok.Click += delegate
                {
                    dialog.Dismiss();
                };
                dialog.Show();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a new adapter over the whole list. A null or empty list clears the grid by
        /// removing its adapter.
        /// </summary>
        public void bindContactInfo()
        {
            try
            {
                if (objGcContactsList != null && objGcContactsList.Count > 0)
                {
                    objContactAdapter = new ContactAdapter(this, objGcContactsList);
                    tl_contact.Adapter = objContactAdapter;
                }
                else
                {
                    tl_contact.Adapter = null;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Binds objGcContactsList.objPhoneNumberList in the same way; a null or empty phone list
        /// leaves the grid without an adapter.
        /// </summary>
        public void bindContactPhoneInfo()
        {
            try
            {
                if (objGcContactsList.objPhoneNumberList != null && objGcContactsList.objPhoneNumberList.Count > 0)
                {
                    objContactPhoneAdapter = new ContactPhoneAdapter(this, objGcContactsList.objPhoneNumberList);
                    tl_contactphone.Adapter = objContactPhoneAdapter;
                }
                else
                {
                    tl_contactphone.Adapter = null;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }


        /// <summary>
        /// Takes the code at the clicked position from objCodedList and hands its description and
        /// code value to the view model as the phone type, then closes the picker.
        /// </summary>
        protected void OnViolationListItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            try
            {
                Coded objCoded = objCodedList[e.Position];
                ViewModel.PhoneType = objCoded.Description;
                ViewModel.PhoneTypeCode = objCoded.CodeValue;
                if (dialog != null)
                {
                    dialog.Dismiss();
                }

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Lets the base class handle the back press first, then sets the flag and runs the view
        /// model's back command. OnPause then finishes the activity.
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
        /// Confirms deletion of a phone row. The dialog is a local variable, not the shared field,
        /// so OnPause does not dismiss it.
        /// </summary>
        public void AlertDialog(int Position)
        {
            Dialog dialog = null;
            try
            {
                dialog = null;
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.successerror);
                dialog.SetCanceledOnTouchOutside(false);
                TextView txt = (TextView)dialog.FindViewById(Resource.Id.txt_errormsg);
                Button btnok = (Button)dialog.FindViewById(Resource.Id.btn_ok);
                Button btn_cancel = (Button)dialog.FindViewById(Resource.Id.btn_cancel);
                txt.Text = "Do you Really want to Delete?";
                // On OK, the row at Position becomes the view model's current phone number and the
                // delete command runs with IsEditPhoneNbr set to 1. The list is read when OK is
                // tapped, so a reload in between makes Position index the new list.
                btnok.Click += (o, e) =>
                {
                    if (dialog != null)
                    {
                        dialog.Dismiss();
                    }
                    AppGlobal.IsEditPhoneNbr = 1;
                    ViewModel.objCurrentPhoneNumber = objGcContactsList.objPhoneNumberList[Position];
                    ViewModel.cmdDeletePhoneNbr.Execute();
                };
                // Cancel only cancels the dialog and leaves the view model untouched.
                btn_cancel.Click += (o, e) =>
                {
                    if (dialog != null)
                    {
                        dialog.Cancel();
                    }
                };
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
    }
}
