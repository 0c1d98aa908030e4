/*
 * An Android screen that shows the currently selected registration's header details and seven
 * grids of property sub-lists, and offers a registration menu. OnViewModelSet sets the layout, and
 * OnCreate fills the header once from AppGlobal.SelectedRegistrationData, or calls
 * LoginView.DoLogin when no registration is selected. OnResume subscribes the view-model, button
 * and registration-status handlers and then runs cmdGetPropertyDtls. The view model answers with a
 * start event, which shows a progress dialog, and a received event, which runs Binding to fill the
 * grids. OnPause undoes every subscription, and it finishes the activity if the back button was
 * tapped. The dialog and objProgressDialog fields are shared by the menu, the alert and the
 * loading code, so opening one dialog closes the one already shown.
 */
using System;
using Android.Widget;
using Android.App;
using Android.OS;
using RemoteInspection.BL;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.VM;
using Android.Views;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The soft keyboard stays hidden when the screen opens, and the window pans rather than
    /// resizes when the keyboard does appear.
    /// </summary>
    [Activity(Label = "MoreProperty_Details", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan, Theme = "@style/Remote.AppTheme")]

    public class MorePropDtls : BaseView<MorePropertyDtlsViewModel>
    {
        /// <summary>
        /// Label text read in OnCreate from repository key 7410002. When it is empty, the
        /// registration number is prefixed with "System ID#" instead;
        /// BindRegistrationDataBasedOnRegID reuses the stored value rather than reading it again.
        /// </summary>
        private string StateRegNo = string.Empty;
        /// <summary>
        /// Set only by performback_btn_Click; OnPause reads it and finishes the activity, so the
        /// back button takes effect on the next pause.
        /// </summary>
        private Boolean IsBackCalled;
        TextView txt_rdbusinessname, txt_rdlocation, txt_rdstatereg;
        private TextView txt_RBuildStatus, txt_RLastdttm, txt_RNextdttm;
        TextView txt_rdcontact;
        Button btn_StartIns, performback_btn;
        Button btn_menu;
        /// <summary>
        /// Usage flag for the same repository key, read in OnCreate; it selects the
        /// registration-number colour: 'M' red, 'Y' black, 'N' silver, anything else dark blue.
        /// </summary>
        private char lblStateRegNo;
        /// <summary>
        /// Created fresh on each OnResume and set to null on OnPause. The start handler replaces it
        /// with a shown dialog, and Binding and LoadFloorFirefloeInformation dismiss it once the
        /// grids are filled.
        /// </summary>
        private ProgressDialog objProgressDialog;
        /// <summary>
        /// Shared by the registration menu and the error alert, so showing either one dismisses
        /// whichever of them is open.
        /// </summary>
        private Dialog dialog;
        /// <summary>
        /// Built anew on each menu selection to perform the navigation chosen in the menu.
        /// </summary>
        private RegistrationDtlsViewModel objRegistrationDtlsViewModel;
        protected override void OnViewModelSet()
        {
            try
            {
                // A failure while inflating the layout is shown through the view model's alert
                // rather than crashing the activity.
                SetContentView(Resource.Layout.MorePropDtls);
            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }
        }

        PropertyDetailOccupancyAdapter objPropertyDetailOccupancyAdapter;
        PropertyDetailElevatorAdapter objPropertyDetailElevatorAdapter;
        PropertyElevatorAdapter objPropertyElevatorAdapter;
        PropertyFireEscAdapter objPropertyFireEscAdapter;
        PropertyLockBoxAdapter objPropertyLockBoxAdapter;
        PropertyAtriumAdapter objPropertyAtriumAdapter;
        PropertyFloorFireflowAdapter objPropertyFloorFireflowAdapter;
        private InsMaster objInsMaster;
        /// <summary>
        /// These public lists hold the latest sub-lists copied from the view model by the Load
        /// methods; each is reset to null before being reassigned.
        /// </summary>
        public InsOccupancyList objInsOccupancyList;
        public InsElevRoomList objInsElevRoomList;
        public InsElevList objInsElevList;
        public InsEscapeList objInsEscapeList;
        public InsLockboxList objInsLockboxList;
        public InsAtriumList objInsAtriumList;
        public InsFloorList objInsFloorList;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                // The header needs a selected registration; without one, the user is sent to login
                // and nothing on the screen is bound.
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    // Orientation 1 locks the screen to landscape and 0 to portrait, in either
                    // case following the sensor; any other value leaves the default.
                    if (AppGlobal.Orientation == 1)
                    {
                        RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == 0)
                    {
                        RequestedOrientation = Android.Content.PM.ScreenOrientation.SensorPortrait;
                    }
                    btn_menu = FindViewById<Button>(Resource.Id.btn_menu);
                    txt_rdbusinessname = FindViewById<TextView>(Resource.Id.rd_businessname);
                    txt_rdlocation = FindViewById<TextView>(Resource.Id.rd_location);
                    txt_rdstatereg = FindViewById<TextView>(Resource.Id.rd_stateregno);
                    txt_rdbusinessname.SetTextColor(Android.Graphics.Color.DarkBlue);
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);
                    txt_rdcontact = FindViewById<TextView>(Resource.Id.rd_contact);
                    performback_btn = FindViewById<Button>(Resource.Id.performback_btn);
                    // This plain text is replaced below by the underlined version that carries the
                    // repository label.
                    txt_rdstatereg.Text = "System ID# " + AppGlobal.SelectedRegistrationData.RegNo.ToString();
                    txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                    // The three parts are joined with commas, so Location "A", City "B" and State
                    // "C" show as "A, B, C".
                    txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                    // The balance is shown in red, or left blank when the record flags it as null.
                    txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                    txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
                    lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);
                    // With label "X" and RegNo 42, the underlined text reads "X 42". With an empty
                    // label it reads "System ID#  42".
                    if (String.IsNullOrEmpty(StateRegNo))
                    {
                        txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + "System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
                    }
                    else
                    {
                        txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + StateRegNo + " "  + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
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
                    // The start button is wired once here rather than in OnResume. Failures while
                    // running the command are swallowed without an alert.
                    try
                    {
                        btn_StartIns = FindViewById<Button>(Resource.Id.btn_StartIns);
                        btn_StartIns.Click += delegate
                        {
                            try
                            {
                                ViewModel.cmdStartInsClicked.Execute();
                            }
                            catch
                            {
                            }
                        };
                    }
                    catch
                    {
                    }
                    // The last date uses the month-day-two-digit-year format. The next date
                    // prefers NextDueDttm, falls back to NextInsDttm, and is blank when both are
                    // null. Any exception here is swallowed, so the rest of the header still
                    // binds.
                    try
                    {
                        txt_RLastdttm = FindViewById<TextView>(Resource.Id.dtl_lastdttm_txt);
                        txt_RNextdttm = FindViewById<TextView>(Resource.Id.dtl_nextdttm_txt);
                        if (!AppGlobal.SelectedRegistrationData.LastInsDttmIsNull)
                        {
                            txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy");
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
                    catch
                    {
                    }
                    // The global default tab is set only when a registration was present and the
                    // header was bound.
                    AppGlobal.DefaultTab = 2;
                }
                else
                {
                    LoginView.DoLogin();
                }
            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }
        }

        private short Index = 1;
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // A new progress dialog object replaces the one OnPause cleared, so later dismiss
                // calls have an object to act on.
                objProgressDialog = new ProgressDialog(this);
                // Every handler is subscribed here and removed in OnPause. Without that pairing,
                // each resume would add another copy, and every event would run its handler
                // several times.
                ViewModel.evtPageNavagationAlert += ViewModel_evtPageNavagationAlert;
                ViewModel.evtPropertyDtlsReceived += ViewModel_evtPropertyDtlsReceived;
                ViewModel.evtPropertyDtlsRtrvStart += ViewModel_evtPropertyDtlsstarted;
                performback_btn.Click += performback_btn_Click;
                btn_menu.Click += btn_menu_Click;
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate += objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;
                try
                {
                    // The command runs after the subscriptions above, so start and received events
                    // raised during the call already reach this screen's handlers.
                    ViewModel.cmdGetPropertyDtls.Execute();
                }
                catch (Exception exce)
                {
                    ViewModel.PageNavagationAlert(exce.Message);
                }
            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }
        }
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                // Open dialogs are closed before the activity leaves the foreground, and their
                // fields are cleared so the next resume starts fresh.
                if (dialog != null)
                {
                    dialog.Dismiss();
                    dialog = null;
                }
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                    objProgressDialog = null;
                }
                ViewModel.evtPageNavagationAlert -= ViewModel_evtPageNavagationAlert;
                ViewModel.evtPropertyDtlsReceived -= ViewModel_evtPropertyDtlsReceived;
                ViewModel.evtPropertyDtlsRtrvStart -= ViewModel_evtPropertyDtlsstarted;
                performback_btn.Click -= performback_btn_Click;
                btn_menu.Click -= btn_menu_Click;
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate -= objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;
                // Finish is deferred to here: tapping the back button only sets the flag, and the
                // activity closes on the following pause.
                if (IsBackCalled)
                {
                    Finish();
                }
            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }
        }
        protected override void OnStart()
        {
            base.OnStart();
        }
        #region Events
        private void ViewModel_evtPropertyDtlsstarted()
        {
            try
            {
                // Any earlier progress dialog is dismissed first, so repeated start events leave
                // only one on screen.
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "  Property  ", " loading...", true);
                // Touching outside closes the loading dialog; data binding still goes on when the
                // received event arrives.
                objProgressDialog.SetCanceledOnTouchOutside(true);
            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }
        }
        private void performback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }
        private void btn_menu_Click(Object obj, EventArgs args)
        {
            try
            {
                MenuList();
            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }
        }

        /// <summary>
        /// Builds a new menu dialog each time, after closing any dialog already open, and anchors
        /// it to the top-right corner.
        /// </summary>
        public void MenuList()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.SetContentView(Resource.Layout.maindealog);
                dialog.OnCreatePanelView(Resource.Id.btn_menu);
                TextView dialogtitle = new TextView(this);
                dialogtitle.Text = " Registration Menu";
                dialogtitle.SetPadding(10, 5, 0, 5);
                dialogtitle.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.leftmenu_bg);
                dialog.Window.SetTitle(dialogtitle.Text);
                dialog.Window.SetTitleColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                dialog.Window.Attributes.Gravity = GravityFlags.Right | GravityFlags.Top;
                // Menu width by device size: 7 gives 250, 6 gives 275, 8 gives 350, and 9,
                // anything above 10, or any other value gives 500. For example, size 10 falls to
                // the final branch and also gets 500.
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
                var grid = (GridView)dialog.FindViewById(Resource.Id.menu_buttons);
                // The menu entries come from AppGlobal._regTitles; the position of a clicked item
                // indexes that same array in OnMenuItemClick.
                grid.Adapter = new MenuLookupAdapter(this, AppGlobal._regTitles, 1);
                // Removing the handler before adding it keeps a single subscription, even if the
                // same grid instance is reused.
                grid.ItemClick -= OnMenuItemClick;
                grid.ItemClick += OnMenuItemClick;
                dialog.Show();
            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }
        }

        protected void OnMenuItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                objRegistrationDtlsViewModel = new RegistrationDtlsViewModel();
                // Choosing the entry titled "More Property Details" performs no navigation and
                // only closes the menu.
                if (AppGlobal._regTitles[e.Position] != "More Property Details")
                {
                    // Int64.MinValue is treated as "no street id". A record with a real StreetID
                    // navigates with IsStreetID set, and the others use the navigation path that
                    // needs no street id.
                    if (AppGlobal.SelectedRegistrationData != null && AppGlobal.SelectedRegistrationData.StreetID != Int64.MinValue)
                    {
                        objRegistrationDtlsViewModel.IsStreetID = true;
                        objRegistrationDtlsViewModel.DoNavigate(e.Position);
                    }
                    else
                    {
                        objRegistrationDtlsViewModel.DoNavigateWithoutStreetID(e.Position);
                    }
                }
                // The menu is closed after navigation is started, and also when no navigation
                // happens.
                dialog.Dismiss();
            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }
        }

        private void objBelriniaRegistrationStatus_evtRegistrationStatusDelegate()
        {
            try
            {
                // The registration status event reloads the selected record using the current
                // SelectedRegistration and the old record's JurisID, then rebinds the header from
                // the new data.
                AppGlobal.SelectedRegistrationData = new InsMasterBL().GetRegData(AppGlobal.SelectedRegistration, AppGlobal.SelectedRegistrationData.JurisID);
                BindRegistrationDataBasedOnRegID();
            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }
        }
        /// <summary>
        /// Rebinds the header text and colours from AppGlobal.SelectedRegistrationData using the
        /// same rules as OnCreate. Any exception is swallowed silently, so a failed refresh leaves
        /// the previous text on screen.
        /// </summary>
        private void BindRegistrationDataBasedOnRegID()
        {
            try
            {
                if (String.IsNullOrEmpty(StateRegNo))
                {
                    txt_rdstatereg.SetText(Android.Text.Html.FromHtml("<u>" + "System ID#  " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + "</u>"), TextView.BufferType.Normal);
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
                txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? "" : AppGlobal.SelectedRegistrationData.TotalBalance;
                txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);
                try
                {
                    txt_RLastdttm = FindViewById<TextView>(Resource.Id.dtl_lastdttm_txt);
                    txt_RNextdttm = FindViewById<TextView>(Resource.Id.dtl_nextdttm_txt);
                    if (!AppGlobal.SelectedRegistrationData.LastInsDttmIsNull)
                    {
                        txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy");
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
                catch
                {
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Raised by the view model once the property lists are loaded; Binding then fills the
        /// grids.
        /// </summary>
        private void ViewModel_evtPropertyDtlsReceived()
        {
            try
            {
                Binding();
            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }
        }
        private void btn_StartIns_Click(object c, EventArgs e)
        {
            try
            {
                ViewModel.cmdStartInsClicked.Execute();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Shows ViewModel.NavagationErrorMsg in the confirmation layout, with the confirm buttons
        /// hidden and only OK visible. Any open menu and the progress dialog are closed first.
        /// </summary>
        private void ViewModel_evtPageNavagationAlert()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.layoutConfirmationdialog);
                // Touching outside does not close the alert, so it stays until OK is pressed.
                dialog.SetCanceledOnTouchOutside(false);
                TextView dtlmsg = (TextView)dialog.FindViewById(Resource.Id.conf_msgtxt);
                dtlmsg.Text = ViewModel.NavagationErrorMsg;
                LinearLayout conflayout = (LinearLayout)dialog.FindViewById(Resource.Id.confirmLayout);
                LinearLayout okaylayout = (LinearLayout)dialog.FindViewById(Resource.Id.okLayout);
                conflayout.Visibility = ViewStates.Gone;
                okaylayout.Visibility = ViewStates.Visible;
                Button okay_btn = (Button)dialog.FindViewById(Resource.Id.copypopup_ok);
                okay_btn.Click += okay_btn_Click;
                dialog.Show();
            }
            catch (Exception exce)
            {
                // Failures while building the alert go to the debug log and are not raised as
                // another alert.
                Belrinia.Global.Device.State.ZENDATROLog.Debug(exce.Message);
            }
        }
        private void okay_btn_Click(object c, EventArgs e)
        {
            dialog.Dismiss();
        }
        public override void OnBackPressed()
        {
            // The base handler runs first, then the back command runs on a new
            // RegistrationDtlsViewModel.
            base.OnBackPressed();
            try
            {
                new RegistrationDtlsViewModel().cmdBack.Execute();
            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }
        }
        #endregion Events

        #region Methods
        /// <summary>
        /// Fills the seven grids in a fixed order. Each Load method catches its own exceptions, so
        /// one failing section does not stop the later ones from binding.
        /// </summary>
        private void Binding()
        {
            try
            {
                LoadOccupancyInformation();
                LoadElevatorRoomInformation();
                LoadElevatorInformation();
                LoadFireEscapeInformation();
                LoadLockBoxInformation();
                LoadAtriumInformation();
                LoadFloorFirefloeInformation();
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }

            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }
        }
        TextView txt_POccupany, txt_PERoom, txt_PElevator, txt_PFireEsc, txt_PLockBox, txt_PAtrium, txt_PAFloor;
        /// <summary>
        /// Keeps each header's text as it was the first time HeaderText saw it, keyed by view Id,
        /// so count suffixes never pile up.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<int, string> headerTexts = new System.Collections.Generic.Dictionary<int, string>();
        /// <summary>
        /// The first call for a header stores its current text, and later calls return that stored
        /// text no matter what the view shows now.
        /// </summary>
        private string HeaderText(TextView header)
        {
            string text;
            if (!headerTexts.TryGetValue(header.Id, out text))
            {
                text = header.Text;
                headerTexts[header.Id] = text;
            }
            return text;
        }

        /// <summary>
        /// Each Load method follows the same pattern. It copies one list from the view model and
        /// looks up its header. When the list has rows, it appends the count to the header and
        /// binds a new adapter to the matching grid. An empty or null list is only logged, and both
        /// header and grid keep their earlier content.
        /// </summary>
        public void LoadOccupancyInformation()
        {
            try
            {
                objInsOccupancyList = null;
                objInsOccupancyList = ViewModel.objInsOccupancyList;

                txt_POccupany = (TextView)FindViewById(Resource.Id.txt_PDOccupanyHeader);
                if (objInsOccupancyList != null && objInsOccupancyList.Count > 0)
                {
                    // Appends to the original header text. A header "Occupancy" with 3 rows becomes
                    // "Occupancy ( 3 ) ", and each further call replaces the suffix.
                    txt_POccupany.Text = HeaderText(txt_POccupany) + " ( " + objInsOccupancyList.Count.ToString() + " ) ";
                    GridView gv_pditblOccupancy = FindViewById<GridView>(Resource.Id.gv_p_DOccupancyData);
                    // A new adapter is created on each load, so the grid always reflects the list
                    // just read from the view model.
                    gv_pditblOccupancy.Adapter = new OccupancyAdaptor(this, objInsOccupancyList);
                }
                else
                {
                    Belrinia.Global.Device.State.ZENDATROLog.Debug("There is no Rows at Position the Row Count is:" + 0);
                }
            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }
        }
        public void LoadElevatorRoomInformation()
        {
            try
            {
                objInsElevRoomList = null;
                objInsElevRoomList = ViewModel.objInsElevRoomList;
                txt_PERoom = (TextView)FindViewById(Resource.Id.txt_PDERoomHeader);
                if (objInsElevRoomList != null && objInsElevRoomList.Count > 0)
                {
                    // With 2 elevator rooms, the cached header gets " ( 2 ) " appended.
                    txt_PERoom.Text = HeaderText(txt_PERoom) + " ( " + objInsElevRoomList.Count.ToString() + " ) ";
                    // The adapter is kept in a field as well as set on the grid.
                    objPropertyDetailElevatorAdapter = new PropertyDetailElevatorAdapter(this, objInsElevRoomList);
                    GridView gv_pditblElevRoom = FindViewById<GridView>(Resource.Id.gv_p_DERoomData);
                    gv_pditblElevRoom.Adapter = objPropertyDetailElevatorAdapter;
                }
                else
                {
                    Belrinia.Global.Device.State.ZENDATROLog.Debug("There is no Rows at Position the Row Count is:" + 0);
                }
            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }
        }
        /// <summary>
        /// Binds the elevator list to its grid, with the row count in the header.
        /// </summary>
        public void LoadElevatorInformation()
        {
            try
            {
                objInsElevList = null;
                objInsElevList = ViewModel.objInsElevList;
                txt_PElevator = (TextView)FindViewById(Resource.Id.txt_PDElevatorHeader);
                if (objInsElevList != null && objInsElevList.Count > 0)
                {
                    txt_PElevator.Text = HeaderText(txt_PElevator) + " ( " + objInsElevList.Count.ToString() + " ) ";
                    objPropertyElevatorAdapter = new PropertyElevatorAdapter(this, objInsElevList);
                    GridView gv_pditblElev = FindViewById<GridView>(Resource.Id.gv_p_DElevatorData);
                    gv_pditblElev.Adapter = objPropertyElevatorAdapter;
                }
                else
                {
                    Belrinia.Global.Device.State.ZENDATROLog.Debug("There is no Rows at Position the Row Count is:" + 0);
                }
            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }
        }
        /// <summary>
        /// Binds the fire escape list to its grid, with the row count in the header.
        /// </summary>
        public void LoadFireEscapeInformation()
        {
            try
            {
                objInsEscapeList = null;
                objInsEscapeList = ViewModel.objInsEscapeList;
                txt_PFireEsc = (TextView)FindViewById(Resource.Id.txt_PDFireEscHeader);
                if (objInsEscapeList != null && objInsEscapeList.Count > 0)
                {
                    txt_PFireEsc.Text = HeaderText(txt_PFireEsc) + " ( " + objInsEscapeList.Count.ToString() + " ) ";
                    objPropertyFireEscAdapter = new PropertyFireEscAdapter(this, objInsEscapeList);
                    GridView gv_pditblFireEsc = FindViewById<GridView>(Resource.Id.gv_p_DFireEscData);
                    gv_pditblFireEsc.Adapter = objPropertyFireEscAdapter;
                }
                else
                {
                    Belrinia.Global.Device.State.ZENDATROLog.Debug("There is no Rows at Position the Row Count is:" + 0);
                }
            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }
        }
        /// <summary>
        /// Binds the lock box list to its grid, with the row count in the header.
        /// </summary>
        public void LoadLockBoxInformation()
        {
            try
            {
                objInsLockboxList = null;
                objInsLockboxList = ViewModel.objInsLockboxList;

                txt_PLockBox = (TextView)FindViewById(Resource.Id.txt_PDLockboxHeader);
                if (objInsLockboxList != null && objInsLockboxList.Count > 0)
                {
                    txt_PLockBox.Text = HeaderText(txt_PLockBox) + " ( " + objInsLockboxList.Count.ToString() + " ) ";
                    objPropertyLockBoxAdapter = new PropertyLockBoxAdapter(this, objInsLockboxList);
                    GridView gv_pditblLockbox = FindViewById<GridView>(Resource.Id.gv_p_DLockboxData);
                    gv_pditblLockbox.Adapter = objPropertyLockBoxAdapter;
                }
                else
                {
                    Belrinia.Global.Device.State.ZENDATROLog.Debug("There is no Rows at Position the Row Count is:" + 0);
                }
            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }
        }
        /// <summary>
        /// Binds the atrium list to its grid, with the row count in the header.
        /// </summary>
        public void LoadAtriumInformation()
        {
            try
            {
                objInsAtriumList = null;
                objInsAtriumList = ViewModel.objInsAtriumList;

                txt_PAtrium = (TextView)FindViewById(Resource.Id.txt_PDAtriumHeader);
                if (objInsAtriumList != null && objInsAtriumList.Count > 0)
                {
                    txt_PAtrium.Text = HeaderText(txt_PAtrium) + " ( " + objInsAtriumList.Count.ToString() + " ) ";
                    objPropertyAtriumAdapter = new PropertyAtriumAdapter(this, objInsAtriumList);
                    GridView gv_pditblAtrium = FindViewById<GridView>(Resource.Id.gv_p_DAtriumData);
                    gv_pditblAtrium.Adapter = objPropertyAtriumAdapter;
                }
                else
                {
                    Belrinia.Global.Device.State.ZENDATROLog.Debug("There is no Rows at Position the Row Count is:" + 0);
                }
            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }
        }
        /// <summary>
        /// Binds the floor list last in Binding's sequence, then dismisses the progress dialog.
        /// </summary>
        public void LoadFloorFirefloeInformation()
        {
            try
            {
                objInsFloorList = null;
                objInsFloorList = ViewModel.objInsFloorList;

                txt_PAFloor = (TextView)FindViewById(Resource.Id.txt_PDFloorHeader);
                if (objInsFloorList != null && objInsFloorList.Count > 0)
                {
                    txt_PAFloor.Text = HeaderText(txt_PAFloor) + " ( " + objInsFloorList.Count.ToString() + " ) ";
                    objPropertyFloorFireflowAdapter = new PropertyFloorFireflowAdapter(this, objInsFloorList);
                    GridView gv_pditblFloor = FindViewById<GridView>(Resource.Id.gv_p_DFloorData);
                    gv_pditblFloor.Adapter = objPropertyFloorFireflowAdapter;
                }
                else
                {
                    Belrinia.Global.Device.State.ZENDATROLog.Debug("There is no Rows at Position the Row Count is:" + 0);
                }
                // The progress dialog is dismissed here even when the floor list is empty, because
                // this runs after the row check.
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
            }
            catch (Exception exce)
            {
                ViewModel.PageNavagationAlert(exce.Message);
            }

        }
        #endregion Methods
    }   
}
