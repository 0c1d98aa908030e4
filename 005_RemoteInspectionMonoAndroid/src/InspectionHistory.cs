/*
 * Shows the selected registration's header (system ID, business name, address, balance, last and
 * next inspection dates) above a list of its past inspections, and opens a detail popup when a row
 * is tapped. OnCreate fills the header from AppGlobal.SelectedRegistrationData and wires the start
 * button. OnResume subscribes to view-model, button and registration-status events and then runs
 * the history command; OnPause removes the same subscriptions and dismisses any popups, so the
 * handlers are live only while the screen is in front. Download-start events show a progress
 * dialog, history completion binds the list, and a tapped row stores that row on
 * ViolationHistoryViewModel and runs the detail command, whose completion opens the details popup.
 * One dialog field is shared by the details, menu and error popups, and each of them dismisses the
 * previous popup before replacing it.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Net;
using RemoteInspection.VM;
using RemoteInspection.BL;
using ZENDATRO.Phoenix.Object.Inspection;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.MonoAndroid
{
    [Activity(Label = "InspectionHistory", WindowSoftInputMode = Android.Views.SoftInput.StateAlwaysHidden | Android.Views.SoftInput.AdjustPan, Theme = "@style/Remote.AppTheme")]
    public class InspectionHistory : BaseView<InspectionHistoryViewModel>
    {

        #region Variable declarations
        /// <summary>
        /// Header labels, filled in OnCreate and filled again by BindRegistrationDataBasedOnRegID
        /// when the registration status changes.
        /// </summary>
        TextView txt_rdbusinessname, txt_rdlocation, txt_rdstatereg, txt_RBuildStatus, txt_RLastdttm, txt_RNextdttm, txt_rdcontact;
        Button btn_StartIns, performback_btn, btn_menu;
        /// <summary>
        /// Prefix for the system ID label, looked up once in OnCreate from the repository list;
        /// when it is empty the label falls back to "System ID#".
        /// </summary>
        string StateRegNo = string.Empty;
        /// <summary>
        /// Field-usage code for the same repository key; 'M' turns the system ID label red, 'Y'
        /// black, 'N' silver, and any other value dark blue.
        /// </summary>
        char lblStateRegNo;
        RegistrationDtlsViewModel objRegistrationDtlsViewModel;
        /// <summary>
        /// Shared by the details, menu and error popups; OnPause dismisses it and sets it to null,
        /// and OnResume creates a fresh one.
        /// </summary>
        Dialog dialog;
        /// <summary>
        /// Recreated in OnResume and replaced by ProgressDialog.Show at each download start;
        /// OnPause dismisses it and sets it to null.
        /// </summary>
        ProgressDialog ObjProgressDialog;
        /// <summary>
        /// The list bound to Grid; Grid_ItemClick indexes it by row position, so it has to stay the
        /// same list the adapter was built from.
        /// </summary>
        InsHistoryList objInsHistoryList;
        ListView Grid;
        ListView tl_inshistlist;
        InspectionHistoryAdapter objInspectionHistoryAdapter;
        InspectionHistoryDtlsAdapter objInspectionHistoryDtlsAdapter;
        /// <summary>
        /// Set by the back button and by OnBackPressed; OnPause reads it to decide whether to
        /// Finish the activity.
        /// </summary>
        bool IsBackCalled;
        #endregion

        protected override void OnViewModelSet()
        {
            try
            {
                // FindViewById calls in OnCreate look up their views in this layout.
                SetContentView(Resource.Layout.InspectionHistory);
            }
            catch (Exception ObjException)
            {
                ViewModel.NotifyErrorToUI(ObjException.Message);
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                // Orientation 1 locks to sensor landscape and 0 to sensor portrait; any other
                // value leaves the orientation unchanged.
                if (AppGlobal.Orientation == 1) { RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape; }
                else if (AppGlobal.Orientation == 0) { RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait; }

                Grid = FindViewById<ListView>(Resource.Id.lV_menulookup);
                btn_menu = FindViewById<Button>(Resource.Id.btn_menu);
                txt_rdbusinessname = FindViewById<TextView>(Resource.Id.txt_rdbusinessname);
                txt_rdlocation = FindViewById<TextView>(Resource.Id.txt_rdlocation);
                txt_rdstatereg = FindViewById<TextView>(Resource.Id.txt_rdstatereg);
                txt_rdbusinessname.SetTextColor(Android.Graphics.Color.DarkBlue);
                txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);
                txt_rdcontact = FindViewById<TextView>(Resource.Id.txt_rdcontact);
                performback_btn = FindViewById<Button>(Resource.Id.performback_btn);


                //System ID of the registration
                txt_rdstatereg.Text = "System ID# " + AppGlobal.SelectedRegistrationData.RegNo.ToString();

                //Lable Business Name
                txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;

                //Business Address
                txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                // The balance is shown as stored, in red, and left blank when the registration has
                // no balance.
                txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);
                // Registration Detail Information.
                StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                // Both the prefix and the usage code come from the same repository key and are
                // kept in fields so the header can be rebuilt later without looking them up again.
                lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);
                // The plain text set above is replaced with an underlined HTML version. With an
                // empty prefix and RegNo 123 the label reads "System ID#  123"; with a prefix P it
                // reads "P 123".
                if (string.IsNullOrEmpty(StateRegNo))
                {
                    txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }
                else
                {
                    txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + " " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                }

                // The colour is chosen after the text is set and overrides the dark blue applied
                // just above.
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

                // This block has its own try, so a failure while wiring the start button is
                // reported and the date fields below are still filled.
                try
                {
                    btn_StartIns = FindViewById<Button>(Resource.Id.btn_StartIns);
                    // Subscribed once in OnCreate rather than in OnResume, so OnPause does not
                    // remove this handler.
                    btn_StartIns.Click += (object c, EventArgs e) =>
                    {
                        try
                        {
                            ViewModel.cmdStartInsClicked.Execute();
                        }
                        catch (Exception ObjException)
                        {
                            ViewModel.NotifyErrorToUI(ObjException.Message);
                        }
                    };
                }
                catch (Exception ObjException)
                {
                    ViewModel.NotifyErrorToUI(ObjException.Message); ;
                }

                try
                {
                    txt_RLastdttm = FindViewById<TextView>(Resource.Id.txt_RLastdttm);
                    txt_RNextdttm = FindViewById<TextView>(Resource.Id.txt_RNextdttm);
                    // Dates use a month-day-two-digit-year format; a null date leaves the label
                    // blank.
                    if (!AppGlobal.SelectedRegistrationData.LastInsDttmIsNull)
                    {
                        txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy"); // 08-11-16 
                    }
                    else
                    {
                        txt_RLastdttm.Text = "";
                    }

                    // The next date prefers NextDueDttm, falls back to NextInsDttm, and is blank
                    // when both are null.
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
                catch (Exception ObjException)
                {
                    ViewModel.NotifyErrorToUI(ObjException.Message);
                }
            }
            catch (Exception ObjException)
            {
                ViewModel.NotifyErrorToUI(ObjException.Message);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // Both dialogs are rebuilt here because OnPause sets them to null.
                dialog = new Dialog(this);
                ObjProgressDialog = new ProgressDialog(this);
                // The view model's web-service events are set up before any subscription or
                // command, and RemoveWSEvents undoes this in OnPause.
                ViewModel.InitializeWSEvents();
                // Network reachability is checked again on every resume and stored globally.
                AppGlobal.IsNetworkReachable = DetectNetwork();
                // Each subscription here is removed in OnPause, so pausing and resuming repeatedly
                // does not stack duplicate handlers.
                ViewModel.evtNotesErrorReceived += ViewModel_evtNotesErrorReceived;
                ViewModel.evtInsHistoryDownloadStart += ViewModel_evtInsHistoryDownloadStart;
                ViewModel.evtInsHistoryDownloadCompleted += ViewModel_evtInsHistoryDownloadCompleted;
                ViewModel.evtInsViolationHistoryDownloadStart += ViewModel_evtInsViolationHistoryDownloadStart;
                ViewModel.evtInsViolationHistoryDownloadCompleted += ViewModel_evtInsViolationHistoryDownloadCompleted;
                performback_btn.Click += performback_btn_Click;
                btn_menu.Click += btn_menu_Click;
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate += objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;
                // The history command runs after the start and completed handlers are attached, so
                // its progress dialog and list binding reach this screen.
                ViewModel.cmdInspectonHistoryClicked.Execute();
                // Cleared on each resume; Grid_ItemClick sets it again to the tapped row's type.
                AppGlobal.InsType = "";
            }
            catch (Exception ObjException)
            {
                ViewModel.NotifyErrorToUI(ObjException.Message);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                // Popups are dismissed before the screen leaves the foreground and set to null so
                // OnResume starts with fresh ones.
                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }

                if (ObjProgressDialog != null)
                {
                    ObjProgressDialog.Dismiss();
                    ObjProgressDialog = null;
                }
                ViewModel.evtNotesErrorReceived -= ViewModel_evtNotesErrorReceived;
                ViewModel.evtInsHistoryDownloadStart -= ViewModel_evtInsHistoryDownloadStart;
                ViewModel.evtInsHistoryDownloadCompleted -= ViewModel_evtInsHistoryDownloadCompleted;
                ViewModel.evtInsViolationHistoryDownloadStart -= ViewModel_evtInsViolationHistoryDownloadStart;
                ViewModel.evtInsViolationHistoryDownloadCompleted -= ViewModel_evtInsViolationHistoryDownloadCompleted;
                performback_btn.Click -= performback_btn_Click;
                btn_menu.Click -= btn_menu_Click;
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate -= objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;
                // Unsubscription mirrors OnResume, ending with the web-service events that
                // OnResume set up first.
                ViewModel.RemoveWSEvents();

                // The activity finishes only when back was requested; a pause for any other reason
                // keeps it alive for the next OnResume.
                if (IsBackCalled)
                {
                    Finish();
                }
            }
            catch (Exception ObjException)
            {
                ViewModel.NotifyErrorToUI(ObjException.Message);
            }
        }

        #region Event Handlers

        private void ViewModel_evtInsHistoryDownloadCompleted()
        {
            try
            {
                // The field is replaced with the view model's current list. A null or empty list
                // leaves Grid with whatever adapter it already had.
                objInsHistoryList = null;
                objInsHistoryList = ViewModel.objInsHistoryList;
                if (objInsHistoryList != null && objInsHistoryList.Count > 0)
                {
                    Grid.SetBackgroundColor(Android.Graphics.Color.White);
                    objInspectionHistoryAdapter = new InspectionHistoryAdapter(this, objInsHistoryList);
                    Grid.Adapter = objInspectionHistoryAdapter;
                    // Removing the handler before adding it leaves exactly one item-click handler,
                    // however many times the download completes.
                    Grid.ItemClick -= new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(Grid_ItemClick);
                    Grid.ItemClick += new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(Grid_ItemClick);
                }
            }
            catch (Exception ObjException)
            {
                ViewModel.NotifyErrorToUI(ObjException.Message);
            }
            finally
            {
                // The progress dialog is dismissed in finally, so it closes after a failure or an
                // empty result too.
                if (ObjProgressDialog != null)
                {
                    ObjProgressDialog.Dismiss();
                }
            }
        }

        private void Grid_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The tapped row is stored in a static on ViolationHistoryViewModel before the
                // detail command runs, so the command knows which inspection to load.
                ViolationHistoryViewModel.objInsHistory = objInsHistoryList[e.Position];
                ViewModel.cmdGetViolationHistDtls.Execute();
                // Set after the command executes, from the same row.
                AppGlobal.InsType = objInsHistoryList[e.Position].InsTypeDesc;
            }
            catch (Exception ObjException)
            {
                ViewModel.NotifyErrorToUI(ObjException.Message);
            }
        }

        private void ViewModel_evtInsHistoryDownloadStart()
        {
            try
            {
                // Any progress dialog already showing is dismissed first, so only one is on
                // screen; the final true argument makes the new one indeterminate.
                if (ObjProgressDialog != null)
                {
                    ObjProgressDialog.Dismiss();
                }
                ObjProgressDialog = ProgressDialog.Show(this, "  Inspection History  ", "loading...", true);
            }
            catch (Exception ObjException)
            {
                ViewModel.NotifyErrorToUI(ObjException.Message);
            }
        }

        private void ViewModel_evtInsViolationHistoryDownloadCompleted()
        {
            try
            {
                try
                {
                    // The progress dialog from the detail download and any earlier popup are
                    // closed before the details popup takes over the shared dialog field.
                    if (ObjProgressDialog != null)
                    {
                        ObjProgressDialog.Dismiss();
                    }
                    if (dialog != null)
                    {
                        dialog.Dismiss();
                    }
                    dialog = new Android.App.Dialog(this);
                    dialog.OnCreatePanelView(2131296660);
                    // Android requires window features to be requested before SetContentView, so
                    // this call has to stay ahead of the layout call.
                    dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                    dialog.SetContentView(Resource.Layout.InspectionHistoryDetails);
                    dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.border);
                    // When DeviceSize is above 10 the popup is 2100 pixels wide with wrapped
                    // height; otherwise it fills the width and is 800 pixels tall.
                    if (AppGlobal.DeviceSize > 10)
                        dialog.Window.SetLayout(2100, WindowManagerLayoutParams.WrapContent);
                    else
                        dialog.Window.SetLayout(WindowManagerLayoutParams.MatchParent, 800);
                    dialog.SetTitle("Inspection History");
                    // If there are no violation rows, the popup still opens but its list has no
                    // adapter.
                    if (ViewModel.objInsViolationHistList != null && ViewModel.objInsViolationHistList.Count > 0)
                    {
                        tl_inshistlist = dialog.FindViewById<ListView>(Resource.Id.lV_insdetailslist);
                        Grid.SetBackgroundColor(Android.Graphics.Color.White);
                        objInspectionHistoryDtlsAdapter = new InspectionHistoryDtlsAdapter(this, ViewModel.objInsViolationHistList);
                        tl_inshistlist.Adapter = objInspectionHistoryDtlsAdapter;
                    }
                    dialog.Show();
                }
                catch (Exception ObjException)
                {
                    ViewModel.NotifyErrorToUI(ObjException.Message);
                }
            }
            catch (Exception ObjException)
            {
                ViewModel.NotifyErrorToUI(ObjException.Message);
            }
        }

        private void performback_btn_Click(object obj, EventArgs args)
        {
            // This only sets the flag; the activity finishes the next time OnPause runs.
            IsBackCalled = true;
        }

        private void btn_menu_Click(object obj, EventArgs args)
        {
            try
            {
                // Exceptions from building the menu are handled inside MenuList; this catch covers
                // anything that escapes it.
                MenuList();
            }
            catch (Exception ObjException)
            {
                ViewModel.NotifyErrorToUI(ObjException.Message);
            }
        }

        #region  Menu List Handling
        /// <summary>
        /// Method to show menu list if menu icon is clicked, for menu icon we have to create new menu options list 
        /// </summary>

        public void MenuList()
        {
            try
            {
                // Any open popup is closed before the menu replaces it in the shared dialog field.
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.MenuLookup);
                dialog.OnCreatePanelView(Resource.Id.btn_menu);
                TextView tv = new TextView(this);
                tv.Text = " Registration Menu";
                tv.SetPadding(10, 5, 0, 5);
                tv.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.Nomenu);
                // Only the TextView's text is used, as the window title.
                dialog.Window.SetTitle(tv.Text);
                dialog.Window.SetTitleColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                // The menu is anchored to the top-right corner of the screen.
                dialog.Window.Attributes.Gravity = Android.Views.GravityFlags.Right | Android.Views.GravityFlags.Top;
                // The width depends on DeviceSize: above 10 or exactly 9 gives 500, 7 gives 250, 6
                // gives 275, 8 gives 350, and any other value, including 10, also gives 500.
                if (AppGlobal.DeviceSize > 10 || AppGlobal.DeviceSize == 9)
                    dialog.Window.SetLayout(500, ViewGroup.LayoutParams.WrapContent);
                else if (AppGlobal.DeviceSize == 7)
                    dialog.Window.SetLayout(250, ViewGroup.LayoutParams.WrapContent);
                else if (AppGlobal.DeviceSize == 6)
                    dialog.Window.SetLayout(275, ViewGroup.LayoutParams.WrapContent);
                else if (AppGlobal.DeviceSize == 8)
                    dialog.Window.SetLayout(350, ViewGroup.LayoutParams.WrapContent);
                else
                {
                    dialog.Window.SetLayout(500, ViewGroup.LayoutParams.WrapContent);
                }
                GridView gridview = (GridView)dialog.FindViewById(Resource.Id.gridView_lookup_items);
                gridview.Adapter = new MenuLookupAdapter(this, AppGlobal._regTitles, 1);
                // Removing the handler before adding it keeps a single handler on the menu grid.
                gridview.ItemClick -= OnMenuItemClick;
                gridview.ItemClick += OnMenuItemClick;
                dialog.Show();
            }
            catch (Exception ObjException)
            {
                ViewModel.NotifyErrorToUI(ObjException.Message);
            }
        }

        /// <summary>
        /// Method used to navigate based on the clicked menu index
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnMenuItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // Each click creates a new RegistrationDtlsViewModel to do the navigation.
                objRegistrationDtlsViewModel = new RegistrationDtlsViewModel();
                if (AppGlobal._regTitles[e.Position] != "Inspection History") // Inspection History is the current screen, so no navigation is needed
                {
                    // A StreetID of long.MinValue is treated as having no street; that case, and a
                    // null registration, use the navigation that needs no street ID.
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
                // The menu closes after every click, including a click on the current screen,
                // where no navigation happens.
                dialog.Dismiss();
            }
            catch (Exception ObjException)
            {
                ViewModel.NotifyErrorToUI(ObjException.Message);
            }
        }
        #endregion

        /// <summary>
        /// Event triggered to display error message if API level call is failed
        /// </summary>

        private void ViewModel_evtNotesErrorReceived()
        {
            try
            {
                // Any open popup and progress dialog are closed so the error popup is the only one
                // showing.
                if (dialog != null)
                {
                    dialog.Dismiss();
                }

                if (ObjProgressDialog != null)
                {
                    ObjProgressDialog.Dismiss();
                }

                dialog = new Android.App.Dialog(this);
                // The window feature is requested before SetContentView, as Android requires.
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.errorscreen);
                // Touching outside the popup does not close it.
                dialog.SetCanceledOnTouchOutside(false);

                TextView tx = (TextView)dialog.FindViewById(Resource.Id.textView);
                // The message comes from the view model's ErrorMessage when the event fires.
                tx.Text = ViewModel.ErrorMessage;


                LinearLayout Down = (LinearLayout)dialog.FindViewById(Resource.Id.alerterrordown);
                LinearLayout Up = (LinearLayout)dialog.FindViewById(Resource.Id.alerterrorup);
                // The error layout's "up" section is shown and its "down" section is hidden.
                Down.Visibility = ViewStates.Gone;
                Up.Visibility = ViewStates.Visible;

                Button OK = (Button)dialog.FindViewById(Resource.Id.button1);

                // OK_Click dismisses whatever the dialog field points to when it is tapped.
                OK.Click += OK_Click;

                dialog.Show();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Method used to detect network availablity.
        /// </summary>
        /// <returns>true (if network is available) | false (network is not available or some time wifi connected doesn't have internet connection)</returns>
        public bool DetectNetwork()
        {
            try
            {
                ZENDATROLog.Debug("InspectionHistory", "Checking Netwok work availablity");
                var connectivityManager = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
                // Returns true when the active network is connected or Wi-Fi reports Connected. If
                // the Wi-Fi query returns null, the exception from GetState is caught and the
                // method returns false.
                var netState = connectivityManager.GetNetworkInfo(ConnectivityType.Wifi).GetState();
                NetworkInfo activeConnection = connectivityManager.ActiveNetworkInfo;
                if ((activeConnection != null && activeConnection.IsConnected) || netState == NetworkInfo.State.Connected)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ObjException)
            {
                ZENDATROLog.Debug("Login", ObjException.Message);
                return false;
            }
        }
        #endregion

        private void objBelriniaRegistrationStatus_evtRegistrationStatusDelegate()
        {
            try
            {
                // The registration is reloaded using the JurisID of the data it replaces, then the
                // header labels are rebuilt from the new data.
                AppGlobal.SelectedRegistrationData = new InsMasterBL().GetRegData(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                BindRegistrationDataBasedOnRegID();
            }
            catch (Exception ObjException)
            {
                ViewModel.NotifyErrorToUI(ObjException.Message);
            }
        }

        private void BindRegistrationDataBasedOnRegID()
        {
            try
            {
                // The prefix and usage code cached in OnCreate are reused here, so only the
                // registration data is refreshed, not the repository lookup.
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

                //Lable Business Name
                txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;

                //Business Address
                txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);

                try
                {
                    // The date views are looked up again before their text is replaced, with the
                    // same null handling and fallback as in OnCreate.
                    txt_RLastdttm = FindViewById<TextView>(Resource.Id.txt_RLastdttm);
                    txt_RNextdttm = FindViewById<TextView>(Resource.Id.txt_RNextdttm);
                    if (!AppGlobal.SelectedRegistrationData.LastInsDttmIsNull)
                    {
                        txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy"); // 08-11-16 
                    }
                    else
                    {
                        txt_RLastdttm.Text = "";
                    }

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
                catch (Exception ObjException)
                {
                    ViewModel.NotifyErrorToUI(ObjException.Message);
                }

            }
            catch (Exception ObjException)
            {
                ViewModel.NotifyErrorToUI(ObjException.Message);
            }
        }

        private void ViewModel_evtInsViolationHistoryDownloadStart()
        {
            try
            {
                // Same as the history download start: any existing progress dialog is dismissed
                // and an indeterminate one is shown.
                if (ObjProgressDialog != null)
                {
                    ObjProgressDialog.Dismiss();
                }
                ObjProgressDialog = ProgressDialog.Show(this, "  Inspection History  ", "loading...", true);
            }
            catch (Exception ObjException)
            {
                ViewModel.NotifyErrorToUI(ObjException.Message);
            }
        }

        private void OK_Click(object c, EventArgs e)
        {
            dialog.Dismiss();
        }

        /// <summary>
        /// OnBackPressed - this is a onkey triggered when back acton is performed
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                // The flag makes the OnPause that follows finish the activity; cmdBack then runs
                // on the view model.
                IsBackCalled = true;
                ViewModel.cmdBack.Execute();
            }
            catch (Exception ObjException)
            {
                ViewModel.NotifyErrorToUI(ObjException.Message);
            }
        }
    }
}
