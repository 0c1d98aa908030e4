/*
 * Shows the signed-in user's inspection work list in a paged grid beside a Google map, and
 * switches between building, permit and hydrant modes through the shared
 * AppGlobal.IsPermitInspection and AppGlobal.IsHydrantInspection flags. OnCreate binds the views,
 * sets the orientation and the heights of the map panel, and starts the map fragment, whose
 * OnMapReady callback frames the camera. OnResume then subscribes the handlers and asks
 * ViewInspectionsViewModel for the first list. When the view model raises
 * evtDueInspectionDataReceived, the paging buttons are set from its MaxIndex and
 * LoadViewInspection binds objInsDueList to the grid. Header buttons re-sort that list in memory,
 * while the filter dialog and the paging buttons issue new view-model queries 100 rows at a time;
 * tapping a row drops a marker and offers registration or inspection actions. OnPause removes each
 * subscription OnResume adds and disposes the dialogs, so the two methods must be changed
 * together.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Maps.Model;
using Android.Gms.Maps;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using ZENDATRO.Global;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.BL;
using RemoteInspection.VM;
using Android.Net;
using Android.Preferences;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The activity keeps the soft keyboard hidden and pans the window instead of resizing it when
    /// a field takes focus. BaseView supplies the typed ViewModel used throughout.
    /// IOnMapReadyCallback is what lets InitMapFragment pass this instance to GetMapAsync, so that
    /// OnMapReady receives the map once it is ready.
    /// </summary>
    [Activity(Label = "Map_Screen", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan)]
    public class ViewInspections : BaseView<ViewInspectionsViewModel>, IOnMapReadyCallback
    {
        #region "Declaration"

        Android.Gms.Maps.Model.LatLngBounds.Builder builder;
        Android.Gms.Maps.Model.LatLngBounds bounds;
        private List<Marker> _Markers;
        /// <summary>
        /// Single picker dialog shared by the zone, group, inspector, order-by and permit-type
        /// lookups. Each lookup dismisses it and builds a fresh Dialog, so only one picker is open
        /// at a time and each grid carries only its own item-click handler. OnResume creates it,
        /// and every lookup handler does nothing while it is null.
        /// </summary>
        private Dialog Lookup;
        /// <summary>
        /// Code lists behind the pickers. The item-click handlers index them by e.Position, so each
        /// must still be the list bound to the open picker's adapter. objGroupList is shared by the
        /// group, inspector and order-by pickers, and whichever opened last owns it.
        /// </summary>
        CodedList objZoneList = null;
        CodedList objGroupList = null;
        CodedList objInspectorList = null;
        CodedList tempGroupList = null;
        CodedList objPermitList = null;
        /// <summary>
        /// The rows currently bound to the grid. LoadViewInspection takes them from the view model,
        /// each header sort replaces them with a reordered copy, and OnListItemClick,
        /// CompoundImageButtonClick and the contact handler index them by grid position. A position
        /// is therefore only meaningful against the most recent sort.
        /// </summary>
        ZENDATRO.Phoenix.Object.Inspection.InsDueList objInsDueList = null;

        /// <summary>
        /// Filter dialog fields. filter_btn_Click looks them up again each time it rebuilds
        /// FilterScreen, so they point at the newest dialog's views and are stale or null before
        /// the first build.
        /// </summary>
        private EditText txt_filterRegNo, txt_filterSateReg, txt_filterLicence, txt_filterAddress;
        private EditText txt_filterOccupancy, txt_filterZone, txt_filterGroup, txt_filterInspector;
        private EditText txt_orderby;

        /// <summary>
        /// Count labels. txt_VIGridCount is fetched again before each write, while the business,
        /// permit and hydrant counters are bound once in OnCreate and filled on each data event.
        /// </summary>
        private TextView txt_VIGridCount, txt_businesscount, txt_permitcount, txt_hydrantcount;
        private const int CUSTOM_DIALOG_ID = 0;
        private const int DIALOG_ID = 1;
        private Button show_btn, cancel_btn, filter_btn, btn_vpri, btn_vnext, mapback_btn;
        private Button btn_filterZonelookup, btn_filterGrouplookup, btn_filterInspectorlookup, btn_orderby;

        private EditText txt_permitId, txt_permitType, txt_permitAdd, txt_permitApplicant;
        private EditText txt_permitMail, txt_permitPhone, txt_permitRegNo, txt_permitLocalID;
        private Button btn_permitShow, btn_permitReset, btn_permitCancel, btn_permitLookUp;

        bool isSearch = false;
        private Button button1;

        private CheckBox chk_showinsDueOnly, chk_showinsDueAll, chk_showAll, chk_DueOnly, chk_DueAll, chk_showmap;

        private Button building_btn, permit_btn, button2, addhydrant_btn, hydrant_btn;

        /// <summary>
        /// Modal "loading" dialog. LoadProgress replaces it when the view model signals a refresh
        /// start, and the data, report and empty-list paths dismiss it. OnPause disposes it and
        /// sets it to null, so every use checks for null first.
        /// </summary>
        private ProgressDialog objProgressDialog;
        /// <summary>
        /// Codes picked in the filter lookups. The text boxes show the matching descriptions, and
        /// these CodeValue strings are what the Show button copies into ViewModel.Zone, Group and
        /// FireInspector. filter_btn_Click resets all three to empty each time the building filter
        /// opens.
        /// </summary>
        private string Zonecode;
        private string Groupcode;
        private string Inspectorcode;
        private Intent intent;
        /// <summary>
        /// IsShowRecord is set when a list is requested and cleared when a result comes back empty.
        /// No shown branch reads it for anything other than that reset.
        /// </summary>
        bool IsShowRecord = false;
        /// <summary>
        /// True only after the filter dialog's Show ran with "due only" checked. The paging
        /// handlers then prefer cmdShowClicked over cmdBindList, so the next page repeats the
        /// filtered query. Every path that returns to the plain due list sets it back to false.
        /// </summary>
        bool IsFilter = false;
        /// <summary>
        /// Created in OnResume and disposed and set to null in OnPause.
        /// ViewModel_evtPageNavagationAlert replaces the error dialog each time it fires. The
        /// filter dialog is built only while FilterScreen is non-null.
        /// </summary>
        private Dialog Errordialog;
        private Dialog FilterScreen;
        /// <summary>
        /// MaxCount holds the total row count reported by ViewModel.MaxIndex. MinCount is the page
        /// size used to spot the last page in ViewModel_evtDueInspectionDataReceived. Starting
        /// values are 0 and 100; RemoveUIDeclaration sets both to int.MinValue.
        /// </summary>
        private int MaxCount = 0, MinCount = 100;
        ViewBindHolder objViewBindHolder = null;
        private Button button3;
        private Button button4, btn_legend;
        private LinearLayout linear_Permit;
        private LinearLayout viewIns_linear;
        private Button buttonLocation;
        private Button buttonDue;
        private Button buttonType;
        private Button buttonContact;
        /// <summary>
        /// Read from the "InspectionType" preference in OnResume. The value "8" switches the screen
        /// to the hydrant-only layout and loads hydrants; any other value gives the building and
        /// permit layout.
        /// </summary>
        private string InspectionType = "";
        /// <summary>
        /// Height declared in the layout for the map panel, read once in OnCreate.
        /// chk_showmap_Click adds it to the grid height when the map is hidden and subtracts it
        /// when the map is shown again.
        /// </summary>
        private int MapViewHeight;
        /// <summary>
        /// Set by OnMapReady and null until then. Methods that touch it either check for null or
        /// run after a row tap, which normally comes after the map is ready.
        /// </summary>
        private GoogleMap _map;
        /// <summary>
        /// Marker for the selected row, created by AddMarkersToMap and replaced by the tapped
        /// marker in _map_MarkerClick. ShowMapView writes its title and snippet.
        /// </summary>
        Marker _Marker;
        /// <summary>
        /// Set to true when SetupMapIfNeeded finishes, whether or not framing succeeded.
        /// RemoveMarkerFromMap clears the map only while it is true and then resets it.
        /// </summary>
        bool mapOpenFirstTime = false;

        /// <summary>
        /// Details of the last tapped row, written by addbuttontomap and read by ShowMapView and
        /// _map_MarkerClick to label the marker. Being static, they are shared by every instance of
        /// this activity and outlive it.
        /// </summary>
        public static long RegID;
        public static string Businessname;
        public static string Location;
        public static string Regnbr;
        /// <summary>
        /// Set in OnCreate from the device coordinates in AppGlobal. OnListItemClick declares a
        /// local with the same name, so row taps do not change this field.
        /// </summary>
        LatLng LocationForCustomIconMarkers;
        private string instype = "";
        private Dialog objDialog;
        private LinearLayout linear_mapview;
        private LinearLayout linearLayout10;
        private LinearLayout linear_showinspection;
        /// <summary>
        /// Default shared preferences. "ShowMap" keeps the map toggle state, "ORDERBY" the last
        /// filter sort order, and "InspectionType" chooses the hydrant layout.
        /// </summary>
        private ISharedPreferences _preferences;
        private Button btn_registration;
        private Button btn_inspection;
        private TextView txt_registartion;
        private TextView txt_inspection;
        private TextView txt_regnbr;
        FragmentTransaction fragTx;

        /// <summary>
        /// IsChkShowMapClicked is true while the map panel is visible, and IsHidemapclicked is its
        /// opposite. ShowMapView fills the marker's info window only when the map is visible, or
        /// when AppGlobal.DeviceSize is 0 and AppGlobal.Orientation is 1.
        /// </summary>
        bool IsChkShowMapClicked = false;
        SelectlookupAdapter objSelectlookupAdapter = null;
        private Dialog LegendDialog;
        bool IsHidemapclicked = false;
        /// <summary>
        /// Tells OnGroupListItemClick which box to fill. The group and inspector lookups set it to
        /// true and the order-by lookup sets it to false, because all three pickers use
        /// objGroupList.
        /// </summary>
        bool IsGroup = false;

        /// <summary>
        /// When true, OnPause calls Finish, so leaving through the back key or the registration,
        /// inspection or map-back buttons closes this screen. ViewModel_evtPageNavagationAlert sets
        /// it back to false.
        /// </summary>
        bool IsBackCalled = false;
        bool IsItemClick = false;
        /// <summary>
        /// Adapter currently on the grid. Each load or sort builds a new one at
        /// ViewModel.CurrentIndex, and OnPause drops the reference.
        /// </summary>
        ViewInspectionAdapter objViewInspectionAdapter;
        private GridView List_pi;

        /// <summary>
        /// Custom captions and field-usage flags for the filter dialog, read from
        /// AppGlobal.AllRepositoryList by fixed keys each time the building filter opens.
        /// </summary>
        char lblStateIDNbrFieldUsage, lblLicensenbrFieldUsage, lblMunicipalityFieldUsage, lblZoneCustomNameFieldUsage, lblInsGroupFieldUsage;
        string lblSysNbr, lblStateIDNbr, lblLicensenbr, lblMunicipality, lblZoneCustomName, lblInsGroup;
        /// <summary>
        /// Row display mode handed to each ViewInspectionAdapter. It is set to "Due", "ShowAll",
        /// "LastInsDttm" or "Reg" as the list type and order change, and the adapter is rebuilt
        /// with it on every load or sort.
        /// </summary>
        string type = "";
        /// <summary>
        /// Header captions without the sort arrow. Each header click resets the other headers to
        /// these and rebuilds its own as caption plus " v" or " ^". OnResume captures them, and
        /// each data event refreshes strbutton1 and strbutton2 with the arrows stripped.
        /// </summary>
        string strbutton1 = "", strbutton2 = "", strbutton3 = "", strbutton4 = "";
        /// <summary>
        /// Holds "ResumeLoading" from OnResume until the first LoadViewInspection, which blocks the
        /// "Last Inspected" alert on that first load. LoadViewInspection and OnPause reset it to
        /// empty.
        /// </summary>
        string loadResumemsg = "";
        /// <summary>
        /// Plain captions of the four permit-mode headers, captured in OnResume for the same arrow
        /// handling as strbutton1 to strbutton4.
        /// </summary>
        string strlocationbutton = "", strduebutton = "", strtypebutton = "", strContactbutton = "";
        /// <summary>
        /// Scratch list. Each sort puts its reordered copy here and then makes objInsDueList point
        /// to it.
        /// </summary>
        ZENDATRO.Phoenix.Object.Inspection.InsDueList objInsDueOrderList;
        /// <summary>
        /// Sort direction toggles, one per header button. In every header handler, 0 means the next
        /// click sorts ascending and sets the toggle to 1, and any other value sorts descending and
        /// sets it to 0. The toggles are independent, so switching columns keeps each column's own
        /// direction.
        /// </summary>
        int OrderbyCount;
        int OrderbyRowCount;
        int OrderbystateIDCount;
        int OrderbyZoneCount;
        int OrderbyPermitCount;
        int OrderbyPermitDueCount;
        int OrderbyPermitTypeCount;
        int OrderbyPermitContactCount;
        #endregion


        #region "Screen Overrides"
        /// <summary>
        /// Inflates the ViewInspections layout. The FindViewById calls in OnCreate need this
        /// content view to be in place before they run. A failure is routed to ErrorNavagation
        /// instead of crashing.
        /// </summary>
        protected override void OnViewModelSet()
        {
            try
            {
                SetContentView(Resource.Layout.ViewInspections);
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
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
        /// Binds the screen's views and restores the map-panel state, but only when a user is
        /// logged on; otherwise it hands over to LoginView.DoLogin and binds nothing. Handlers are
        /// attached later in OnResume, not here.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            // A VmPolicy built with no detections replaces any existing VM policy, so no VM-level
            // StrictMode checks run. That includes file-URI exposure, which matters for the file:
            // URI that ViewModel_evtReportDataReceived gives to a PDF viewer.
            StrictMode.SetVmPolicy(new StrictMode.VmPolicy.Builder().Build());
            base.OnCreate(bundle);
            try
            {
                ViewModel.Debug("OnCreate method calling");
                if (AppGlobal.objCurLogOn != null)
                {
                    _preferences = PreferenceManager.GetDefaultSharedPreferences(this);
                    // Requests the sensor-based version of the other orientation from the one
                    // stored in AppGlobal.Orientation: a stored portrait value requests sensor
                    // landscape, and a stored landscape value requests sensor portrait. Any other
                    // value leaves the orientation alone.
                    if (AppGlobal.Orientation == (int)ScreenOrientation.Portrait)
                    {
                        RequestedOrientation = ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == (int)ScreenOrientation.Landscape)
                    {
                        RequestedOrientation = ScreenOrientation.SensorPortrait;
                    }
                    // Starts in the due-only list, so the adapter mode, the checked "due only" box
                    // and the "Due" caption agree before the first data arrives.
                    type = "Due";
                    chk_showinsDueOnly = FindViewById<CheckBox>(Resource.Id.chk_showinsDueOnly);
                    chk_showinsDueAll = FindViewById<CheckBox>(Resource.Id.chk_showinsDueAll);
                    chk_showAll = FindViewById<CheckBox>(Resource.Id.chk_showAll);
                    building_btn = FindViewById<Button>(Resource.Id.building_btn);
                    permit_btn = FindViewById<Button>(Resource.Id.permit_btn);
                    addhydrant_btn = FindViewById<Button>(Resource.Id.addhydrant_btn);
                    hydrant_btn = FindViewById<Button>(Resource.Id.hydrant_btn);
                    chk_showinsDueOnly.Checked = true;
                    chk_showinsDueOnly.Enabled = true;
                    filter_btn = FindViewById<Button>(Resource.Id.filter_btn);
                    btn_vpri = FindViewById<Button>(Resource.Id.btn_vpri);
                    btn_vnext = FindViewById<Button>(Resource.Id.btn_vnext);
                    button2 = FindViewById<Button>(Resource.Id.button2);
                    mapback_btn = FindViewById<Button>(Resource.Id.mapback_btn);
                    button1 = FindViewById<Button>(Resource.Id.button1);
                    button3 = FindViewById<Button>(Resource.Id.button3);
                    button4 = FindViewById<Button>(Resource.Id.button4);
                    buttonLocation = FindViewById<Button>(Resource.Id.buttonLocation);
                    buttonDue = FindViewById<Button>(Resource.Id.buttonDue);
                    buttonType = FindViewById<Button>(Resource.Id.buttonType);
                    buttonContact = FindViewById<Button>(Resource.Id.buttonContact);
                    linear_Permit = FindViewById<LinearLayout>(Resource.Id.linear_Permit);
                    viewIns_linear = FindViewById<LinearLayout>(Resource.Id.viewIns_linear);
                    btn_legend = FindViewById<Button>(Resource.Id.btn_legend);
                    if (chk_showinsDueOnly.Checked)
                    {
                        button1.Text = "Due";
                    }
                    // Both paging buttons stay disabled until
                    // ViewModel_evtDueInspectionDataReceived sees more than one page of rows.
                    btn_vnext.Enabled = false;
                    btn_vpri.Enabled = false;

                    txt_businesscount = FindViewById<TextView>(Resource.Id.txt_businesscount);
                    txt_permitcount = FindViewById<TextView>(Resource.Id.txt_permitcount);
                    txt_hydrantcount = FindViewById<TextView>(Resource.Id.txt_hydrantcount);
                    linear_mapview = FindViewById<LinearLayout>(Resource.Id.linear_mapview);
                    chk_showmap = FindViewById<CheckBox>(Resource.Id.chk_showmap);
                    btn_registration = FindViewById<Button>(Resource.Id.btn_registration);
                    btn_inspection = FindViewById<Button>(Resource.Id.btn_inspection);
                    List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                    linearLayout10 = FindViewById<LinearLayout>(Resource.Id.linearLayout10);
                    txt_registartion = FindViewById<TextView>(Resource.Id.txt_registartion);
                    txt_inspection = FindViewById<TextView>(Resource.Id.txt_inspection);
                    txt_regnbr = FindViewById<TextView>(Resource.Id.txt_regnbr);
                    txt_regnbr.SetTextColor(Android.Graphics.Color.Gray);
                    // Taken from the layout's declared height before any toggle changes the
                    // heights, so later additions and subtractions work from the original panel
                    // size.
                    MapViewHeight = linear_mapview.LayoutParameters.Height;
                    try
                    {
                        // The map toggle is offered only when AppGlobal.Orientation holds the
                        // landscape value. A true "ShowMap" preference means the box is checked
                        // and the map panel is hidden; the naming is inverted compared with the
                        // label.
                        if (AppGlobal.Orientation == (int)ScreenOrientation.Landscape)
                        {
                            chk_showmap.Visibility = ViewStates.Visible;
                            if (_preferences.GetBoolean("ShowMap", false))
                            {
                                chk_showmap.Checked = true;
                                IsChkShowMapClicked = false;
                                IsHidemapclicked = true;
                                linear_mapview.Visibility = ViewStates.Gone;

                                // With the map hidden, the grid and its container get fixed pixel
                                // heights chosen by AppGlobal.DeviceSize: sizes 7, 8 and 10 have
                                // their own pair, and any other value uses the last pair.
                                if (AppGlobal.DeviceSize == 7)
                                {
                                    List_pi.LayoutParameters.Height = 710;
                                    linearLayout10.LayoutParameters.Height = 780;
                                }
                                else if (AppGlobal.DeviceSize == 8)
                                {
                                    List_pi.LayoutParameters.Height = 915;
                                    linearLayout10.LayoutParameters.Height = 1005;
                                }
                                else if (AppGlobal.DeviceSize == 10)
                                {
                                    List_pi.LayoutParameters.Height = 1460;
                                    linearLayout10.LayoutParameters.Height = 1670;
                                }
                                else
                                {
                                    List_pi.LayoutParameters.Height = 965;
                                    linearLayout10.LayoutParameters.Height = 1030;
                                }

                            }
                            else
                            {
                                // Map visible: the grid keeps its layout height, and the
                                // registration-number label stays invisible until a row is tapped.
                                chk_showmap.Checked = false;
                                IsChkShowMapClicked = true;
                                IsHidemapclicked = false;
                                txt_regnbr.Visibility = ViewStates.Invisible;
                                linear_mapview.Visibility = ViewStates.Visible;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        ViewModel.ErrorNavagation(ex);
                    }
                    // Start location for markers, taken from the device coordinates held in
                    // AppGlobal.
                    LocationForCustomIconMarkers = new LatLng(AppGlobal.Latitude, AppGlobal.Longitude);
                    // Starts loading the map asynchronously. The map object arrives later through
                    // OnMapReady, so nothing in OnCreate may use _map.
                    InitMapFragment();
                }
                else
                {
                    LoginView.DoLogin();
                }

                ViewModel.Debug("OnCreate method calling completed");
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }
        #endregion

        /// <summary>
        /// Called when the map is ready.
        /// </summary>
        /// <param name="googleMap">Google map.</param>
        public void OnMapReady(GoogleMap googleMap)
        {
            // Keeps the map and frames the initial camera. Any exception here is caught and not
            // reported.
            try
            {
                _map = googleMap;
                SetupMapIfNeeded();
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Copies the permit filter fields into the view model and runs the permit query. It acts
        /// only while FilterScreen exists, and it dismisses the dialog before reading the text
        /// boxes, which are still readable after dismissal.
        /// </summary>
        private void PermitShowBtnClicked(object sender, EventArgs args)
        {
            if (FilterScreen != null)
            {
                FilterScreen.Dismiss();

                ViewModel.PermitID = txt_permitId.Text;
                ViewModel.PermitType = txt_permitType.Text;
                ViewModel.PermitAdd = txt_permitAdd.Text;
                ViewModel.PermitApplicant = txt_permitApplicant.Text;
                ViewModel.PermitMail = txt_permitMail.Text;
                ViewModel.PermitPhone = txt_permitPhone.Text;
                ViewModel.PermitRegisterNo = txt_permitRegNo.Text;
                // The local-ID field is sent as the permit license number.
                ViewModel.PermitLicenseNo = txt_permitLocalID.Text;
                ViewModel.cmdPermitShowClicked.Execute();
            }
        }

        /// <summary>
        /// Clears every permit filter field without running a query, so the user can enter new
        /// criteria and press Show.
        /// </summary>
        private void PermitResetBtnClicked(object sender, EventArgs args)
        {
            txt_permitId.Text = string.Empty;
            txt_permitType.Text = string.Empty;
            txt_permitAdd.Text = string.Empty;
            txt_permitApplicant.Text = string.Empty;
            txt_permitMail.Text = string.Empty;
            txt_permitPhone.Text = string.Empty;
            txt_permitRegNo.Text = string.Empty;
            txt_permitLocalID.Text = string.Empty;

        }

        /// <summary>
        /// Closes the permit filter dialog without running a query.
        /// </summary>
        private void PermitCancelBtnClicked(object sender, EventArgs args)
        {
            FilterScreen.Cancel();
        }

        /// <summary>
        /// Opens the permit-type picker for the logged-on jurisdiction. OnPermitTypeListItemClick
        /// handles the choice. The picker opens only while Lookup is non-null, meaning after
        /// OnResume.
        /// </summary>
        private void PermitLookUpClicked(object sender, EventArgs args)
        {
            try
            {
                CodedVM objCodedVM = null;
                objCodedVM = new CodedVM();
                if (Lookup != null)
                {
                    Lookup.Dismiss();
                    // A new Dialog gives this picker a clean grid with only its own click handler,
                    // instead of piling handlers onto an old grid.
                    Lookup = new Dialog(this);
                    Lookup.SetContentView(Resource.Layout.selectlookup);
                    Lookup.OnCreatePanelView(Resource.Drawable.common_full_open_on_phone);
                    ((LinearLayout)Lookup.FindViewById(Resource.Id.inslyt_listValue)).Visibility = ViewStates.Gone;
                    Lookup.SetTitle(" Permit Type ");
                    objPermitList = new CodedList();

                    objPermitList = objCodedVM.GetPermitTypeList(AppGlobal.objCurLogOn.iJurisID);

                    // When the list is null or empty, the grid gets no adapter, but the empty
                    // dialog still shows.
                    if (objPermitList != null && objPermitList.Count > 0)
                    {
                        var lookupListView = (GridView)Lookup.FindViewById(Resource.Id.inslistlookup);
                        objSelectlookupAdapter = new SelectlookupAdapter(this, objPermitList, 1);
                        lookupListView.Adapter = objSelectlookupAdapter;
                        lookupListView.ItemClick += OnPermitTypeListItemClick;
                    }
                    Lookup.Show();
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }

        }

        /// <summary>
        /// Shows the popup screen filter button click.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="args">The arguments.</param>
        private void filter_btn_Click(object obj, EventArgs args)
        {
            if (AppGlobal.IsPermitInspection)
            {
                try
                {
                    ViewModel.Debug("Permit - Filter screen method calling");
                    // Entering the permit filter clears the due and hydrant flags, so later
                    // branches act in permit mode only.
                    AppGlobal.IsDueInspection = false;
                    AppGlobal.IsHydrantInspection = false;
                    // OnPause sets FilterScreen to null, so the dialog can be rebuilt only after
                    // OnResume has created a placeholder.
                    if (FilterScreen != null)
                    {
                        FilterScreen.Dismiss();
                        FilterScreen = new Dialog(this);
                        FilterScreen.Window.SetSoftInputMode(SoftInput.StateHidden);
                        // RequestFeature must come before SetContentView on an Android window; the
                        // other order throws.
                        FilterScreen.Window.RequestFeature(WindowFeatures.CustomTitle);
                        FilterScreen.SetContentView(Resource.Layout.Filterscreen_permit);
                        FilterScreen.SetCanceledOnTouchOutside(false);

                        txt_permitId = FilterScreen.FindViewById<EditText>(Resource.Id.txt_permitId);
                        txt_permitType = FilterScreen.FindViewById<EditText>(Resource.Id.txt_permitType);
                        txt_permitAdd = FilterScreen.FindViewById<EditText>(Resource.Id.txt_permitAdd);
                        txt_permitApplicant = FilterScreen.FindViewById<EditText>(Resource.Id.txt_permitApplicant);
                        txt_permitMail = FilterScreen.FindViewById<EditText>(Resource.Id.txt_permitMail);
                        txt_permitPhone = FilterScreen.FindViewById<EditText>(Resource.Id.txt_permitPhone);
                        txt_permitRegNo = FilterScreen.FindViewById<EditText>(Resource.Id.txt_permitRegNo);
                        txt_permitLocalID = FilterScreen.FindViewById<EditText>(Resource.Id.txt_permitLocalID);
                        btn_permitShow = FilterScreen.FindViewById<Button>(Resource.Id.btn_permitShow);
                        btn_permitReset = FilterScreen.FindViewById<Button>(Resource.Id.btn_permitReset);
                        btn_permitCancel = FilterScreen.FindViewById<Button>(Resource.Id.btn_permitCancel);
                        btn_permitLookUp = FilterScreen.FindViewById<Button>(Resource.Id.btn_permitLookUp);

                        // Removing before adding leaves exactly one subscription per handler on
                        // these buttons.
                        btn_permitLookUp.Click -= PermitLookUpClicked;
                        btn_permitLookUp.Click += PermitLookUpClicked;

                        btn_permitShow.Click -= PermitShowBtnClicked;
                        btn_permitShow.Click += PermitShowBtnClicked;

                        btn_permitReset.Click -= PermitResetBtnClicked;
                        btn_permitReset.Click += PermitResetBtnClicked;

                        btn_permitCancel.Click -= PermitCancelBtnClicked;
                        btn_permitCancel.Click += PermitCancelBtnClicked;

                        FilterScreen.Show();
                    }
                }
                catch (Exception ex)
                {
                    ViewModel.ErrorNavagation(ex);
                }
            }
            else
            {
                try
                {
                    ViewModel.Debug("Inspection - Filter screen method calling");
                    // Clears every building filter value in the view model and the picked codes
                    // before the dialog opens. Criteria from an earlier Show do not carry over,
                    // even if this dialog is later cancelled.
                    AppGlobal.IsPermitInspection = false;
                    AppGlobal.IsHydrantInspection = false;
                    ViewModel.RegNo = "";
                    ViewModel.StateReg = "";
                    ViewModel.LicenseNo = "";
                    ViewModel.FilterAddress = "";
                    ViewModel.Occupancy = "";
                    ViewModel.Zone = "";
                    ViewModel.Group = "";
                    ViewModel.FireInspector = "";
                    ViewModel.OrderBy = "";
                    Zonecode = "";
                    Groupcode = "";
                    Inspectorcode = "";
                    // The three list checkboxes become visible again, because permit and hydrant
                    // loads hide them.
                    chk_showinsDueAll.Visibility = ViewStates.Visible;
                    chk_showAll.Visibility = ViewStates.Visible;
                    chk_showinsDueOnly.Visibility = ViewStates.Visible;


                    if (FilterScreen != null)
                    {
                        FilterScreen.Dismiss();
                        FilterScreen = new Dialog(this);
                        FilterScreen.Window.SetSoftInputMode(SoftInput.StateHidden);
                        FilterScreen.SetContentView(Resource.Layout.filterscreenNew);
                        FilterScreen.SetCanceledOnTouchOutside(false);
                        // This first width is replaced after Show, when the window layout is set
                        // to match the parent width.
                        FilterScreen.Window.SetLayout(600, LinearLayout.LayoutParams.WrapContent);
                        FilterScreen.SetTitle("Filter Screen");

                        TextView lbl_FilterScreenSysNbr = FilterScreen.FindViewById<TextView>(Resource.Id.lbl_FilterScreenSysNbr);
                        TextView lbl_FilterScreenStateRegNbr = FilterScreen.FindViewById<TextView>(Resource.Id.lbl_FilterScreenStateRegNbr);
                        TextView lbl_FilterScreenLicenseNbr = FilterScreen.FindViewById<TextView>(Resource.Id.lbl_FilterScreenLicenseNbr);
                        TextView lbl_FilterScreenInspZone = FilterScreen.FindViewById<TextView>(Resource.Id.lbl_FilterScreenInspZone);
                        TextView lbl_FilterScreenInspGroup = FilterScreen.FindViewById<TextView>(Resource.Id.lbl_FilterScreenInspGroup);
                        // Captions come from AppGlobal.AllRepositoryList by fixed keys. Each falls
                        // back to a built-in caption when empty, except the system-number label,
                        // which keeps the layout's text.
                        lblStateIDNbr = AppGlobal.AllRepositoryList.GetValue(7410004);
                        lblLicensenbr = AppGlobal.AllRepositoryList.GetValue(7410003);
                        lblZoneCustomName = AppGlobal.AllRepositoryList.GetValue(7410014);
                        lblInsGroup = AppGlobal.AllRepositoryList.GetValue(7410015);
                        lblStateIDNbrFieldUsage = AppGlobal.AllRepositoryList.GetFieldUsage(7410004);
                        lblLicensenbrFieldUsage = AppGlobal.AllRepositoryList.GetFieldUsage(7410003);
                        lblZoneCustomNameFieldUsage = AppGlobal.AllRepositoryList.GetFieldUsage(7410014);
                        lblInsGroupFieldUsage = AppGlobal.AllRepositoryList.GetFieldUsage(7410015);
                        lblSysNbr = AppGlobal.AllRepositoryList.GetValue(7410002);

                        if (!string.IsNullOrEmpty(lblSysNbr))
                        {
                            lbl_FilterScreenSysNbr.Text = lblSysNbr;
                        }
                        if (!string.IsNullOrEmpty(lblStateIDNbr))
                        {
                            lbl_FilterScreenStateRegNbr.Text = lblStateIDNbr;
                        }
                        else
                        {
                            lbl_FilterScreenStateRegNbr.Text = "State ID#";
                        }
                        if (!string.IsNullOrEmpty(lblLicensenbr))
                        {
                            lbl_FilterScreenLicenseNbr.Text = lblLicensenbr;
                        }
                        else
                        {
                            lbl_FilterScreenLicenseNbr.Text = "License#";
                        }

                        if (!string.IsNullOrEmpty(lblZoneCustomName))
                        {
                            lbl_FilterScreenInspZone.Text = lblZoneCustomName;
                        }
                        else
                        {
                            lbl_FilterScreenInspZone.Text = "Inspection Zone";
                        }
                        if (!string.IsNullOrEmpty(lblInsGroup))
                        {
                            lbl_FilterScreenInspGroup.Text = lblInsGroup;
                        }
                        else
                        {
                            lbl_FilterScreenInspGroup.Text = "Inspection Group";
                        }

                        btn_filterZonelookup = FilterScreen.FindViewById<Button>(Resource.Id.btn_filterZonelookup);
                        btn_filterGrouplookup = FilterScreen.FindViewById<Button>(Resource.Id.btn_filterGrouplookup);
                        btn_filterInspectorlookup = FilterScreen.FindViewById<Button>(Resource.Id.btn_filterInspectorlookup);
                        btn_orderby = FilterScreen.FindViewById<Button>(Resource.Id.btn_orderby);
                        txt_filterRegNo = FilterScreen.FindViewById<EditText>(Resource.Id.txt_filterRegNo);
                        txt_filterSateReg = FilterScreen.FindViewById<EditText>(Resource.Id.txt_filterSateReg);
                        txt_filterLicence = FilterScreen.FindViewById<EditText>(Resource.Id.txt_filterLicence);
                        txt_filterAddress = FilterScreen.FindViewById<EditText>(Resource.Id.txt_filterAddress);
                        txt_filterOccupancy = FilterScreen.FindViewById<EditText>(Resource.Id.txt_filterOccupancy);
                        txt_filterZone = FilterScreen.FindViewById<EditText>(Resource.Id.txt_filterZone);
                        txt_filterGroup = FilterScreen.FindViewById<EditText>(Resource.Id.txt_filterGroup);
                        txt_filterInspector = FilterScreen.FindViewById<EditText>(Resource.Id.txt_filterInspector);
                        txt_orderby = FilterScreen.FindViewById<EditText>(Resource.Id.txt_orderby);

                        chk_DueOnly = FilterScreen.FindViewById<CheckBox>(Resource.Id.chk_DueOnly);
                        chk_DueAll = FilterScreen.FindViewById<CheckBox>(Resource.Id.chk_DueAll);

                        // Defaults to all registrations ordered by inspection due date. The
                        // due/all choice then decides which query Show runs.
                        chk_DueAll.Checked = true;
                        txt_orderby.Text = "Inspection Due Date";

                        // The two checkboxes work as a pair: clicking one sets the other to the
                        // opposite state, so exactly one stays checked. button1's caption follows
                        // the box clicked, whatever its new state.
                        chk_DueOnly.Click += (object c, EventArgs e) =>
                        {
                            button1.Text = "Due";
                            if (chk_DueOnly.Checked)
                            {
                                chk_DueAll.Checked = false;
                            }
                            else
                            {
                                chk_DueAll.Checked = true;
                            }
                        };
                        chk_DueAll.Click += (object c, EventArgs e) =>
                        {
                            button1.Text = "Reg#";
                            if (chk_DueAll.Checked)
                            {
                                chk_DueOnly.Checked = false;
                            }
                            else
                            {
                                chk_DueOnly.Checked = true;
                            }
                        };

                        CodedBL objCodedBL = new CodedBL();
                        // Captured by the lookup delegates below, which fetch their code lists
                        // through it when clicked.
                        CodedVM objCodedVM = new RemoteInspection.VM.CodedVM();

                        // The delegates are added with += on every rebuild, but each rebuild finds
                        // new buttons, so each button holds a single handler.
                        btn_filterZonelookup.Click += delegate (object c, EventArgs e)
                        {
                            try
                            {
                                if (Lookup != null)
                                {
                                    Lookup.Dismiss();
                                    Lookup = new Dialog(this);
                                    Lookup.SetContentView(Resource.Layout.selectlookup);
                                    Lookup.OnCreatePanelView(Resource.Drawable.common_full_open_on_phone);
                                    ((LinearLayout)Lookup.FindViewById(Resource.Id.inslyt_listValue)).Visibility = ViewStates.Gone;
                                    Lookup.SetTitle(" Zone ");
                                    objZoneList = new CodedList();
                                    // Zone codes are fetched with a fixed list key for the
                                    // logged-on jurisdiction. OnZoneListItemClick reads
                                    // objZoneList by the same position.
                                    objZoneList = objCodedVM.GetCodeList("3081", AppGlobal.objCurLogOn.iJurisID);
                                    if (objZoneList != null && objZoneList.Count > 0)
                                    {
                                        var lookupListView = (GridView)Lookup.FindViewById(Resource.Id.inslistlookup);
                                        objSelectlookupAdapter = new SelectlookupAdapter(this, objZoneList, 1);
                                        lookupListView.Adapter = objSelectlookupAdapter;
                                        lookupListView.ItemClick += OnZoneListItemClick;
                                    }
                                    Lookup.Show();
                                }
                            }
                            catch (Exception ex)
                            {
                                ViewModel.ErrorNavagation(ex);
                            }
                        };

                        btn_filterGrouplookup.Click += delegate (object c, EventArgs e)
                        {
                            try
                            {
                                if (Lookup != null)
                                {
                                    Lookup.Dismiss();
                                    // Tells OnGroupListItemClick to fill the group box and
                                    // Groupcode instead of the order-by box.
                                    IsGroup = true;
                                    Lookup = new Dialog(this);
                                    Lookup.SetContentView(Resource.Layout.selectlookup);
                                    Lookup.OnCreatePanelView(Resource.Drawable.common_full_open_on_phone);
                                    ((LinearLayout)Lookup.FindViewById(Resource.Id.inslyt_listValue)).Visibility = ViewStates.Gone;
                                    Lookup.SetTitle(" Group ");
                                    objGroupList = new CodedList();
                                    // The group list is fetched with another fixed key and stored
                                    // in objGroupList, which the shared group/order-by handler
                                    // reads.
                                    objGroupList = objCodedVM.GetCodeList("5710", AppGlobal.objCurLogOn.iJurisID);
                                    if (objGroupList != null && objGroupList.Count > 0)
                                    {
                                        var lookupListView = (GridView)Lookup.FindViewById(Resource.Id.inslistlookup);
                                        objSelectlookupAdapter = new SelectlookupAdapter(this, objGroupList, 1);
                                        lookupListView.Adapter = objSelectlookupAdapter;
                                        lookupListView.ItemClick += OnGroupListItemClick;
                                    }
                                    Lookup.Show();
                                }
                            }
                            catch (Exception ex)
                            {
                                ViewModel.ErrorNavagation(ex);
                            }
                        };

                        btn_filterInspectorlookup.Click += delegate (object c, EventArgs e)
                        {
                            try
                            {
                                if (Lookup != null)
                                {
                                    Lookup.Dismiss();
                                    // The inspector picker also puts its list into objGroupList,
                                    // because OnInspectorListItemClick reads from there. The list
                                    // comes from PersonnelBL, not CodedVM, and its adapter uses
                                    // mode 2.
                                    IsGroup = true;
                                    Lookup = new Dialog(this);
                                    Lookup.SetContentView(Resource.Layout.selectlookup);
                                    Lookup.OnCreatePanelView(Resource.Drawable.common_full_open_on_phone);
                                    ((LinearLayout)Lookup.FindViewById(Resource.Id.inslyt_listValue)).Visibility = ViewStates.Gone;
                                    Lookup.SetTitle(" Inspector ");
                                    PersonnelBL objPersonnelBL = new PersonnelBL();
                                    objGroupList = new CodedList();
                                    objGroupList = objPersonnelBL.GetPFCodeList();
                                    if (objGroupList != null && objGroupList.Count > 0)
                                    {
                                        var lookupListView = (GridView)Lookup.FindViewById(Resource.Id.inslistlookup);
                                        objSelectlookupAdapter = new SelectlookupAdapter(this, objGroupList, 2);
                                        lookupListView.Adapter = objSelectlookupAdapter;
                                        lookupListView.ItemClick += OnInspectorListItemClick;
                                    }
                                    Lookup.Show();
                                }
                            }
                            catch (Exception ex)
                            {
                                ViewModel.ErrorNavagation(ex);
                            }
                        };

                        // Order-by picker. IsGroup is false so the shared handler writes the
                        // choice into txt_orderby. The shared handler is removed before it is
                        // added, so it is attached once.
                        btn_orderby.Click += delegate (object c, EventArgs e)
                        {
                            try
                            {
                                if (Lookup != null)
                                {
                                    Lookup.Dismiss();
                                    IsGroup = false;
                                    Lookup = new Dialog(this);
                                    Lookup.SetContentView(Resource.Layout.selectlookup);
                                    Lookup.OnCreatePanelView(Resource.Drawable.common_full_open_on_phone);
                                    ((LinearLayout)Lookup.FindViewById(Resource.Id.inslyt_listValue)).Visibility = ViewStates.Gone;
                                    Lookup.SetTitle(" Order By ");
                                    objGroupList = new CodedList();
                                    tempGroupList = new CodedList();
                                    objGroupList = objCodedVM.GetCodeList("ORDERBY", AppGlobal.objCurLogOn.iJurisID);
                                    // With "all registrations" checked, the "Last Inspected"
                                    // choice is dropped, since that order is only used with the
                                    // due list. Example: [Inspection Due Date, Last Inspected,
                                    // Business] becomes [Inspection Due Date, Business].
                                    if (chk_DueAll.Checked)
                                    {
                                        for (int i = 0; i < objGroupList.Count; i++)
                                        {
                                            if (objGroupList[i].Description != "Last Inspected")
                                            {
                                                tempGroupList.Add(objGroupList[i]);
                                            }
                                        }
                                        objGroupList = tempGroupList;
                                    }
                                    if (objGroupList != null && objGroupList.Count > 0)
                                    {
                                        var lookupListView = (GridView)Lookup.FindViewById(Resource.Id.inslistlookup);
                                        objSelectlookupAdapter = new SelectlookupAdapter(this, objGroupList, 1);
                                        lookupListView.Adapter = objSelectlookupAdapter;
                                        lookupListView.ItemClick -= OnGroupListItemClick;
                                        lookupListView.ItemClick += OnGroupListItemClick;
                                    }
                                    Lookup.Show();
                                }
                            }
                            catch (Exception ex)
                            {
                                ViewModel.ErrorNavagation(ex);
                            }
                        };

                        show_btn = (Button)FilterScreen.FindViewById(Resource.Id.filterScreenshow_btn);
                        // Runs the chosen query from the first page. MaxCount and CurrentIndex are
                        // reset so paging starts over, and the dialog's values are copied into the
                        // view model before any command runs.
                        show_btn.Click += (object c, EventArgs e) =>
                        {
                            try
                            {
                                MaxCount = 0;
                                ViewModel.CurrentIndex = 0;
                                ViewModel.RegNo = txt_filterRegNo.Text;
                                ViewModel.StateReg = txt_filterSateReg.Text;
                                ViewModel.LicenseNo = txt_filterLicence.Text;
                                ViewModel.FilterAddress = txt_filterAddress.Text;
                                ViewModel.Occupancy = txt_filterOccupancy.Text;
                                ViewModel.Zone = Zonecode;
                                ViewModel.Group = Groupcode;
                                ViewModel.FireInspector = Inspectorcode;
                                ViewModel.OrderBy = txt_orderby.Text;

                                // Saved so OnResume can restore ViewModel.OrderBy the next time
                                // the screen opens.
                                _preferences.Edit().PutString("ORDERBY", ViewModel.OrderBy).Commit();

                                // Due-only query. IsFilter becomes true so paging repeats
                                // cmdShowClicked. button1 and the adapter type follow the chosen
                                // order: "Last Inspected" gives "Last Insp" and "LastInsDttm",
                                // anything else gives "Due". The main checkboxes are set to
                                // due-only to match.
                                if (chk_DueOnly.Checked)
                                {
                                    IsFilter = true;
                                    IsShowRecord = true;
                                    if (txt_orderby.Text == "Last Inspected")
                                    {
                                        button1.Text = "Last Insp";
                                        type = "LastInsDttm";
                                    }
                                    else
                                    {
                                        button1.Text = "Due";
                                        type = "Due";
                                    }
                                    chk_showinsDueAll.Checked = false;
                                    chk_showinsDueOnly.Checked = true;
                                    chk_showAll.Checked = false;
                                    ViewModel.cmdShowClicked.Execute();
                                }
                                else if (chk_DueAll.Checked)
                                {
                                    chk_showinsDueAll.Checked = false;
                                    chk_showinsDueOnly.Checked = false;
                                    chk_showAll.Checked = true;
                                    if (txt_orderby.Text != "Last Inspected")
                                    {
                                        button1.Text = "Reg#";
                                        type = "ShowAll";
                                    }

                                    IsFilter = false;
                                    IsShowRecord = true;
                                    // Both conditions hold at this point, so picking "Last
                                    // Inspected" with all registrations shows the alert and runs
                                    // no query. Any other order runs cmdFilterRegClicked.
                                    if (txt_orderby.Text == "Last Inspected")
                                    {
                                        if (ViewModel.OrderBy == "Last Inspected" & chk_showAll.Checked == true)
                                        {


                                            ViewModel.NavagationErrorMsg = "Last Inspected Data available For Due Inspection Only";
                                            ViewModel_evtPageNavagationAlert();
                                        }
                                    }
                                    else
                                    {
                                        ViewModel.cmdFilterRegClicked.Execute();
                                    }
                                }

                                // Reached after either branch. An exception skips it and leaves
                                // the dialog open behind the error navigation.
                                FilterScreen.Dismiss();
                            }
                            catch (Exception ex)
                            {
                                ViewModel.ErrorNavagation(ex);
                            }
                        };

                        // Cancel closes the dialog without copying anything. The view-model values
                        // cleared when the dialog opened stay cleared.
                        cancel_btn = (Button)FilterScreen.FindViewById(Resource.Id.cancel_btn);
                        cancel_btn.Click += (object c, EventArgs e) =>
                        {
                            FilterScreen.Cancel();
                        };
                        FilterScreen.Show();
                        FilterScreen.Window.SetLayout(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                    }
                    ViewModel.Debug("Filter screen method calling completed");
                }
                catch (Exception ex)
                {
                    ViewModel.ErrorNavagation(ex);
                }
            }
        }

        /// <summary>
        /// Called when build button is clicked.
        /// </summary>
        private void BuildingInspectionClicked()
        {
            try
            {
                // This is the default start: the due building list with filtering off, so paging
                // reissues cmdBindList.
                AppGlobal.IsPermitInspection = false;
                IsFilter = false;
                IsShowRecord = true;
                button1.Text = "Due";
                type = "Due";
                chk_showinsDueAll.Checked = false;
                chk_showinsDueOnly.Checked = true;
                chk_showAll.Checked = false;
                button2.Text = "Business";
                // The grid is filled only when the view model raises evtDueInspectionDataReceived,
                // and OnResume subscribes that handler before it calls this method.
                ViewModel.cmdBuildingClicked.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Previouss the search due list.
        /// </summary>
        private void PreviousSearchDueList()
        {
            try
            {
                AppGlobal.IsPermitInspection = false;

                chk_showinsDueAll.Checked = false;
                chk_showinsDueOnly.Checked = false;
                chk_showAll.Checked = false;
                ViewModel.cmdSearchDueListByRegID.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Repeats the all-registrations search, chosen in OnResume when both
        /// AppGlobal.SearchByDueReg and SearchByAllReg are set. It uses "Reg#" headers and the
        /// "Reg" adapter mode, and clears the checkboxes for the same paging fallthrough.
        /// </summary>
        private void PreviousSearchDueListAll()
        {
            try
            {
                chk_showinsDueAll.Checked = false;
                chk_showinsDueOnly.Checked = false;
                chk_showAll.Checked = false;
                button1.Text = "Reg#";
                type = "Reg";
                ViewModel.cmdSearchDueListAll.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Called when permit button is clicked.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private void permit_btn_Click(object obj, EventArgs args)
        {

            try
            {
                ViewModel.Debug("Permit method calling");
                MaxCount = 0;
                button1.Text = "S#";
                IsShowRecord = true;
                ViewModel.CurrentIndex = 0;
                chk_showinsDueAll.Checked = false;
                chk_showAll.Checked = false;
                chk_showinsDueOnly.Checked = false;
                AppGlobal.IsPermitInspection = true;
                AppGlobal.IsHydrantInspection = false;
                ViewModel.Debug("Permit method calling completed");
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }
        /// <summary>
        /// Called when building button is clicked.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private void building_btn_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.Debug("Building method calling");
                MaxCount = 0;
                button1.Text = "Due";
                IsShowRecord = true;
                ViewModel.CurrentIndex = 0;
                chk_showinsDueAll.Checked = false;
                chk_showinsDueOnly.Checked = false;
                AppGlobal.IsPermitInspection = false;
                AppGlobal.IsHydrantInspection = false;
                chk_showinsDueAll.Checked = false;
                chk_showAll.Checked = false;
                chk_showinsDueOnly.Checked = true;
                filter_btn.Enabled = true;
                ViewModel.Debug("Building method calling completed");
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Called when all insp button is clicked.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private void chk_showinsDueAll_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_showinsDueAll.Checked)
                {
                    button1.Text = "Reg#";
                    type = "ShowAll";
                    MaxCount = 0;
                    ViewModel.CurrentIndex = 0;
                    IsShowRecord = false;
                    ViewModel.cmdShowAllInspectionClicked.Execute();
                    chk_showinsDueOnly.Checked = false;
                    chk_showAll.Checked = false;
                }
                else
                {
                    button1.Text = "Due";
                    type = "Due";
                    IsFilter = false;
                    MaxCount = 0;
                    ViewModel.CurrentIndex = 0;
                    chk_showinsDueOnly.Checked = true;
                    ViewModel.cmdBindList.Execute();
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Called when all button is clicked.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private void chk_showAll_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_showAll.Checked)
                {
                    button1.Text = "Reg#";
                    ViewModel.CurrentIndex = 0;
                    IsShowRecord = false;
                    type = "ShowAll";
                    ViewModel.cmdShowAllClicked.Execute();
                    chk_showinsDueOnly.Checked = false;
                    chk_showinsDueAll.Checked = false;
                }
                else
                {
                    button1.Text = "Due";
                    type = "Due";
                    IsFilter = false;
                    ViewModel.CurrentIndex = 0;
                    chk_showinsDueOnly.Checked = true;
                    ViewModel.cmdBindList.Execute();
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Called when insp due button is clicked.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private void chk_showinsDueOnly_Click(object obj, EventArgs args)
        {
            try
            {
                if (chk_showinsDueOnly.Checked)
                {
                    button1.Text = "Due";
                    type = "Due";
                    MaxCount = 0;
                    ViewModel.CurrentIndex = 0;
                    IsShowRecord = false;
                    IsFilter = false;
                    ViewModel.cmdBindList.Execute();
                    chk_showinsDueAll.Checked = false;
                    chk_showAll.Checked = false;
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Called when next button is clicked to show the next values.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private void btn_vnext_Click(object obj, EventArgs args)
        {
            try
            {
                // Pages are 100 rows. Example: from CurrentIndex 100 this asks for rows 200
                // onward. The next button is enabled only when
                // ViewModel_evtDueInspectionDataReceived found rows past the current page.
                ViewModel.CurrentIndex = ViewModel.CurrentIndex + 100;
                // The reload command is picked in priority order: permit mode first, then
                // whichever of the three list checkboxes is checked (due-only only when no filter
                // is set), then the filter flag. The
                // same order appears in btn_vpri_Click, and the two must stay matched so that both
                // directions page the same query.
                if (AppGlobal.IsPermitInspection)
                {
                    ViewModel.cmdPermitsClicked.Execute();
                }
                else if (chk_showinsDueOnly.Checked && !IsFilter)
                {
                    ViewModel.cmdBindList.Execute();
                    chk_showinsDueAll.Checked = false;
                    chk_showAll.Checked = false;
                }
                else if (chk_showAll.Checked)
                {
                    ViewModel.cmdShowAllClicked.Execute();
                    chk_showinsDueOnly.Checked = false;
                    chk_showinsDueAll.Checked = false;
                }
                else if (chk_showinsDueAll.Checked)
                {
                    ViewModel.cmdShowAllInspectionClicked.Execute();
                    chk_showinsDueOnly.Checked = false;
                    chk_showAll.Checked = false;
                }
                else if (IsFilter)
                {
                    ViewModel.cmdShowClicked.Execute();
                }
                else
                {
                    ViewModel.cmdFilterRegClicked.Execute();
                }

            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Called when pri button is clicked to show the previous values.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private void btn_vpri_Click(object obj, EventArgs args)
        {
            try
            {
                // Steps back 100 rows. The previous button is disabled at index 0, which keeps the
                // index from going below zero.
                ViewModel.CurrentIndex = ViewModel.CurrentIndex - 100;
                if (AppGlobal.IsPermitInspection)
                {
                    ViewModel.cmdPermitsClicked.Execute();
                }
                else if (chk_showinsDueOnly.Checked && !IsFilter)
                {
                    ViewModel.cmdBindList.Execute();
                    chk_showinsDueAll.Checked = false;
                    chk_showAll.Checked = false;
                }
                else if (chk_showAll.Checked)
                {
                    ViewModel.cmdShowAllClicked.Execute();
                    chk_showinsDueOnly.Checked = false;
                    chk_showinsDueAll.Checked = false;
                }
                else if (chk_showinsDueAll.Checked)
                {
                    ViewModel.cmdShowAllInspectionClicked.Execute();
                    chk_showinsDueOnly.Checked = false;
                    chk_showAll.Checked = false;
                }
                else if (IsFilter)
                {
                    ViewModel.cmdShowClicked.Execute();
                }
                else
                {
                    ViewModel.cmdFilterRegClicked.Execute();
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Called when due button is clicked.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private void button1_Click(object obj, EventArgs args)
        {
            try
            {
                button2.Text = strbutton2;
                button3.Text = strbutton3;
                button4.Text = strbutton4;
                // A non-zero toggle means the last click sorted ascending, so this click sorts
                // descending and sets the toggle back to 0.
                if (OrderbyCount != 0)
                {

                    if (strbutton1 == "Due")
                    {
                        if (objInsDueList != null && objInsDueList.Count > 0)
                        {

                            objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();

                            // LINQ's OrderByDescending is stable and uses the default comparer, so
                            // rows with equal keys keep their current order and null keys come
                            // last.
                            objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderByDescending(x => x.InsDueDttm).ToList();

                            objInsDueList = objInsDueOrderList;
                            txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                            txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;

                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            // A new adapter starts at the current page offset, so sorting reorders
                            // rows without changing the page the grid shows.
                            objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                            List_pi.Visibility = ViewStates.Visible;
                            List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                            List_pi.Adapter = objViewInspectionAdapter;
                            // Removing before adding keeps a single OnListItemClick subscription,
                            // even though the grid is looked up again on every sort.
                            List_pi.ItemClick -= OnListItemClick;
                            List_pi.ItemClick += OnListItemClick;
                            // The arrow records direction: ascending clicks end with " v" and
                            // descending clicks turn that into " ^". Example: "Due" becomes "Due
                            // v", then "Due ^", then "Due v".
                            if (button1.Text.Contains('v'))
                            {
                                button1.Text = strbutton1 + " ^";
                            }
                        }
                        else
                        {
                            // No rows: the grid is cleared and paging disabled, and any progress
                            // dialog still showing is dismissed.
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                            List_pi.Adapter = null;
                            btn_vnext.Enabled = false;
                            btn_vpri.Enabled = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
                            }
                            if (IsShowRecord)
                            {
                                IsShowRecord = false;
                            }
                        }

                    }
                    else if (strbutton1 == "Last Insp")
                    {
                        if (objInsDueList != null && objInsDueList.Count > 0)
                        {

                            objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();

                            objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderByDescending(x => x.LastInsDttm).ToList();


                            txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                            txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;

                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            objInsDueList = objInsDueOrderList;
                            objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                            List_pi.Visibility = ViewStates.Visible;
                            List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                            List_pi.Adapter = objViewInspectionAdapter;
                            List_pi.ItemClick -= OnListItemClick;
                            List_pi.ItemClick += OnListItemClick;
                            if (button1.Text.Contains('v'))
                            {
                                button1.Text = strbutton1 + " ^";
                            }
                        }
                        else
                        {
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                            List_pi.Adapter = null;
                            btn_vnext.Enabled = false;
                            btn_vpri.Enabled = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
                            }
                            if (IsShowRecord)
                            {
                                IsShowRecord = false;
                            }
                        }
                    }
                    else
                    {
                        if (objInsDueList != null && objInsDueList.Count > 0)
                        {

                            objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                            objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderByDescending(x => x.RegNo).ToList();
                            txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                            txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;

                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            objInsDueList = objInsDueOrderList;
                            objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                            List_pi.Visibility = ViewStates.Visible;
                            List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                            List_pi.Adapter = objViewInspectionAdapter;
                            List_pi.ItemClick -= OnListItemClick;
                            List_pi.ItemClick += OnListItemClick;
                            if (button1.Text.Contains('v'))
                            {
                                button1.Text = strbutton1 + " ^";
                            }
                        }
                        else
                        {
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                            List_pi.Adapter = null;
                            btn_vnext.Enabled = false;
                            btn_vpri.Enabled = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
                            }
                            if (IsShowRecord)
                            {
                                IsShowRecord = false;
                            }
                        }
                    }
                    OrderbyCount = 0;
                }
                else
                {
                    // Toggle is 0: sort ascending and set it to 1, so the next click sorts
                    // descending.
                    if (strbutton1 == "Due")
                    {
                        if (objInsDueList != null && objInsDueList.Count > 0)
                        {

                            objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                            objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderBy(x => x.InsDueDttm).ToList();

                            objInsDueList = objInsDueOrderList;
                            txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                            txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;

                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                            List_pi.Visibility = ViewStates.Visible;
                            List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                            List_pi.Adapter = objViewInspectionAdapter;
                            List_pi.ItemClick -= OnListItemClick;
                            List_pi.ItemClick += OnListItemClick;
                            if (button1.Text.Contains('v'))
                            {
                                button1.Text = strbutton1 + " ^";
                            }
                            else
                            {
                                button1.Text = strbutton1 + " v";
                            }
                        }
                        else
                        {
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                            List_pi.Adapter = null;
                            btn_vnext.Enabled = false;
                            btn_vpri.Enabled = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
                            }
                            if (IsShowRecord)
                            {
                                IsShowRecord = false;
                            }
                        }
                    }
                    else if (strbutton1 == "Last Insp")
                    {
                        if (objInsDueList != null && objInsDueList.Count > 0)
                        {

                            objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                            objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderBy(x => x.LastInsDttm).ToList();
                            txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                            txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;

                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            objInsDueList = objInsDueOrderList;
                            objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                            List_pi.Visibility = ViewStates.Visible;
                            List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                            List_pi.Adapter = objViewInspectionAdapter;
                            List_pi.ItemClick -= OnListItemClick;
                            List_pi.ItemClick += OnListItemClick;
                            if (button1.Text.Contains('v'))
                            {
                                button1.Text = strbutton1 + " ^";
                            }
                            else
                            {
                                button1.Text = strbutton1 + " v";
                            }
                        }
                    }
                    else
                    {
                        if (objInsDueList != null && objInsDueList.Count > 0)
                        {
                            objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                            objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderBy(x => x.RegNo).ToList();
                            objInsDueList = objInsDueOrderList;
                            txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                            txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                            List_pi.Visibility = ViewStates.Visible;
                            List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                            List_pi.Adapter = objViewInspectionAdapter;
                            List_pi.ItemClick -= OnListItemClick;
                            List_pi.ItemClick += OnListItemClick;
                            if (button1.Text.Contains('v'))
                            {
                                button1.Text = strbutton1 + " ^";
                            }
                            else
                            {
                                button1.Text = strbutton1 + " v";
                            }
                        }
                        else
                        {
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                            List_pi.Adapter = null;
                            btn_vnext.Enabled = false;
                            btn_vpri.Enabled = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
                            }
                            if (IsShowRecord)
                            {
                                IsShowRecord = false;
                            }
                        }
                    }
                    OrderbyCount = 1;
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }
        /// <summary>
        /// Sorts the loaded rows by business name, toggled through OrderbyRowCount. In hydrant mode
        /// the header reads "Due Date", but the key is still BusinessName.
        /// </summary>
        private void button2_Click(object obj, EventArgs args)
        {
            try
            {
                button1.Text = strbutton1;
                button3.Text = strbutton3;
                button4.Text = strbutton4;

                if (OrderbyRowCount == 0)
                {
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {
                        objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                        // Ascending by BusinessName with the default string comparer, so null
                        // names come first.
                        objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderBy(x => x.BusinessName).ToList();
                        objInsDueList = objInsDueOrderList;
                        txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                        txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                        List_pi.Visibility = ViewStates.Visible;
                        List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                        List_pi.Adapter = objViewInspectionAdapter;
                        List_pi.ItemClick -= OnListItemClick;
                        List_pi.ItemClick += OnListItemClick;
                        if (button2.Text.Contains('v'))
                        {
                            button2.Text = strbutton2 + " ^";
                        }
                        else
                        {
                            button2.Text = strbutton2 + " v";
                        }
                    }
                    else
                    {
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                        List_pi.Adapter = null;
                        btn_vnext.Enabled = false;
                        btn_vpri.Enabled = false;
                        if (objProgressDialog != null)
                        {
                            objProgressDialog.Dismiss();
                        }
                        if (IsShowRecord)
                        {
                            IsShowRecord = false;
                        }
                    }
                    // The next click on this header sorts descending.
                    OrderbyRowCount = 1;
                }
                else
                {
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {

                        objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                        // Descending branch. An ascending header "Business v" changes to "Business
                        // ^".
                        objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderByDescending(x => x.BusinessName).ToList();
                        txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                        txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        objInsDueList = objInsDueOrderList;
                        objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                        List_pi.Visibility = ViewStates.Visible;
                        List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                        List_pi.Adapter = objViewInspectionAdapter;
                        List_pi.ItemClick -= OnListItemClick;
                        List_pi.ItemClick += OnListItemClick;
                        if (button2.Text.Contains('v'))
                        {
                            button2.Text = strbutton2 + " ^";
                        }
                    }
                    else
                    {
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                        List_pi.Adapter = null;
                        btn_vnext.Enabled = false;
                        btn_vpri.Enabled = false;
                        if (objProgressDialog != null)
                        {
                            objProgressDialog.Dismiss();
                        }
                        if (IsShowRecord)
                        {
                            IsShowRecord = false;
                        }
                    }
                    OrderbyRowCount = 0;

                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Sorts the loaded rows by state registration number, with its own OrderbystateIDCount
        /// toggle.
        /// </summary>
        private void button3_Click(object obj, EventArgs args)
        {
            try
            {
                button1.Text = strbutton1;
                button2.Text = strbutton2;
                button4.Text = strbutton4;

                if (OrderbystateIDCount == 0)
                {
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {

                        objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                        objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderBy(x => x.StateRegNo).ToList();
                        objInsDueList = objInsDueOrderList;
                        txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                        txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;

                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                        List_pi.Visibility = ViewStates.Visible;
                        List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                        List_pi.Adapter = objViewInspectionAdapter;
                        List_pi.ItemClick -= OnListItemClick;
                        List_pi.ItemClick += OnListItemClick;
                        if (button3.Text.Contains('v'))
                        {
                            button3.Text = strbutton3 + " ^";
                        }
                        else
                        {
                            button3.Text = strbutton3 + " v";
                        }
                    }
                    else
                    {
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                        List_pi.Adapter = null;
                        btn_vnext.Enabled = false;
                        btn_vpri.Enabled = false;
                        if (objProgressDialog != null)
                        {
                            objProgressDialog.Dismiss();
                        }
                        if (IsShowRecord)
                        {
                            IsShowRecord = false;
                        }
                    }
                    // The next click on this header sorts descending.
                    OrderbystateIDCount = 1;
                }
                else
                {
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {
                        objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                        objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderByDescending(x => x.StateRegNo).ToList();
                        txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                        txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;

                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        objInsDueList = objInsDueOrderList;
                        objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                        List_pi.Visibility = ViewStates.Visible;
                        List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                        List_pi.Adapter = objViewInspectionAdapter;
                        List_pi.ItemClick -= OnListItemClick;
                        List_pi.ItemClick += OnListItemClick;
                        if (button3.Text.Contains('v'))
                        {
                            button3.Text = strbutton3 + " ^";
                        }
                    }
                    else
                    {
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                        List_pi.Adapter = null;
                        btn_vnext.Enabled = false;
                        btn_vpri.Enabled = false;
                        if (objProgressDialog != null)
                        {
                            objProgressDialog.Dismiss();
                        }
                        if (IsShowRecord)
                        {
                            IsShowRecord = false;
                        }
                    }
                    OrderbystateIDCount = 0;

                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Sorts the loaded rows by inspection zone, with its own OrderbyZoneCount toggle.
        /// </summary>
        private void button4_Click(object obj, EventArgs args)
        {
            try
            {
                button1.Text = strbutton1;
                button2.Text = strbutton2;
                button3.Text = strbutton3;

                if (OrderbyZoneCount == 0)
                {
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {
                        objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                        objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderBy(x => x.InsZone).ToList();
                        objInsDueList = objInsDueOrderList;
                        txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                        txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;

                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                        List_pi.Visibility = ViewStates.Visible;
                        List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                        List_pi.Adapter = objViewInspectionAdapter;
                        List_pi.ItemClick -= OnListItemClick;
                        List_pi.ItemClick += OnListItemClick;
                        if (button4.Text.Contains('v'))
                        {
                            button4.Text = strbutton4 + " ^";
                        }
                        else
                        {
                            button4.Text = strbutton4 + " v";
                        }
                    }
                    else
                    {
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                        List_pi.Adapter = null;
                        btn_vnext.Enabled = false;
                        btn_vpri.Enabled = false;
                        if (objProgressDialog != null)
                        {
                            objProgressDialog.Dismiss();
                        }
                        if (IsShowRecord)
                        {
                            IsShowRecord = false;
                        }
                    }
                    // The next click on this header sorts descending.
                    OrderbyZoneCount = 1;
                }
                else
                {
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {
                        objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                        objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderByDescending(x => x.InsZone).ToList();
                        txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                        txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;

                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        objInsDueList = objInsDueOrderList;
                        objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                        List_pi.Visibility = ViewStates.Visible;
                        List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                        List_pi.Adapter = objViewInspectionAdapter;
                        List_pi.ItemClick -= OnListItemClick;
                        List_pi.ItemClick += OnListItemClick;
                        if (button4.Text.Contains('v'))
                        {
                            button4.Text = strbutton4 + " ^";
                        }
                    }
                    else
                    {
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                        List_pi.Adapter = null;
                        btn_vnext.Enabled = false;
                        btn_vpri.Enabled = false;
                        if (objProgressDialog != null)
                        {
                            objProgressDialog.Dismiss();
                        }
                        if (IsShowRecord)
                        {
                            IsShowRecord = false;
                        }
                    }
                    OrderbyZoneCount = 0;

                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }
        /// <summary>
        /// Permit-mode header that sorts by the permit's applicant name. Each key goes through the
        /// row's objInsPermit, so permit sorts need that object on every row. The other permit
        /// headers lose their arrows first.
        /// </summary>
        private void buttonLocation_Click(object obj, EventArgs args)
        {
            try
            {
                buttonDue.Text = strduebutton;
                buttonType.Text = strtypebutton;
                buttonContact.Text = strContactbutton;

                if (OrderbyPermitCount == 0)
                {
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {

                        objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                        // Ascending by applicant name. The toggle below makes the next click
                        // descending.
                        objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderBy(x => x.objInsPermit.ApplicantName).ToList();
                        objInsDueList = objInsDueOrderList;
                        txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                        txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                        List_pi.Visibility = ViewStates.Visible;
                        List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                        List_pi.Adapter = objViewInspectionAdapter;
                        List_pi.ItemClick -= OnListItemClick;
                        List_pi.ItemClick += OnListItemClick;
                        if (buttonLocation.Text.Contains('v'))
                        {
                            buttonLocation.Text = strlocationbutton + " ^";
                        }
                        else
                        {
                            buttonLocation.Text = strlocationbutton + " v";
                        }
                    }
                    else
                    {
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                        List_pi.Adapter = null;
                        btn_vnext.Enabled = false;
                        btn_vpri.Enabled = false;
                        if (objProgressDialog != null)
                        {
                            objProgressDialog.Dismiss();
                        }
                        if (IsShowRecord)
                        {
                            IsShowRecord = false;
                        }
                    }
                    OrderbyPermitCount = 1;
                }
                else
                {
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {
                        objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                        objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderByDescending(x => x.objInsPermit.ApplicantName).ToList();
                        txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                        txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        objInsDueList = objInsDueOrderList;
                        objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                        List_pi.Visibility = ViewStates.Visible;
                        List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                        List_pi.Adapter = objViewInspectionAdapter;
                        List_pi.ItemClick -= OnListItemClick;
                        List_pi.ItemClick += OnListItemClick;
                        if (buttonLocation.Text.Contains('v'))
                        {
                            buttonLocation.Text = strlocationbutton + " ^";
                        }
                    }
                    else
                    {
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                        List_pi.Adapter = null;
                        btn_vnext.Enabled = false;
                        btn_vpri.Enabled = false;
                        if (objProgressDialog != null)
                        {
                            objProgressDialog.Dismiss();
                        }
                        if (IsShowRecord)
                        {
                            IsShowRecord = false;
                        }
                    }
                    OrderbyPermitCount = 0;

                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }
        /// <summary>
        /// Permit header that sorts by the permit's inspection date, with its own
        /// OrderbyPermitDueCount toggle.
        /// </summary>
        private void buttonDue_Click(object obj, EventArgs args)
        {
            try
            {
                buttonLocation.Text = strlocationbutton;
                buttonType.Text = strtypebutton;
                buttonContact.Text = strContactbutton;

                if (OrderbyPermitDueCount == 0)
                {
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {
                        objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                        // Ascending by objInsPermit.InsDttm, so the earliest dates come first.
                        objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderBy(x => x.objInsPermit.InsDttm).ToList();
                        objInsDueList = objInsDueOrderList;
                        txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                        txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;

                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                        List_pi.Visibility = ViewStates.Visible;
                        List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                        List_pi.Adapter = objViewInspectionAdapter;
                        List_pi.ItemClick -= OnListItemClick;
                        List_pi.ItemClick += OnListItemClick;
                        if (buttonDue.Text.Contains('v'))
                        {
                            buttonDue.Text = strduebutton + " ^";
                        }
                        else
                        {
                            buttonDue.Text = strduebutton + " v";
                        }
                    }
                    else
                    {
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                        List_pi.Adapter = null;
                        btn_vnext.Enabled = false;
                        btn_vpri.Enabled = false;
                        if (objProgressDialog != null)
                        {
                            objProgressDialog.Dismiss();
                        }
                        if (IsShowRecord)
                        {
                            IsShowRecord = false;
                        }
                    }
                    OrderbyPermitDueCount = 1;
                }
                else
                {
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {
                        objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                        objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderByDescending(x => x.objInsPermit.InsDttm).ToList();
                        txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                        txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;

                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        objInsDueList = objInsDueOrderList;
                        objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                        List_pi.Visibility = ViewStates.Visible;
                        List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                        List_pi.Adapter = objViewInspectionAdapter;
                        List_pi.ItemClick -= OnListItemClick;
                        List_pi.ItemClick += OnListItemClick;
                        if (buttonDue.Text.Contains('v'))
                        {
                            buttonDue.Text = strduebutton + " ^";
                        }
                    }
                    else
                    {
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                        List_pi.Adapter = null;
                        btn_vnext.Enabled = false;
                        btn_vpri.Enabled = false;
                        if (objProgressDialog != null)
                        {
                            objProgressDialog.Dismiss();
                        }
                        if (IsShowRecord)
                        {
                            IsShowRecord = false;
                        }
                    }
                    OrderbyPermitDueCount = 0;

                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }
        /// <summary>
        /// Permit header that sorts by permit inspection type, with its own OrderbyPermitTypeCount
        /// toggle.
        /// </summary>
        private void buttonType_Click(object obj, EventArgs args)
        {
            try
            {
                buttonLocation.Text = strlocationbutton;
                buttonContact.Text = strContactbutton;
                buttonDue.Text = strduebutton;

                if (OrderbyPermitTypeCount == 0)
                {
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {
                        objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                        objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderBy(x => x.objInsPermit.PermitInsType).ToList();
                        objInsDueList = objInsDueOrderList;
                        txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                        txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;

                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                        List_pi.Visibility = ViewStates.Visible;
                        List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                        List_pi.Adapter = objViewInspectionAdapter;
                        List_pi.ItemClick -= OnListItemClick;
                        List_pi.ItemClick += OnListItemClick;
                        if (buttonType.Text.Contains('v'))
                        {
                            buttonType.Text = strtypebutton + " ^";
                        }
                        else
                        {
                            buttonType.Text = strtypebutton + " v";
                        }
                    }
                    else
                    {
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                        List_pi.Adapter = null;
                        btn_vnext.Enabled = false;
                        btn_vpri.Enabled = false;
                        if (objProgressDialog != null)
                        {
                            objProgressDialog.Dismiss();
                        }
                        if (IsShowRecord)
                        {
                            IsShowRecord = false;
                        }
                    }
                    OrderbyPermitTypeCount = 1;
                }
                else
                {
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {
                        objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                        objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderByDescending(x => x.objInsPermit.PermitInsType).ToList();
                        txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                        txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;

                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        objInsDueList = objInsDueOrderList;
                        objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                        List_pi.Visibility = ViewStates.Visible;
                        List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                        List_pi.Adapter = objViewInspectionAdapter;
                        List_pi.ItemClick -= OnListItemClick;
                        List_pi.ItemClick += OnListItemClick;
                        if (buttonType.Text.Contains('v'))
                        {
                            buttonType.Text = strtypebutton + " ^";
                        }
                    }
                    else
                    {
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                        List_pi.Adapter = null;
                        btn_vnext.Enabled = false;
                        btn_vpri.Enabled = false;
                        if (objProgressDialog != null)
                        {
                            objProgressDialog.Dismiss();
                        }
                        if (IsShowRecord)
                        {
                            IsShowRecord = false;
                        }
                    }
                    OrderbyPermitTypeCount = 0;

                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }
        /// <summary>
        /// Permit header that sorts by the permit contact's email, with its own
        /// OrderbyPermitContactCount toggle.
        /// </summary>
        private void buttonContact_Click(object obj, EventArgs args)
        {
            try
            {
                buttonDue.Text = strduebutton;
                buttonType.Text = strtypebutton;
                buttonLocation.Text = strlocationbutton;

                if (OrderbyPermitContactCount == 0)
                {
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {
                        objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                        // Ascending by Email with the default string comparer, so null emails come
                        // first.
                        objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderBy(x => x.objInsPermit.Email).ToList();
                        objInsDueList = objInsDueOrderList;
                        txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                        txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;

                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                        List_pi.Visibility = ViewStates.Visible;
                        List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                        List_pi.Adapter = objViewInspectionAdapter;
                        List_pi.ItemClick -= OnListItemClick;
                        List_pi.ItemClick += OnListItemClick;
                        if (buttonContact.Text.Contains('v'))
                        {
                            buttonContact.Text = strContactbutton + " ^";
                        }
                        else
                        {
                            buttonContact.Text = strContactbutton + " v";
                        }
                    }
                    else
                    {
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                        List_pi.Adapter = null;
                        btn_vnext.Enabled = false;
                        btn_vpri.Enabled = false;
                        if (objProgressDialog != null)
                        {
                            objProgressDialog.Dismiss();
                        }
                        if (IsShowRecord)
                        {
                            IsShowRecord = false;
                        }
                    }
                    OrderbyPermitContactCount = 1;
                }
                else
                {
                    if (objInsDueList != null && objInsDueList.Count > 0)
                    {
                        objInsDueOrderList = new ZENDATRO.Phoenix.Object.Inspection.InsDueList();
                        objInsDueOrderList.objInsDueList = objInsDueList.objInsDueList.OrderByDescending(x => x.objInsPermit.Email).ToList();
                        txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                        txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        objInsDueList = objInsDueOrderList;
                        objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                        List_pi.Visibility = ViewStates.Visible;
                        List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                        List_pi.Adapter = objViewInspectionAdapter;
                        List_pi.ItemClick -= OnListItemClick;
                        List_pi.ItemClick += OnListItemClick;
                        if (buttonContact.Text.Contains('v'))
                        {
                            buttonContact.Text = strContactbutton + " ^";
                        }
                    }
                    else
                    {
                        List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                        List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                        List_pi.Adapter = null;
                        btn_vnext.Enabled = false;
                        btn_vpri.Enabled = false;
                        if (objProgressDialog != null)
                        {
                            objProgressDialog.Dismiss();
                        }
                        if (IsShowRecord)
                        {
                            IsShowRecord = false;
                        }
                    }
                    OrderbyPermitContactCount = 0;

                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }
        /// <summary>
        /// Called when insp button is clicked.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private void btn_inspection_Click(object obj, EventArgs args)
        {
            try
            {
                IsBackCalled = true;
                if (AppGlobal.IsPermitInspection)
                {
                    ViewModel.cmdDoPermitInsClicked.Execute();
                }
                else if (AppGlobal.IsHydrantInspection)
                {
                    ViewModel.cmdDoHydrantInsClicked.Execute();
                }
                else
                {
                    ViewModel.cmdPerformInsClicked.Execute();
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Opens details for the selected row: hydrant details in hydrant mode, otherwise
        /// registration data. Permit mode keeps this button hidden in ShowMapView.
        /// </summary>
        private void btn_registration_Click(object obj, EventArgs args)
        {
            try
            {
                IsBackCalled = true;
                if (AppGlobal.IsHydrantInspection)
                {
                    ViewModel.cmdDoNavigateToHydrantDetails.Execute();
                }
                else
                {
                    ViewModel.cmdRegistrationDataClicked.Execute();
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }

        }
        /// <summary>
        /// Called when showmap chk is clicked.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private void chk_showmap_Click(object obj, EventArgs args)
        {
            try
            {
                ViewModel.Debug("ShowMap method calling");
                _preferences.Edit().PutBoolean("ShowMap", chk_showmap.Checked ? true : false).Commit();
                if (chk_showmap.Checked)
                {
                    if (AppGlobal.Orientation == (int)ScreenOrientation.Landscape)
                    {
                        linear_mapview.Visibility = ViewStates.Gone;
                        IsHidemapclicked = true;
                        IsChkShowMapClicked = false;
                        List_pi.LayoutParameters.Height = List_pi.LayoutParameters.Height + MapViewHeight;
                    }
                }
                else
                {
                    linear_mapview.Visibility = ViewStates.Visible;
                    List_pi.LayoutParameters.Height = List_pi.LayoutParameters.Height - MapViewHeight;
                    IsChkShowMapClicked = true;
                    IsHidemapclicked = false;
                    // Showing the map collapses this container to zero height and gives the space
                    // back to the map panel.
                    linearLayout10.LayoutParameters.Height = 0;
                }
                ViewModel.Debug("ShowMap method calling completed");
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Only marks the exit. The activity finishes in OnPause if the screen is actually left.
        /// </summary>
        private void mapback_btn_Click(object obj, EventArgs args)
        {
            IsBackCalled = true;
        }

        /// <summary>
        /// Subscribes the handlers, creates the dialogs OnPause destroyed, and asks for the first
        /// list. Each += here has a matching -= in OnPause; without that pairing, every pause and
        /// resume would add another copy of each handler.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                ViewModel.Debug("OnResume method calling");
                ViewModel.InitializeWSEvents();
                ViewModel.evtPageNavagationAlert += ViewModel_evtPageNavagationAlert;
                ViewModel.evtDueInspectionDataReceived += ViewModel_evtDueInspectionDataReceived;
                ViewModel.evtReportDataReceived += ViewModel_evtReportDataReceived;
                ViewModel.evtNotifyUIToRefreshStart += LoadProgress;
                chk_showmap.Click += chk_showmap_Click;

                btn_registration.Click += btn_registration_Click;
                btn_inspection.Click += btn_inspection_Click;

                // Set before any load, so the first LoadViewInspection after resuming does not
                // show the "Last Inspected" alert.
                loadResumemsg = "ResumeLoading";
                btn_vpri.Click += btn_vpri_Click;
                button1.Click += button1_Click;
                button2.Click += button2_Click;
                button3.Click += button3_Click;
                button4.Click += button4_Click;
                buttonLocation.Click += buttonLocation_Click;
                buttonDue.Click += buttonDue_Click;
                buttonType.Click += buttonType_Click;
                buttonContact.Click += buttonContact_Click;
                btn_vnext.Click += btn_vnext_Click;
                chk_showinsDueOnly.Click += chk_showinsDueOnly_Click; ;
                chk_showAll.Click += chk_showAll_Click;
                chk_showinsDueAll.Click += chk_showinsDueAll_Click;
                building_btn.Click += building_btn_Click;
                permit_btn.Click += permit_btn_Click;
                filter_btn.Click += filter_btn_Click;
                mapback_btn.Click += mapback_btn_Click;
                // These adapter events are static, so the activity must remove its handlers in
                // OnPause or the adapter class will keep calling and holding this instance.
                ViewInspectionAdapter.evtAddLookupControl += CompoundImageButtonClick;
                ViewInspectionAdapter.evtViewContactAdapterCall += ViewInspectionAdapter_evtViewContactAdapterCall;
                btn_legend.Click += Btn_legend_Click;

                // Captures the plain header captions before any sort adds an arrow. They are used
                // to reset headers and build arrowed captions.
                strbutton1 = button1.Text;
                strbutton2 = button2.Text;
                strbutton3 = button3.Text;
                strbutton4 = button4.Text;
                strlocationbutton = buttonLocation.Text;
                strduebutton = buttonDue.Text;
                strtypebutton = buttonType.Text;
                strContactbutton = buttonContact.Text;


                try
                {
                    // Fresh dialogs on every resume, because OnPause disposes these and sets them
                    // to null, and the filter and lookup handlers check for null before building.
                    objProgressDialog = new ProgressDialog(this);
                    Errordialog = new Dialog(this);
                    FilterScreen = new Dialog(this);
                    Lookup = new Dialog(this);
                    AppGlobal.DefaultTab = 0;
                    objDialog = new Dialog(this);
                    try
                    {


                        InspectionType = _preferences.GetString("InspectionType", "");
                        // Restores the last filter sort order so LoadViewInspection can decide
                        // whether the "Last Inspected" alert applies.
                        ViewModel.OrderBy = _preferences.GetString("ORDERBY", "");

                        // Hydrant-only layout: the building, filter and permit controls are
                        // hidden, the hydrant controls are enabled, and the hydrant list is
                        // requested.
                        if (InspectionType == "8")
                        {
                            building_btn.Visibility = ViewStates.Gone;
                            txt_businesscount.Visibility = ViewStates.Gone;
                            filter_btn.Visibility = ViewStates.Gone;
                            permit_btn.Visibility = ViewStates.Gone;
                            txt_permitcount.Visibility = ViewStates.Gone;

                            // On size 7 devices the inspection-choice panel is hidden as well, to
                            // save room.
                            if (AppGlobal.DeviceSize == 7)
                            {
                                linear_showinspection = FindViewById<LinearLayout>(Resource.Id.linear_showinspection);
                                linear_showinspection.Visibility = ViewStates.Gone;
                            }

                            hydrant_btn.Enabled = true;
                            txt_hydrantcount.Visibility = ViewStates.Visible;
                            // Shifts the hydrant counter 20 pixels from the left, since the
                            // controls before it are gone.
                            txt_hydrantcount.SetX(20);
                            addhydrant_btn.Enabled = true;
                            ViewModel.cmdHydrantInsClicked.Execute();
                        }
                        else
                        {
                            // Picks the first list: a repeated due-list search, a repeated
                            // all-registrations search, or the default due building list. The
                            // hydrant controls are hidden in all three cases.
                            if (AppGlobal.SearchByDueReg && AppGlobal.SearchByAllReg == false)
                            {
                                PreviousSearchDueList();
                            }
                            else if (AppGlobal.SearchByDueReg && AppGlobal.SearchByAllReg == true)
                            {
                                PreviousSearchDueListAll();
                            }
                            else
                            {
                                BuildingInspectionClicked();
                            }

                            hydrant_btn.Visibility = ViewStates.Gone;
                            txt_hydrantcount.Visibility = ViewStates.Gone;
                            addhydrant_btn.Visibility = ViewStates.Gone;
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.ErrorNavagation(ex);
                    }
                }
                catch (Exception ex)
                {
                    ViewModel.ErrorNavagation(ex);
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
            ViewModel.Debug("OnResume method calling completed");
        }

        /// <summary>
        /// Shows the legend in a new untitled dialog each time. Tapping outside the dialog closes
        /// it.
        /// </summary>
        private void Btn_legend_Click(object sender, EventArgs e)
        {
            try
            {
                if (LegendDialog != null)
                {
                    LegendDialog.Dismiss();
                }
                LegendDialog = new Dialog(this);
                LegendDialog.Window.RequestFeature(WindowFeatures.NoTitle);
                LegendDialog.SetContentView(Resource.Layout.Legend);
                LegendDialog.SetCanceledOnTouchOutside(true);
                LegendDialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Paints each row of objViewBindHolder white, one row for each item in objInsDueList. The
        /// holder must therefore have at least as many rows as the list has items.
        /// </summary>
        private void ChangeGrid()
        {
            try
            {
                if (objInsDueList != null && objInsDueList.Count > 0)
                {
                    for (int i = 0; i < objInsDueList.Count; i++)
                    {
                        objViewBindHolder.list_row[i].SetBackgroundColor(Android.Graphics.Color.White);
                    }
                }
            }
            catch (Exception ex)
            {

                ViewModel.ErrorNavagation(ex);
            }
        }
        /// <summary>
        /// Replaces any open progress dialog with a new indeterminate one that does not close when
        /// the user taps outside it. The data, report and empty-list paths dismiss it.
        /// </summary>
        private void LoadProgress()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "  View Inspection  ", "loading...", true);
                objProgressDialog.SetCanceledOnTouchOutside(false);
            }
            catch (Exception ex)
            {

                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Forces a full collection of the managed heap when Android reports low memory.
        /// </summary>
        public override void OnLowMemory()
        {
            base.OnLowMemory();
            GC.Collect(GC.MaxGeneration);
        }

        /// <summary>
        /// Tears down what OnResume set up. Dialogs are dismissed, disposed and set to null, each
        /// subscription is removed, and adapters are released. If a navigation action set
        /// IsBackCalled, the activity then finishes.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                ViewModel.Debug("OnPause method calling");
                // Cleared so that a load arriving while the screen is paused is not treated as the
                // first load after a resume.
                loadResumemsg = "";
                if (Errordialog != null)
                {
                    Errordialog.Dismiss();
                    Errordialog.Dispose();
                    Errordialog = null;
                }
                if (FilterScreen != null)
                {
                    FilterScreen.Dismiss();
                    FilterScreen.Dispose();
                    FilterScreen = null;
                }

                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                    objProgressDialog.Dispose();
                    objProgressDialog = null;
                }
                if (objDialog != null)
                {
                    objDialog.Dismiss();
                    objDialog.Dispose();
                    objDialog = null;
                }

                // These removals mirror the subscriptions in OnResume one for one; adding a
                // handler in one method requires the matching line in the other.
                ViewModel.evtReportDataReceived -= ViewModel_evtReportDataReceived;
                ViewModel.evtPageNavagationAlert -= ViewModel_evtPageNavagationAlert;
                ViewModel.evtDueInspectionDataReceived -= ViewModel_evtDueInspectionDataReceived;
                ViewModel.evtNotifyUIToRefreshStart -= LoadProgress;
                chk_showmap.Click -= chk_showmap_Click;
                button1.Click -= button1_Click;
                button2.Click -= button2_Click;
                button3.Click -= button3_Click;
                button4.Click -= button4_Click;
                buttonLocation.Click -= buttonLocation_Click;
                buttonDue.Click -= buttonDue_Click;
                buttonType.Click -= buttonType_Click;
                buttonContact.Click -= buttonContact_Click;
                btn_registration.Click -= btn_registration_Click;

                btn_inspection.Click -= btn_inspection_Click;
                btn_vpri.Click -= btn_vpri_Click;
                btn_vnext.Click -= btn_vnext_Click;
                chk_showinsDueOnly.Click -= chk_showinsDueOnly_Click; ;
                chk_showAll.Click -= chk_showAll_Click;
                chk_showinsDueAll.Click -= chk_showinsDueAll_Click;
                building_btn.Click -= building_btn_Click;
                permit_btn.Click -= permit_btn_Click;
                filter_btn.Click -= filter_btn_Click;
                mapback_btn.Click -= mapback_btn_Click;
                ViewInspectionAdapter.evtAddLookupControl -= CompoundImageButtonClick;
                ViewInspectionAdapter.evtViewContactAdapterCall -= ViewInspectionAdapter_evtViewContactAdapterCall;
                btn_legend.Click -= Btn_legend_Click;
                ViewModel.Debug("OnPause method calling completed");
                if (objViewBindHolder != null)
                {
                    objViewBindHolder.Dispose();
                }

                if (objSelectlookupAdapter != null)
                {
                    objSelectlookupAdapter.Dispose();
                }
                objViewInspectionAdapter = null;
                // Navigation actions set this flag, so leaving through them closes the screen. An
                // alert from the view model clears it, so a screen left while the alert shows
                // stays open.
                if (IsBackCalled) { Finish(); }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Resets the filter codes, the loaded list, the picker adapter and the inspection type.
        /// Both counters are set to int.MinValue.
        /// </summary>
        private void RemoveUIDeclaration()
        {
            try
            {
                Zonecode = null;
                Groupcode = null;
                Inspectorcode = null;
                objInsDueList = null;
                if (objViewBindHolder != null)
                {
                    objViewBindHolder.Dispose();
                }

                MaxCount = int.MinValue;
                MinCount = int.MinValue;


                objSelectlookupAdapter = null;
                InspectionType = "";


            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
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

        #region "Events"

        /// <summary>
        /// Shows ViewModel.NavagationErrorMsg in a one-button error dialog and dismisses any
        /// progress dialog. The previous error dialog is dismissed and replaced. Any exception is
        /// caught and dropped.
        /// </summary>
        private void ViewModel_evtPageNavagationAlert()
        {
            try
            {
                IsBackCalled = false;
                if (Errordialog != null)
                {
                    Errordialog.Dismiss();
                }
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                Errordialog = new Dialog(this);
                Errordialog.Window.RequestFeature(WindowFeatures.NoTitle);
                Errordialog.SetContentView(Resource.Layout.error);
                Errordialog.SetCanceledOnTouchOutside(false);
                ((TextView)Errordialog.FindViewById(Resource.Id.errortxt)).Text = ViewModel.NavagationErrorMsg;
                LinearLayout linear_TwoBtnVisible = (LinearLayout)Errordialog.FindViewById(Resource.Id.linear_TwoBtnVisible);
                LinearLayout linear_OneBtnVisible = (LinearLayout)Errordialog.FindViewById(Resource.Id.linear_OneBtnVisible);
                // The error layout holds both a one-button and a two-button bar, and this alert
                // uses only the one-button bar.
                linear_TwoBtnVisible.Visibility = ViewStates.Gone;
                linear_OneBtnVisible.Visibility = ViewStates.Visible;
                Button okerr = (Button)Errordialog.FindViewById(Resource.Id.okerr);
                okerr.Click += (object c, EventArgs e) =>
                {
                    Errordialog.Dismiss();
                };
                Errordialog.Show();
            }
            catch
            {

            }
        }


        /// <summary>
        /// Handles a finished list load: sets paging from ViewModel.MaxIndex, adapts the layout to
        /// the current mode, updates the three counters, and binds the rows through
        /// LoadViewInspection.
        /// </summary>
        private void ViewModel_evtDueInspectionDataReceived()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                // Paging with a page size of 100. Example with MaxIndex 250: index 0 enables only
                // next; index 100 enables both, because 100 is below 250 - 100 = 150; index 200
                // enables only previous, because 200 is at least 150. Totals of 100 or less
                // disable both.
                MaxCount = ViewModel.MaxIndex;
                if (MaxCount > 100)
                {
                    if (ViewModel.CurrentIndex == 0)
                    {
                        btn_vnext.Enabled = true;
                        btn_vpri.Enabled = false;
                    }
                    else if (ViewModel.CurrentIndex >= MaxCount - MinCount)
                    {
                        btn_vnext.Enabled = false;
                        btn_vpri.Enabled = true;
                    }
                    else if (ViewModel.CurrentIndex >= 100)
                    {
                        btn_vnext.Enabled = true;
                        btn_vpri.Enabled = true;
                    }
                }
                else
                {
                    btn_vnext.Enabled = false;
                    btn_vpri.Enabled = false;
                }

                // Permit mode shows the permit headers instead of the building headers, hides the
                // list checkboxes and turns paging off, whatever was just computed.
                if (AppGlobal.IsPermitInspection)
                {
                    linear_Permit.Visibility = ViewStates.Visible;
                    viewIns_linear.Visibility = ViewStates.Gone;
                    chk_showinsDueAll.Visibility = ViewStates.Invisible;
                    chk_showAll.Visibility = ViewStates.Invisible;
                    chk_showinsDueOnly.Visibility = ViewStates.Invisible;
                    btn_vnext.Enabled = false;
                    btn_vpri.Enabled = false;
                }
                else if (AppGlobal.IsHydrantInspection)
                {
                    button2.Text = "Due Date";
                    chk_showinsDueAll.Visibility = ViewStates.Invisible;
                    chk_showAll.Visibility = ViewStates.Invisible;
                    chk_showinsDueOnly.Visibility = ViewStates.Invisible;
                    btn_vnext.Enabled = false;
                    btn_vpri.Enabled = false;
                }
                else
                {
                    linear_Permit.Visibility = ViewStates.Gone;
                    viewIns_linear.Visibility = ViewStates.Visible;
                    button2.Text = "Business";
                    chk_showinsDueAll.Visibility = ViewStates.Visible; ;
                    chk_showAll.Visibility = ViewStates.Visible;
                    chk_showinsDueOnly.Visibility = ViewStates.Visible;

                }

                txt_businesscount.Text = "[ " + ViewInspectionsViewModel.BuildingInsCount + " ]";
                txt_permitcount.Text = "[ " + ViewInspectionsViewModel.PermitInsCount + " ]";
                txt_hydrantcount.Text = "[ " + ViewInspectionsViewModel.HydrantInsCount + " ]";

                // With no permit inspections the permit button is disabled. No branch here enables
                // it again.
                if (ViewInspectionsViewModel.PermitInsCount == 0)
                {
                    permit_btn.Enabled = false;
                }
                // Permit and hydrant rows are bound only when their count is above zero, otherwise
                // the previous grid stays. Building rows are always bound.
                if (AppGlobal.IsPermitInspection)
                {
                    if (ViewInspectionsViewModel.PermitInsCount > 0)
                        LoadViewInspection();
                }
                else if (AppGlobal.IsHydrantInspection)
                {
                    if (ViewInspectionsViewModel.HydrantInsCount > 0)
                        LoadViewInspection();
                }
                else
                {
                    LoadViewInspection();
                }

                // Stores button1's caption with any arrow stripped, so sorting builds arrows from
                // the caption the current mode just set, such as "S#" or "Reg#".
                strbutton1 = button1.Text.Replace(" v", "").Replace(" ^", "");
                strbutton2 = button2.Text;
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Binds ViewModel.allInsDueList to the grid at the current page offset and hides the row
        /// action buttons until a row is tapped. Both checkbox branches take the same list. The
        /// progress dialog is dismissed in finally, whatever the outcome.
        /// </summary>
        private void LoadViewInspection()
        {
            try
            {
                objInsDueList = null;
                if (chk_showAll.Checked)
                {
                    objInsDueList = ViewModel.allInsDueList;
                }
                else
                {
                    objInsDueList = ViewModel.allInsDueList;
                }

                btn_registration.Visibility = ViewStates.Invisible;
                btn_inspection.Visibility = ViewStates.Invisible;
                txt_inspection.Visibility = ViewStates.Invisible;
                txt_registartion.Visibility = ViewStates.Invisible;
                txt_regnbr.Visibility = ViewStates.Invisible;

                if (objInsDueList != null && objInsDueList.Count > 0)
                {
                    txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                    txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone + "/" + AppGlobal.TotalInspections;
                    List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                    objViewInspectionAdapter = new ViewInspectionAdapter(this, objInsDueList, ViewModel.CurrentIndex, type);
                    List_pi.Visibility = ViewStates.Visible;
                    List_pi.SetBackgroundColor(Android.Graphics.Color.LightGray);
                    List_pi.Adapter = objViewInspectionAdapter;
                    List_pi.ItemClick -= OnListItemClick;
                    List_pi.ItemClick += OnListItemClick;
                    // The alert applies only after the first post-resume load, with "Last
                    // Inspected" saved as the order and show-all checked.
                    if ((loadResumemsg == "") && ViewModel.OrderBy == "Last Inspected" & chk_showAll.Checked == true)
                    {

                        ViewModel.NavagationErrorMsg = "Last Inspected Data available For Due Inspection Only";
                        ViewModel_evtPageNavagationAlert();
                    }
                }
                else
                {
                    // No rows: the grid is cleared and paging disabled, so stale rows from an
                    // earlier query do not stay visible.
                    List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                    List_pi.SetBackgroundColor(Android.Graphics.Color.White);
                    List_pi.Adapter = null;
                    btn_vnext.Enabled = false;
                    btn_vpri.Enabled = false;
                    if (objProgressDialog != null)
                    {
                        objProgressDialog.Dismiss();
                    }
                    if (IsShowRecord)
                    {
                        IsShowRecord = false;
                    }
                }
                // Any later load is no longer the first one after OnResume.
                loadResumemsg = "";
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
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
        /// Centres the map on the tapped row and shows its actions. e.Position indexes
        /// objInsDueList, which matches the grid because the adapter was built from that list.
        /// </summary>
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                ViewModel.Debug(" OnListItemClick method calling ");
                double _latValue = 0, _lonValue = 0;
                int position = e.Position;

                if (objInsDueList != null && objInsDueList.Count > 0)
                {
                    if (AppGlobal.IsPermitInspection)
                    {
                        // Permit rows keep their coordinates on objInsPermit and other rows on the
                        // row itself. Either is used only when both of its null flags are false.
                        // double.Parse uses the current culture.
                        if (objInsDueList[position].objInsPermit.LatitudeIsNull == false &&
                            objInsDueList[position].objInsPermit.LongitudeIsNull == false)
                        {
                            _latValue = double.Parse(objInsDueList[position].objInsPermit.Latitude);
                            _lonValue = double.Parse(objInsDueList[position].objInsPermit.Longitude);
                        }
                    }
                    else
                    {
                        if (!AppGlobal.IsPermitInspection)
                        {
                            if (objInsDueList[position].LatitudeIsNull == false &&
                                objInsDueList[position].LongitudeIsNull == false)
                            {
                                _latValue = double.Parse(objInsDueList[position].Latitude);
                                _lonValue = double.Parse(objInsDueList[position].Longitude); ;
                            }
                        }
                    }

                    // When no coordinates were found, or both parse to zero, the marker falls back
                    // to the device location in AppGlobal.
                    if (_latValue == 0 && _lonValue == 0)
                    {
                        _latValue = AppGlobal.Latitude;
                        _lonValue = AppGlobal.Longitude;
                    }
                    string strPhnNbr;
                    LatLng LocationForCustomIconMarkers = new LatLng(_latValue, _lonValue);
                    if (AppGlobal.IsPermitInspection)
                    {
                        // A phone number is formatted only when it has exactly 10 characters;
                        // otherwise an empty placeholder is shown.
                        strPhnNbr = (string.IsNullOrEmpty(objInsDueList[position].objInsPermit.PhoneNo) == false && objInsDueList[position].objInsPermit.PhoneNo.Length == 10) == true ?
                        " [Ph# " + AppGlobal.FormatPhoneNbr(objInsDueList[position].objInsPermit.PhoneNo) + "] " : " [Ph# ( ) - ] ";
                        // For permits, the id passed on is PermitInspectionID. The caption is the
                        // request time as month/day and hour:minute plus the phone part, or empty
                        // when the request date is DateTime.MinValue. The permit number is
                        // formatted through Counter unless it is long.MinValue.
                        addbuttontomap(LocationForCustomIconMarkers, objInsDueList[position].PermitInspectionID,
                            objInsDueList[position].PermitInspectionReqOnDttm != DateTime.MinValue ? objInsDueList[position].PermitInspectionReqOnDttm.ToString("MM/dd") + " " + objInsDueList[position].PermitInspectionReqOnDttm.ToString("HH:mm") + " " + strPhnNbr : "",
                        objInsDueList[position].objInsPermit.Location, objInsDueList[position].objInsPermit.PermitNo != long.MinValue ?
                        Counter.GetFormattedNo(CounterType.PermitNo, objInsDueList[position].objInsPermit.PermitNo) : "");
                    }
                    else
                    {
                        // For building and hydrant rows, the registration id, business name,
                        // location and registration number are passed on.
                        addbuttontomap(LocationForCustomIconMarkers, objInsDueList[position].RegID, objInsDueList[position].BusinessName, objInsDueList[position].Location,
                            objInsDueList[position].RegNo.ToString());
                    }
                }

                ViewModel.Debug("OnListItemClick method calling completed");
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Handles the adapter's image button for the row at Position. If no registration data is
        /// selected yet, the row's id is made current and global data is loaded. Then permits
        /// download their certificate, buildings request their report, and hydrants stop there.
        /// </summary>
        private void CompoundImageButtonClick(int Position)
        {
            try
            {
                int SelectItemCount = Position;
                if (objInsDueList != null && objInsDueList.Count > 0)
                {
                    if (AppGlobal.SelectedRegistrationData == null)
                    {
                        if (AppGlobal.IsPermitInspection)
                        {
                            AppGlobal.SelectedRegistration = objInsDueList[SelectItemCount].PermitInspectionID;
                        }
                        else
                        {
                            AppGlobal.SelectedRegistration = objInsDueList[SelectItemCount].RegID;
                        }

                        ViewModel.cmdSetGlobalDataCalled.Execute();
                    }
                    if (AppGlobal.IsPermitInspection)
                    {
                        // The permit number is stored as the report-history id before
                        // GetAttachment asks for the certificate. The result comes back through
                        // ViewModel_evtReportDataReceived.
                        AppGlobal.CurrentRptHistoryID = objInsDueList[SelectItemCount].objInsPermit.PermitNo;
                        GetAttachment();
                    }
                    else if (!AppGlobal.IsHydrantInspection)
                    {
                        AppGlobal.SelectedRegistration = objInsDueList[SelectItemCount].RegID;
                        AppGlobal.CurrentRptHistoryID = objInsDueList[SelectItemCount].RptHistoryID;
                        ViewModel.cmdGetRpt.Execute();
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Makes the tapped row's registration current and runs the address-flag command. The Type
        /// argument is not used.
        /// </summary>
        private void ViewInspectionAdapter_evtViewContactAdapterCall(int SelectItemCount, string Type)
        {
            try
            {
                AppGlobal.SelectedRegistration = objInsDueList[SelectItemCount].RegID;
                ViewModel.cmdDoAddressFlag.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Puts the chosen inspector's description in the box and keeps its code for the Show
        /// button. It reads objGroupList, where the inspector picker stored its list.
        /// </summary>
        protected void OnInspectorListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                ZENDATRO.Phoenix.Object.Inspection.Coded objCodes = objGroupList[e.Position];
                txt_filterInspector.Text = objCodes.Description;
                Inspectorcode = objCodes.CodeValue;
                Lookup.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Shared by the group and order-by pickers. IsGroup decides whether the group box and code
        /// or the order-by box are filled. Picking "Last Inspected" changes the adapter type in
        /// either case.
        /// </summary>
        protected void OnGroupListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                ZENDATRO.Phoenix.Object.Inspection.Coded objCodes = objGroupList[e.Position];
                if (IsGroup == true)
                {
                    txt_filterGroup.Text = objCodes.Description;
                    Groupcode = objCodes.CodeValue;
                }
                else
                {
                    txt_orderby.Text = objCodes.Description;
                }
                if (objCodes.Description == "Last Inspected")
                {
                    type = "LastInsDttm";
                }
                Lookup.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Shows the chosen permit type's description. PermitShowBtnClicked sends that description
        /// text, and the code is written into Zonecode.
        /// </summary>
        protected void OnPermitTypeListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                ZENDATRO.Phoenix.Object.Inspection.Coded objCodes = objPermitList[e.Position];
                txt_permitType.Text = objCodes.Description;
                Zonecode = objCodes.CodeValue;
                Lookup.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Shows the chosen zone's description and keeps its code for the Show button.
        /// </summary>
        protected void OnZoneListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                ZENDATRO.Phoenix.Object.Inspection.Coded objCodes = objZoneList[e.Position];
                txt_filterZone.Text = objCodes.Description;
                Zonecode = objCodes.CodeValue;
                Lookup.Dismiss();
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Called when back button is pressed.
        /// </summary>
        public override void OnBackPressed()
        {
            // The base call runs first, then IsBackCalled is set so OnPause finishes the activity,
            // and the view model runs its back command.
            base.OnBackPressed();
            try
            {
                IsBackCalled = true;
                ViewModel.cmdBack.Execute();
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }
        #endregion

        #region "Map Methods"
        /// <summary>
        /// Replaces any map fragment tagged "map" with a new one in the same transaction: normal
        /// map type, no zoom controls, tilt gestures on, no compass. GetMapAsync then sends the map
        /// to OnMapReady.
        /// </summary>
        private void InitMapFragment()
        {
            try
            {
                ViewModel.Debug("InitMapFragment method calling");
                MapFragment mapFragment = FragmentManager.FindFragmentByTag("map") as MapFragment;
                GoogleMapOptions mapOptions = new GoogleMapOptions();
                FragmentTransaction fragTx = FragmentManager.BeginTransaction();
                if (mapFragment != null)
                {
                    fragTx.Remove(mapFragment);
                    mapFragment = null;
                }
                if (mapFragment == null)
                {
                    mapOptions.InvokeMapType(GoogleMap.MapTypeNormal)
                                 .InvokeZoomControlsEnabled(false)
                                 .InvokeTiltGesturesEnabled(true)
                                 .InvokeCompassEnabled(false);
                    mapFragment = MapFragment.NewInstance(mapOptions);
                    fragTx.Add(Resource.Id.map, mapFragment, "map");

                    fragTx.Commit();
                }
                mapFragment.GetMapAsync(this);

                ViewModel.Debug("InitMapFragment method calling completed");
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Frames the camera from AppGlobal.AllDefaultMapParam, a comma-separated list whose first
        /// eight values are four latitude/longitude pairs. It uses the list only when it has more
        /// than eight entries and all eight values are non-zero; otherwise it falls back to
        /// LoadDefaultMap.
        /// </summary>
        private void SetupMapIfNeeded()
        {
            LatLng _addPointLatLng = null;
            LatLng _addPointLatLng1 = null;
            LatLng _addPointLatLng2 = null;
            LatLng _addPointLatLng3 = null;
            bool defaultLocsset = false;
            try
            {

                double locLat1 = 0, locLong1 = 0, locLat2 = 0, locLong2 = 0;
                double locLat3 = 0, locLong3 = 0, locLat4 = 0, locLong4 = 0;
                if (_map != null)
                {
                    if (AppGlobal.AllDefaultMapParam != null)
                    {
                        string[] arrDefaultMap = AppGlobal.AllDefaultMapParam.Split(',');

                        for (int i = 0; i < arrDefaultMap.Length; i++)
                        {
                            // Blank entries become "0.0". A blank coordinate therefore fails the
                            // non-zero test and sends the map to the default view instead of
                            // failing to parse.
                            arrDefaultMap[i] = arrDefaultMap[i].Trim();
                            if (arrDefaultMap[i] == "")
                                arrDefaultMap[i] = "0.0";
                        }
                        // Example: "10,20,11,21,12,22,13,23,0" has nine entries and gives corners
                        // (10,20), (11,21), (12,22) and (13,23). A list with exactly eight entries
                        // leaves every coordinate at zero.
                        if (arrDefaultMap.Length > 8)
                        {
                            locLat1 = Double.Parse(arrDefaultMap[0]); locLong1 = Double.Parse(arrDefaultMap[1]);
                            locLat2 = Double.Parse(arrDefaultMap[2]); locLong2 = Double.Parse(arrDefaultMap[3]);
                            locLat3 = Double.Parse(arrDefaultMap[4]); locLong3 = Double.Parse(arrDefaultMap[5]);
                            locLat4 = Double.Parse(arrDefaultMap[6]); locLong4 = Double.Parse(arrDefaultMap[7]);
                        }

                        if (locLat1 != 0 && locLong1 != 0 && locLat2 != 0 && locLong2 != 0
                           && locLat3 != 0 && locLong3 != 0 && locLat4 != 0 && locLong4 != 0)
                        {
                            _addPointLatLng = new LatLng(locLat1, locLong1);
                            _addPointLatLng1 = new LatLng(locLat2, locLong2);
                            _addPointLatLng2 = new LatLng(locLat3, locLong3);
                            _addPointLatLng3 = new LatLng(locLat4, locLong4);
                            defaultLocsset = true;
                        }

                        if (defaultLocsset)
                        {
                            LatLngBounds bounds = new LatLngBounds.Builder()
                                .Include(_addPointLatLng)
                                .Include(_addPointLatLng1)
                                .Include(_addPointLatLng2)
                                .Include(_addPointLatLng3)
                            .Build();

                            DisplayMetrics display = this.Resources.DisplayMetrics;
                            int width = display.WidthPixels;
                            int height = display.HeightPixels;
                            // Padding is a fifth of the screen width on every side. Example: 1080
                            // pixels wide gives 216 pixels.
                            int padding = (int)(width * 0.20);
                            _map.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(bounds, width, height, padding));
                        }
                        else
                        {
                            LoadDefaultMap();
                        }
                    }
                    else
                    {
                        LoadDefaultMap();
                    }

                }

            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
            finally
            {
                // Set even when framing failed, so RemoveMarkerFromMap can clear the map
                // afterwards.
                mapOpenFirstTime = true;
            }
        }

        /// <summary>
        /// Zooms to the device location in AppGlobal at zoom level 10.
        /// </summary>
        private void LoadDefaultMap()
        {
            LatLng myLocvalue = new LatLng(AppGlobal.Latitude, AppGlobal.Longitude);
            if (myLocvalue != null)
            {
                _map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(myLocvalue, 10));
            }
        }

        /// <summary>
        /// Adds a marker at point, with a hydrant or flag icon by mode, and zooms to level 16 on
        /// it. The click handler is removed before it is added, so repeated markers keep one
        /// subscription.
        /// </summary>
        private void AddMarkersToMap(LatLng point)
        {
            try
            {
                ViewModel.Debug("AddMarkersToMap method calling ");
                if (point != null)
                {
                    BitmapDescriptor icon;
                    if (AppGlobal.IsHydrantInspection)
                    {
                        icon = BitmapDescriptorFactory.FromResource(Resource.Drawable.hydrant);
                    }
                    else
                    {
                        icon = BitmapDescriptorFactory.FromResource(Resource.Drawable.regflag);
                    }
                    _Marker = _map.AddMarker(new MarkerOptions()
                            .SetPosition(point)
                            .SetIcon(icon));
                    _map.MarkerClick -= _map_MarkerClick;
                    _map.MarkerClick += _map_MarkerClick;
                    _map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(point, 16));
                }

                ViewModel.Debug("AddMarkersToMap method calling completed");
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }

        }

        /// <summary>
        /// Clears the map once after it has been framed, then resets the flag, so later calls do
        /// nothing until SetupMapIfNeeded runs again.
        /// </summary>
        private void RemoveMarkerFromMap()
        {
            try
            {
                if (mapOpenFirstTime == true)
                {
                    _map.Clear();
                    mapOpenFirstTime = false;
                }
            }
            catch (Exception ex)
            {

                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Records the tapped row in the static fields, replaces any marker with a new one when the
        /// map is ready, and updates the action panel. The row's id then becomes
        /// AppGlobal.SelectedRegistration, and global data is loaded for it.
        /// </summary>
        private void addbuttontomap(LatLng point, long _RegID, string _Businessname, string _Location, string _Regnbr)
        {

            try
            {
                ViewModel.Debug("addbuttontomap method calling");
                // The null-conditional call lets a tap before OnMapReady skip map work and still
                // update the panel and the selection.
                _map?.Clear();
                RegID = _RegID;
                Businessname = _Businessname;
                Location = _Location;
                Regnbr = _Regnbr;
                if (_map != null)
                {
                    AddMarkersToMap(point);

                }

                ShowMapView();
                AppGlobal.SelectedRegistration = RegID;
                ViewModel.cmdSetGlobalDataCalled.Execute();
                ViewModel.Debug("addbuttontomap method calling completed");
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Hides every action control, then shows the ones for the current mode. Marker titles and
        /// the info window are set only when the map is visible, or when AppGlobal.DeviceSize is 0
        /// and AppGlobal.Orientation is 1.
        /// </summary>
        private void ShowMapView()
        {
            try
            {
                btn_registration.Visibility = ViewStates.Invisible;
                btn_inspection.Visibility = ViewStates.Invisible;
                txt_inspection.Visibility = ViewStates.Invisible;
                txt_registartion.Visibility = ViewStates.Invisible;
                txt_regnbr.Visibility = ViewStates.Visible;
                btn_inspection.Enabled = true;
                if (AppGlobal.IsPermitInspection)
                {
                    if (IsChkShowMapClicked == true || (AppGlobal.DeviceSize == 0 && AppGlobal.Orientation == 1))
                    {
                        _Marker.Title = Businessname;
                        _Marker.Snippet = "Permit#" + Regnbr + "      " + Location;
                    }
                    txt_regnbr.Text = "Permit#" + Regnbr + " " + Businessname;
                    txt_inspection.Text = "Permit Inspection";
                    btn_inspection.Visibility = ViewStates.Visible;
                    txt_inspection.Visibility = ViewStates.Visible;
                    txt_registartion.Visibility = ViewStates.Invisible;
                    // A negative id hides and disables the permit inspection button.
                    if (RegID < 0)
                    {
                        btn_inspection.Visibility = ViewStates.Invisible;
                        btn_inspection.Enabled = false;
                    }
                }
                else if (AppGlobal.IsHydrantInspection)
                {
                    if (IsChkShowMapClicked == true || (AppGlobal.DeviceSize == 0 && AppGlobal.Orientation == 1))
                    {
                        _Marker.Title = Businessname;
                        _Marker.Snippet = "Hydrant#" + Regnbr + "      " + Location;
                    }
                    txt_regnbr.Text = "Hydrant#" + Regnbr + " " + Businessname;
                    txt_inspection.Text = "Hydrant Inspection";
                    btn_inspection.Visibility = ViewStates.Visible;
                    txt_inspection.Visibility = ViewStates.Visible;
                    txt_registartion.Visibility = ViewStates.Invisible;
                    // In hydrant mode the registration button stays visible, and
                    // btn_registration_Click opens hydrant details from it.
                    btn_registration.Visibility = ViewStates.Visible;

                }
                else
                {
                    if (IsChkShowMapClicked == true || (AppGlobal.DeviceSize == 0 && AppGlobal.Orientation == 1))
                    {
                        _Marker.Title = Businessname;
                        _Marker.Snippet = "System ID#" + Regnbr + "       " + Location;
                    }
                    txt_regnbr.Text = "System ID#" + Regnbr + " " + Businessname;
                    txt_inspection.Text = "Perform Inspection";
                    txt_inspection.Visibility = ViewStates.Visible;
                    txt_registartion.Visibility = ViewStates.Visible;
                    btn_registration.Visibility = ViewStates.Visible;
                    btn_inspection.Visibility = ViewStates.Visible;

                }
                if (IsChkShowMapClicked == true || (AppGlobal.DeviceSize == 0 && AppGlobal.Orientation == 1))
                {
                    _Marker.ShowInfoWindow();
                }

            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Relabels the tapped marker from the last selected row's static details, with the number
        /// and location on separate lines, and opens its info window.
        /// </summary>
        private void _map_MarkerClick(object sender, GoogleMap.MarkerClickEventArgs markerClickEventArgs)
        {
            try
            {
                _Marker = markerClickEventArgs.Marker;
                if (AppGlobal.IsPermitInspection)
                {
                    _Marker.Title = Businessname;
                    _Marker.Snippet = "Permit# : " + Regnbr + System.Environment.NewLine + Location;
                }
                else if (AppGlobal.IsHydrantInspection)
                {
                    _Marker.Title = Businessname;
                    _Marker.Snippet = "Hydrant# : " + Regnbr + System.Environment.NewLine + Location;
                }
                else
                {
                    _Marker.Title = Businessname;
                    _Marker.Snippet = "System ID# : " + Regnbr + System.Environment.NewLine + Location;
                }
                _Marker.ShowInfoWindow();

            }
            catch (Exception ex)
            {

                ViewModel.ErrorNavagation(ex);
            }
        }
        #endregion

        /// <summary>
        /// Returns the string's length capped at 100, or 0 for null or empty. Example: "abc" gives
        /// 3, and a 150-character string gives 100.
        /// </summary>
        public int GetLenth(string Input)
        {
            var Output = 0;
            if (!string.IsNullOrEmpty(Input))
            {
                Output = Input.Length;
                if (Output > 100)
                {
                    Output = 100;
                    return Output;
                }

                return Output;
            }
            else
            {
                return Output;
            }
        }

        /// <summary>
        /// Writes the base64 report from ViewModel.PDFRpt to PermitResult.pdf in the external
        /// Download folder, replacing any earlier copy and creating the folder if needed. It then
        /// opens the file with an application/pdf view intent. Invalid base64 raises
        /// FormatException, which dismisses the progress dialog and goes to error navigation.
        /// </summary>
        private void ViewModel_evtReportDataReceived()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }

                string extstoragedir = Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator + "Download";
                string filename = extstoragedir + Java.IO.File.Separator + @"PermitResult.pdf";
                if (!System.IO.Directory.Exists(extstoragedir))
                {
                    System.IO.Directory.CreateDirectory(extstoragedir);
                }
                if (System.IO.File.Exists(filename))
                {
                    System.IO.File.Delete(filename);
                }
                System.IO.File.WriteAllBytes(filename, Convert.FromBase64String(ViewModel.PDFRpt));
                Android.Net.Uri path;

                //Create the File
                Java.IO.File file = new Java.IO.File(filename);
                // A file: URI is handed to another app; the empty StrictMode VM policy set in
                // OnCreate keeps this from being blocked.
                path = Android.Net.Uri.FromFile(file);
                file.Dispose();

                //Create the Intent
                intent = new Intent(Intent.ActionView);
                //Set the Data and Type - PDF Source
                intent.SetDataAndType(path, "application/pdf");
                intent.SetFlags(ActivityFlags.ClearTop);
                StartActivity(intent);
            }
            catch (Exception ex)
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Requests the permit certificate only when DetectNetwork reports a connection, showing
        /// progress while the view model works. Without a connection, an error with a retry message
        /// goes to error navigation instead.
        /// </summary>
        public void GetAttachment()
        {
            try
            {
                if (DetectNetwork())
                {
                    LoadProgress();
                    ViewModel.GetPermitCertificate();
                }
                else
                {
                    System.Exception _error = new System.Exception("Check N/W connectivity and download again");
                    ViewModel.ErrorNavagation(_error);
                }
            }
            catch (Exception ex)
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Detects the network.
        /// </summary>
        /// <returns><c>true</c> if detect network is available, else <c>false</c>.</returns>
        public bool DetectNetwork()
        {
            try
            {
                ConnectivityManager connectivityManager = (ConnectivityManager)GetSystemService(ConnectivityService);
                NetworkInfo.State wifi = connectivityManager.GetNetworkInfo(ConnectivityType.Wifi).GetState();
                NetworkInfo networkInfo = connectivityManager.ActiveNetworkInfo;
                if ((networkInfo != null && networkInfo.IsConnected) || wifi == Android.Net.NetworkInfo.State.Connected)
                {
                    AppGlobal.IsNetworkReachable = true;
                    return true;
                }
                else
                {
                    AppGlobal.IsNetworkReachable = false;
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
