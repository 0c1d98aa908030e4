/*
 * An Android activity that lists hydrants for inspection in a grid beside a Google map. The user
 * picks one of three lists with the main checkboxes: inspections due, all hydrants, or completed
 * inspections. A filter dialog narrows the list, the column headers re-sort the page already
 * loaded, and previous and next move through results 100 at a time. OnResume attaches the view
 * model's load-start, load-finish and error handlers and runs the load command for the checked
 * list; the finish handler sets the paging buttons and rebinds the grid from
 * ViewModel.objHydrantList. Tapping a row stores the hydrant in AppGlobal, drops a marker on the
 * map and shows the registration and inspection buttons. OnPause dismisses every dialog and
 * detaches exactly what OnResume attached, so the two must stay paired.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;

using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Preferences;
using Android.Text;
using Android.Views;
using Android.Widget;
using RemoteInspection.VM;
using Android.Graphics;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The soft input mode keeps the keyboard hidden when the screen opens and pans the window,
    /// rather than resizing it, when the keyboard appears. The view model type parameter makes
    /// ViewModel a HydrantInquiryViewModel, and IOnMapReadyCallback lets InitMapFragment pass this
    /// activity to GetMapAsync.
    /// </summary>
    [Activity(Label = "HydrantEnquiryView", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan)]
    public class HydrantEnquiryView : BaseView<HydrantInquiryViewModel>, IOnMapReadyCallback
    {
        /// <summary>
        /// Points handed to the two-argument AddMarkersToMap. That method reads marker positions
        /// from this field by index rather than from its parameter, so callers pass this same list.
        /// The marker drag handlers also append to it.
        /// </summary>
        private System.Collections.Generic.List<LatLng> Latlong = new List<LatLng>();
        private TextView txt_VIGridCount, txt_VIUserName;
        /// <summary>
        /// Stays null until OnMapReady runs. RemoveMarkerFromMap checks for null. The marker
        /// methods do not, and they swallow the exception if the map is not ready yet.
        /// </summary>
        private GoogleMap _map;
        /// <summary>
        /// The marker most recently added or touched. ShowMapWindow sets its title and snippet, so
        /// it must already point at the marker just added.
        /// </summary>
        private Marker _lastMarker;
        /// <summary>
        /// Starts as the device's global location. loadinformation replaces it with one point per
        /// row, and a grid tap replaces it with one point. The parameterless AddMarkersToMap plots
        /// every entry in it when the map becomes ready.
        /// </summary>
        LatLng[] LocationForCustomIconMarkers;
        /// <summary>
        /// Both dialogs are rebuilt each time they open. OnCreate creates them first so the null
        /// checks in the filter and lookup code pass on the first open.
        /// </summary>
        private Dialog FilterScreen, Lookup;
        private Button filter_btn, btn_vpri, btn_vnext;
        /// <summary>
        /// Replaced by a fresh indeterminate dialog on every load start. Many paths dismiss it, so
        /// dismissing it twice is expected.
        /// </summary>
        private ProgressDialog objProgressDialog;
        private Dialog Errordialog;
        /// <summary>
        /// Copied from ViewModel.MaxIndex when a load finishes. The checkbox handlers reset it to 0
        /// so a new list starts with no paging state.
        /// </summary>
        private int MaxCount = 0;
        /// <summary>
        /// Equals the page size of 100. The finish handler subtracts it from MaxCount to tell when
        /// the current page is the last one.
        /// </summary>
        private int MinCount = 100;
        /// <summary>
        /// Holds the dynamically built table rows from loadinformation. OnListItemClick(object,
        /// EventArgs) compares a clicked row against its list_row array.
        /// </summary>
        private ViewBindHolder objViewBindHolder;
        /// <summary>
        /// The page of hydrants currently shown. The column buttons replace it with a re-sorted
        /// copy, and grid taps index it by position, so it must always be the list the adapter was
        /// built from.
        /// </summary>
        private HydrantList objHydrantList;
        /// <summary>
        /// Created in OnResume and nulled in OnPause. The filter button fills it with the views of
        /// the freshly built filter dialog. The lookup pick handler writes into those views, so it
        /// only works while that dialog is alive.
        /// </summary>
        HydrantEnquiryView.ViewHolderFilter objViewHolderFilter;
        /// <summary>
        /// objCodedList is the set of lookup entries last bound in CodedListforFilter. The pick
        /// handler indexes it by the tapped position, so it must not change while the lookup dialog
        /// is open.
        /// </summary>
        private CodedList objCodedList, objOrderByCodelist;
        /// <summary>
        /// Selects which lookup is open: 1 hydrant class, 2 inspection zone, 3 model, 4 order-by. A
        /// lookup button sets it before opening the dialog, and OnListItemClick reads it again to
        /// decide which filter field receives the pick.
        /// </summary>
        private short CodedType;
        private FragmentTransaction fragTx;
        private CodedVM objCodedVM;

        /// <summary>
        /// button1 to button7 are the grid's column headers, and each re-sorts the loaded page. The
        /// three list checkboxes change button2's label, and the sort handlers reset button5's
        /// label.
        /// </summary>
        Button btn_registration, btn_inspection, button2, button1, button7, button3, button4, button5;
        TextView txt_registartion, txt_inspection, txt_regnbr;
        /// <summary>
        /// Used as a set of mutually exclusive options. Each click handler forces its own box
        /// checked and clears the other two, so exactly one stays checked after any tap.
        /// </summary>
        CheckBox chk_showinsDueOnly, chk_showinsDueAll, chk_showAll;
        GridView List_pi;
        /// <summary>
        /// Passed to GetCodedList when the order-by lookup opens; it holds whether the all-hydrants
        /// list is checked at that moment.
        /// </summary>
        bool showInspection = false;

        /// <summary>
        /// Sort direction toggle for button7. When it is 0, the next press sorts descending and
        /// sets it to 1; any other value sorts ascending and resets it to 0.
        /// </summary>
        private int OrderbyRowCount;
        /// <summary>
        /// Direction toggles for button1 to button5, which work the same way as OrderbyRowCount.
        /// Some set 1 and others increment, but in both cases any non-zero value means the next
        /// press sorts ascending.
        /// </summary>
        private int OrderbyRowCountb1;
        /// <summary>
        /// A scratch list that receives each sort result before it replaces objHydrantList.
        /// </summary>
        private HydrantList objHydrantOrderList;
        private int OrderbyRowCountb2;
        private int OrderbyRowCountb3;
        private int OrderbyRowCountb4;
        private int OrderbyRowCountb5;

        /// <summary>
        /// Sets the layout whose view IDs OnCreate and the sort handlers look up.
        /// </summary>
        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.hydrant_enquiry);
        }

        /// <summary>
        /// Holds the last order-by text under the key "Orderby_Hydrant". The filter dialog reads it
        /// as the default, and Show or Cancel saves it.
        /// </summary>
        ISharedPreferences _preferences;

        /// <summary>
        /// Wires views and handlers only when a user is logged on; otherwise it hands off to
        /// LoginView.DoLogin. No list is loaded here: OnResume starts the first load after it has
        /// attached the load handlers.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            try
            {
                if (AppGlobal.objCurLogOn != null)
                {
                    // Requests the opposite of the stored orientation, as a sensor-following
                    // variant. Portrait becomes sensor landscape, and landscape becomes sensor
                    // portrait. Any other stored value leaves the requested orientation unchanged.
                    if (AppGlobal.Orientation == (int)ScreenOrientation.Portrait)
                    {
                        RequestedOrientation = ScreenOrientation.SensorLandscape;
                    }
                    else if (AppGlobal.Orientation == (int)ScreenOrientation.Landscape)
                    {
                        RequestedOrientation = ScreenOrientation.SensorPortrait;
                    }

                    // Default shared preferences for the app, used only for the saved order-by
                    // text.
                    _preferences = PreferenceManager.GetDefaultSharedPreferences(this.ApplicationContext);
                    
                    
                    txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                    txt_VIUserName = FindViewById<TextView>(Resource.Id.txt_VIUserName);
                    txt_VIGridCount.Text = "";
                    filter_btn = FindViewById<Button>(Resource.Id.filter);
                    btn_vpri = FindViewById<Button>(Resource.Id.btn_vpri);
                    btn_vnext = FindViewById<Button>(Resource.Id.btn_vnext);
                    chk_showinsDueOnly = FindViewById<CheckBox>(Resource.Id.chk_showinsDueOnly);
                    chk_showinsDueAll = FindViewById<CheckBox>(Resource.Id.chk_showinsDueAll);
                    chk_showAll = FindViewById<CheckBox>(Resource.Id.chk_showAll);
                    btn_registration = FindViewById<Button>(Resource.Id.btn_registration);
                    btn_inspection = FindViewById<Button>(Resource.Id.btn_inspection);
                    button1 = FindViewById<Button>(Resource.Id.button1);
                    button2 = FindViewById<Button>(Resource.Id.button2);
                    button3 = FindViewById<Button>(Resource.Id.button3);
                    button4 = FindViewById<Button>(Resource.Id.button4);
                    button5 = FindViewById<Button>(Resource.Id.button5);
                    button7 = FindViewById<Button>(Resource.Id.button7);
                    txt_registartion = FindViewById<TextView>(Resource.Id.txt_registartion);
                    txt_inspection = FindViewById<TextView>(Resource.Id.txt_inspection);
                    txt_regnbr = FindViewById<TextView>(Resource.Id.txt_regnbr);
                    txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                    List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                    // Both paging buttons start disabled. Only the load-finish handler enables
                    // them, once it knows MaxIndex.
                    btn_vnext.Enabled = false;
                    btn_vpri.Enabled = false;

                    // The dialogs are created up front so the Dismiss calls in the handlers and in
                    // OnPause always have an object, even before any dialog was shown.
                    FilterScreen = new Dialog(this);
                    objProgressDialog = new ProgressDialog(this);
                    Errordialog = new Dialog(this);
                    Lookup = new Dialog(this);
                    // Checking due-only here makes OnResume's else branch and the paging handlers
                    // load the due list on first entry.
                    chk_showinsDueOnly.Checked = true;
                    chk_showinsDueOnly.Enabled = true;
                    // Seeds one point at the device location so the map has something to plot and
                    // centre on when OnMapReady fires before any list is loaded.
                    LocationForCustomIconMarkers = new LatLng[] { new LatLng(AppGlobal.Latitude, AppGlobal.Longitude) };
                    // Only requests the map. The map arrives later in OnMapReady, so _map may
                    // still be null while the first list loads.
                    InitMapFragment();

                    // Index 0 is the first page. Both values are set before the first load that
                    // OnResume triggers.
                    ViewModel.CurrentIndex = 0;
                    ViewModel.TotalCount = true;

                    btn_registration.Click += delegate
                    {
                        try
                        {
                            // Sets the global edit flag before the details command runs.
                            AppGlobal.IsEditHydrant = true;
                            ViewModel.cmdShowHydrantDetails.Execute();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.ErrorNavagation(ex);
                        }
                    };

                    btn_inspection.Click += delegate
                    {
                        try
                        {
                            ViewModel.cmdDoHydrantInsClicked.Execute();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.ErrorNavagation(ex);
                        }
                    };


                    // Moves back one page of 100 and reloads whichever list is checked. For
                    // example, index 200 becomes 100. The finish handler never enables this button
                    // while the index is 0, which keeps the index from going negative through this
                    // path.
                    btn_vpri.Click += delegate
                    {
                        try
                        {
                            ViewModel.CurrentIndex = ViewModel.CurrentIndex - 100;

                            // The first checked box in this order decides the list. Clearing the
                            // other two again keeps exactly one box checked.
                            if (chk_showinsDueOnly.Checked)
                            {
                                chk_showinsDueAll.Checked = false;
                                chk_showAll.Checked = false;
                                ViewModel.cmdLoadDueHydrantInsClicked.Execute();
                            }
                            else if (chk_showAll.Checked)
                            {
                                chk_showinsDueOnly.Checked = false;
                                chk_showinsDueAll.Checked = false;
                                ViewModel.cmdLoadAllHydrant.Execute();
                            }
                            else if (chk_showinsDueAll.Checked)
                            {
                                chk_showinsDueOnly.Checked = false;
                                chk_showAll.Checked = false;
                                ViewModel.cmdLoadDoneHydrantInsClicked.Execute();
                            }


                        }
                        catch (Exception ex)
                        {
                            ViewModel.ErrorNavagation(ex);
                        }
                    };


                    // Moves forward one page of 100, for example 0 to 100, and reloads the checked
                    // list. The finish handler enables this button only when MaxIndex exceeds 100
                    // and the current index is below MaxIndex minus 100.
                    btn_vnext.Click += delegate
                    {
                        try
                        {
                            ViewModel.CurrentIndex = ViewModel.CurrentIndex + 100;

                            if (chk_showinsDueOnly.Checked)
                            {
                                chk_showinsDueAll.Checked = false;
                                chk_showAll.Checked = false;
                                ViewModel.cmdLoadDueHydrantInsClicked.Execute();
                            }
                            else if (chk_showAll.Checked)
                            {
                                chk_showinsDueOnly.Checked = false;
                                chk_showinsDueAll.Checked = false;
                                ViewModel.cmdLoadAllHydrant.Execute();
                            }
                            else if (chk_showinsDueAll.Checked)
                            {
                                chk_showinsDueOnly.Checked = false;
                                chk_showAll.Checked = false;
                                ViewModel.cmdLoadDoneHydrantInsClicked.Execute();
                            }
                        }
                        catch (Exception ex)
                        {
                            ViewModel.ErrorNavagation(ex);
                        }
                    };

                    // Forcing Checked to true means a tap on an already checked box cannot clear
                    // it, so the following test is always true. Resetting the index and MaxCount
                    // starts the due list from its first page, and button2's header switches to
                    // "Date & Time".
                    chk_showinsDueOnly.Click += delegate
                    {
                        chk_showinsDueOnly.Checked = true;
                        if (chk_showinsDueOnly.Checked)
                        {
                            ViewModel.TotalCount = true;
                            MaxCount = 0;
                            ViewModel.CurrentIndex = 0;
                            chk_showinsDueAll.Checked = false;
                            chk_showAll.Checked = false;
                            button2.Text = "Date & Time";
                            // FOR DUE INSPECTION RESTRICTION
                            AppGlobal.IsRestrictFlowTest = false;
                            ViewModel.cmdLoadDueHydrantInsClicked.Execute();


                        }
                    };

                    // Shows every hydrant from the first page. This is the only mode that sets
                    // IsRestrictFlowTest to true, and button2's header becomes "Hydrant Class".
                    chk_showAll.Click += delegate
                    {
                        chk_showAll.Checked = true;
                        ViewModel.TotalCount = true;
                        MaxCount = 0;
                        ViewModel.CurrentIndex = 0;
                        chk_showinsDueOnly.Checked = false;
                        chk_showinsDueAll.Checked = false;
                        AppGlobal.IsRestrictFlowTest = true;
                        button2.Text = "Hydrant Class";
                        ViewModel.cmdLoadAllHydrant.Execute();
                    };

                    // Shows completed inspections from the first page, with button2's header set
                    // to "Activity Type". The finish handler disables both paging buttons whenever
                    // this box is checked, so this list is never paged.
                    chk_showinsDueAll.Click += delegate
                    {
                        try
                        {
                            chk_showinsDueAll.Checked = true;
                            ViewModel.TotalCount = true;
                            MaxCount = 0;
                            ViewModel.CurrentIndex = 0;
                            chk_showinsDueOnly.Checked = false;
                            chk_showAll.Checked = false;
                            AppGlobal.IsRestrictFlowTest = false;
                            button2.Text = "Activity Type";
                            ViewModel.cmdLoadDoneHydrantInsClicked.Execute();
                        }
                        catch (Exception ex)
                        {
                            ViewModel.ErrorNavagation(ex);
                        }

                    };

                    // Opens the filter dialog. It clears every filter value in the view model,
                    // unchecks all three list boxes, and builds a new dialog each time. Because
                    // the dialog is new, handlers attached to its views below never accumulate
                    // across openings.
                    filter_btn.Click += delegate
                    {
                        try
                        {
                            if (FilterScreen != null)
                            {
                                FilterScreen.Dismiss();

                                ViewModel.HydrantNbr = "";
                                ViewModel.WatergridNo = "";
                                ViewModel.Size = "";
                                ViewModel.Location = "";
                                ViewModel.MainSize = "";
                                // short.MinValue marks a flag filter as unset. The Show handler
                                // treats any larger value as an active criterion.
                                ViewModel.IsAvailable = short.MinValue;
                                ViewModel.IsPrivate = short.MinValue;
                                ViewModel.IsDryHydrant = short.MinValue;
                                ViewModel.Class = "";
                                ViewModel.InspectZone = "";
                                ViewModel.Model = "";

                                chk_showinsDueAll.Visibility = ViewStates.Visible;
                                chk_showAll.Visibility = ViewStates.Visible;
                                chk_showinsDueOnly.Visibility = ViewStates.Visible;
                                // All three boxes are cleared here; the branch below re-checks the
                                // one that matches the dialog's initial choice.
                                chk_showinsDueAll.Checked = false;
                                chk_showAll.Checked = false;
                                chk_showinsDueOnly.Checked = false;
                                FilterScreen = new Dialog(this);
                                // The soft keyboard starts hidden, and a custom title feature is
                                // requested before SetContentView, which is the order Android
                                // requires for window features.
                                FilterScreen.Window.SetSoftInputMode(SoftInput.StateHidden);
                                FilterScreen.Window.RequestFeature(WindowFeatures.CustomTitle);
                                FilterScreen.SetContentView(Resource.Layout.hydrant_filterview);
                                FilterScreen.SetCanceledOnTouchOutside(false);
                                FilterScreen.Window.SetLayout(600, -2);
                                FilterScreen.SetTitle("Hydrant Filter Screen");
                                // Stores this dialog's views in the shared holder so the lookup
                                // pick handler can write into them later.
                                objViewHolderFilter.txt_hydrantid = FilterScreen.FindViewById<EditText>(Resource.Id.txt_hydrantid);
                                objViewHolderFilter.txt_watergrid = FilterScreen.FindViewById<EditText>(Resource.Id.txt_watergrid);
                                objViewHolderFilter.txt_hydrantclass = FilterScreen.FindViewById<EditText>(Resource.Id.txt_hydrantclass);
                                objViewHolderFilter.txt_size = FilterScreen.FindViewById<EditText>(Resource.Id.txt_size);
                                objViewHolderFilter.txt_location = FilterScreen.FindViewById<EditText>(Resource.Id.txt_location);
                                objViewHolderFilter.txt_inspectionzone = FilterScreen.FindViewById<EditText>(Resource.Id.txt_inspectionzone);
                                objViewHolderFilter.txt_model = FilterScreen.FindViewById<EditText>(Resource.Id.txt_model);
                                objViewHolderFilter.txt_mainsize = FilterScreen.FindViewById<EditText>(Resource.Id.txt_mainsize);
                                objViewHolderFilter.chk_outofsrvc = FilterScreen.FindViewById<CheckBox>(Resource.Id.chk_outofsrvc);
                                objViewHolderFilter.chk_private = FilterScreen.FindViewById<CheckBox>(Resource.Id.chk_private);
                                objViewHolderFilter.chk_dryhydrant = FilterScreen.FindViewById<CheckBox>(Resource.Id.chk_dryhydrant);
                                objViewHolderFilter.btn_hydrantclasslookup = FilterScreen.FindViewById<Button>(Resource.Id.btn_hydrantclasslookup);
                                objViewHolderFilter.btn_inspectionzone = FilterScreen.FindViewById<Button>(Resource.Id.btn_inspectionzone);
                                objViewHolderFilter.btn_modellookup = FilterScreen.FindViewById<Button>(Resource.Id.btn_modellookup);
                                objViewHolderFilter.show_btn = (Button)FilterScreen.FindViewById(Resource.Id.show);
                                objViewHolderFilter.cancel_btn = (Button)FilterScreen.FindViewById(Resource.Id.btn_cancel);
                                objViewHolderFilter.btn_reset = (Button)FilterScreen.FindViewById(Resource.Id.btn_reset);
                                objViewHolderFilter.chk_DueOnly = FilterScreen.FindViewById<CheckBox>(Resource.Id.chk_DueOnly);
                                objViewHolderFilter.chk_DueAll = FilterScreen.FindViewById<CheckBox>(Resource.Id.chk_DueAll);
                                objViewHolderFilter.txt_OrderBy = FilterScreen.FindViewById<EditText>(Resource.Id.txt_OrderBy);
                                objViewHolderFilter.btn_orderby = FilterScreen.FindViewById<Button>(Resource.Id.btn_orderby);
                                // The last saved order-by text, or empty. In either dialog mode an
                                // empty value falls back to "Hydrant#", so the order-by box always
                                // opens non-empty.
                                string pref_sortby = _preferences.GetString("Orderby_Hydrant", "");
                                // Exactly one of the dialog's two boxes starts checked, chosen
                                // from the view model's due-inspection flag.
                                if (ViewModel.IsFilterForDueIspection)
                                {
                                    objViewHolderFilter.chk_DueAll.Checked = false;
                                    objViewHolderFilter.chk_DueOnly.Checked = true;
                                }
                                else
                                {
                                    objViewHolderFilter.chk_DueAll.Checked = true;
                                    objViewHolderFilter.chk_DueOnly.Checked = false;
                                }


                                // Mirrors the dialog's choice onto the main list boxes: DueAll
                                // checks show-all, and DueOnly checks due-only.
                                if (objViewHolderFilter.chk_DueAll.Checked)
                                {
                                    ViewModel.IsFilterForDueIspection = false;
                                    chk_showAll.Checked = true;
                                    if (!string.IsNullOrEmpty(pref_sortby))
                                        objViewHolderFilter.txt_OrderBy.Text = pref_sortby;
                                    else
                                        objViewHolderFilter.txt_OrderBy.Text = "Hydrant#";
                                }
                                else if (objViewHolderFilter.chk_DueOnly.Checked)
                                {
                                    ViewModel.IsFilterForDueIspection = true;
                                    chk_showinsDueOnly.Checked = true;
                                    chk_showAll.Checked = false;
                                    if (!string.IsNullOrEmpty(pref_sortby))
                                        objViewHolderFilter.txt_OrderBy.Text = pref_sortby;
                                    else
                                        objViewHolderFilter.txt_OrderBy.Text = "Hydrant#";
                                }


                                // Opens the order-by lookup, which is CodedType 4. Its entries
                                // depend on whether show-all is checked when the button is tapped.
                                objViewHolderFilter.btn_orderby.Click += delegate
                                {
                                    try
                                    {
                                        CodedType = 4;
                                        CodedListforFilter();
                                    }
                                    catch (Exception ex)
                                    {
                                        ViewModel.ErrorNavagation(ex);
                                    }
                                };

                                // Choosing due-only in the dialog also switches the main boxes and
                                // replaces the order-by text with "Inspection Due Date",
                                // overriding the saved preference. ViewModel.OrderBy itself only
                                // changes when Show is pressed.
                                objViewHolderFilter.chk_DueOnly.Click += delegate
                                {
                                    try
                                    {
                                        objViewHolderFilter.chk_DueOnly.Checked = true;
                                        objViewHolderFilter.chk_DueAll.Checked = false;

                                        ViewModel.IsFilterForDueIspection = true;
                                        chk_showinsDueOnly.Checked = true;
                                        chk_showAll.Checked = false;
                                        objViewHolderFilter.txt_OrderBy.Text = "Inspection Due Date";
                                    }
                                    catch (Exception ex)
                                    {
                                        ViewModel.ErrorNavagation(ex);
                                    }
                                };

                                // Choosing all hydrants checks show-all, clears due-only and
                                // resets the order-by text to "Hydrant#".
                                objViewHolderFilter.chk_DueAll.Click += delegate
                                {
                                    try
                                    {
                                        objViewHolderFilter.chk_DueAll.Checked = true;
                                        objViewHolderFilter.chk_DueOnly.Checked = false;
                                        ViewModel.IsFilterForDueIspection = false;
                                        chk_showAll.Checked = true;

                                        chk_showinsDueOnly.Checked = false;
                                        objViewHolderFilter.txt_OrderBy.Text = "Hydrant#";
                                    }
                                    catch (Exception ex)
                                    {
                                        ViewModel.ErrorNavagation(ex);
                                    }
                                };

                                // The mapping is inverted compared with private and dry hydrant:
                                // checked gives IsAvailable 0, and unchecked gives 1. After one
                                // click the value is no longer short.MinValue, so checking and
                                // then unchecking still leaves an active filter of 1.
                                objViewHolderFilter.chk_outofsrvc.Click += delegate
                                {
                                    try
                                    {
                                        ViewModel.IsAvailable = objViewHolderFilter.chk_outofsrvc.Checked ? Convert.ToInt16("0") : Convert.ToInt16("1");
                                    }

                                    catch (Exception ex)
                                    {
                                        ViewModel.ErrorNavagation(ex);
                                    }
                                };

                                // Checked gives 1 and unchecked gives 0; either value counts as an
                                // active filter once the box has been clicked.
                                objViewHolderFilter.chk_private.Click += delegate
                                {
                                    try
                                    {
                                        ViewModel.IsPrivate = objViewHolderFilter.chk_private.Checked ? Convert.ToInt16("1") : Convert.ToInt16("0");
                                    }

                                    catch (Exception ex)
                                    {
                                        ViewModel.ErrorNavagation(ex);
                                    }
                                };

                                // Same mapping as private: 1 when checked and 0 when unchecked.
                                // The filter stays active after any click.
                                objViewHolderFilter.chk_dryhydrant.Click += delegate
                                {
                                    try
                                    {
                                        ViewModel.IsDryHydrant = objViewHolderFilter.chk_dryhydrant.Checked ? Convert.ToInt16("1") : Convert.ToInt16("0");
                                    }
                                    catch (Exception ex)
                                    {
                                        ViewModel.ErrorNavagation(ex);
                                    }
                                };

                                // Opens the hydrant-class lookup. The pick handler writes the
                                // description to the text box and the code to ViewModel.Class.
                                objViewHolderFilter.btn_hydrantclasslookup.Click += delegate
                                {
                                    try
                                    {
                                        CodedType = 1;
                                        CodedListforFilter();
                                    }
                                    catch (Exception ex)
                                    {
                                        ViewModel.ErrorNavagation(ex);
                                    }
                                };

                                // Opens the inspection-zone lookup, CodedType 2, whose pick sets
                                // ViewModel.InspectZone.
                                objViewHolderFilter.btn_inspectionzone.Click += delegate
                                {
                                    try
                                    {
                                        CodedType = 2;
                                        CodedListforFilter();
                                    }
                                    catch (Exception ex)
                                    {
                                        ViewModel.ErrorNavagation(ex);
                                    }
                                };

                                // Opens the model lookup, CodedType 3, whose pick sets
                                // ViewModel.Model.
                                objViewHolderFilter.btn_modellookup.Click += delegate
                                {
                                    try
                                    {
                                        CodedType = 3;
                                        CodedListforFilter();
                                    }
                                    catch (Exception ex)
                                    {
                                        ViewModel.ErrorNavagation(ex);
                                    }
                                };

                                // Copies the typed fields into the view model. Class, zone and
                                // model already hold codes set by lookup picks, and the flag
                                // values were set by the checkbox clicks.
                                objViewHolderFilter.show_btn.Click += delegate
                                {
                                    try
                                    {
                                        ViewModel.HydrantNbr = objViewHolderFilter.txt_hydrantid.Text;
                                        ViewModel.WatergridNo = objViewHolderFilter.txt_watergrid.Text;
                                        ViewModel.Size = objViewHolderFilter.txt_size.Text;
                                        ViewModel.Location = objViewHolderFilter.txt_location.Text;
                                        ViewModel.MainSize = objViewHolderFilter.txt_mainsize.Text;
                                        // ViewModel.OrderBy becomes the displayed text, because
                                        // this line overwrites any code the order-by lookup
                                        // stored.
                                        ViewModel.OrderBy = objViewHolderFilter.txt_OrderBy.Text;

                                        // Only a non-empty order-by text is saved, so clearing the
                                        // box keeps the previous preference.
                                        if (!string.IsNullOrEmpty(objViewHolderFilter.txt_OrderBy.Text))
                                            _preferences.Edit().PutString("Orderby_Hydrant", objViewHolderFilter.txt_OrderBy.Text).Commit();


                                        // Any set criterion runs the filtered query. The order-by
                                        // box is filled when the dialog opens, so this branch is
                                        // taken unless the user empties it and sets nothing else.
                                        // With no criteria, the screen falls back to the due list.
                                        if (!string.IsNullOrEmpty(ViewModel.HydrantNbr) ||
                                            !string.IsNullOrEmpty(ViewModel.WatergridNo) ||
                                            !string.IsNullOrEmpty(ViewModel.Size) ||
                                            !string.IsNullOrEmpty(ViewModel.Location) ||
                                            !string.IsNullOrEmpty(ViewModel.MainSize) ||
                                            ViewModel.IsAvailable > short.MinValue ||
                                            ViewModel.IsPrivate > short.MinValue ||
                                            ViewModel.IsDryHydrant > short.MinValue ||
                                            !string.IsNullOrEmpty(ViewModel.Class) ||
                                            !string.IsNullOrEmpty(ViewModel.InspectZone) ||
                                            !string.IsNullOrEmpty(ViewModel.Model) ||
                                            !string.IsNullOrEmpty(ViewModel.OrderBy)
                                            )
                                        {
                                            ViewModel.cmdShowClicked.Execute();
                                        }
                                        else
                                        {
                                            chk_showinsDueAll.Checked = false;
                                            chk_showAll.Checked = false;
                                            chk_showinsDueOnly.Checked = true;
                                            ViewModel.cmdLoadDueHydrantInsClicked.Execute();
                                        }

                                        // In all-hydrants mode, ordering by "Hydrant Class" also
                                        // labels button2's header to match.
                                        if (ViewModel.OrderBy != null && ViewModel.OrderBy == "Hydrant Class" && objViewHolderFilter.chk_DueAll.Checked)
                                        {
                                            button2.Text = "Hydrant Class";
                                        }

                                        FilterScreen.Dismiss();
                                    }
                                    catch (Exception ex)
                                    {
                                        ViewModel.ErrorNavagation(ex);
                                    }
                                };

                                objViewHolderFilter.btn_reset.Click += delegate
                                {
                                };

                                // Cancel always returns to the due-only list, whatever the dialog
                                // had selected, but it still saves a non-empty order-by text.
                                objViewHolderFilter.cancel_btn.Click += delegate(object s, EventArgs eve)
                                {
                                    try
                                    {
                                        chk_showinsDueOnly.Checked = true;
                                        chk_showinsDueAll.Checked = false;
                                        chk_showAll.Checked = false;
                                        if (!string.IsNullOrEmpty(objViewHolderFilter.txt_OrderBy.Text))
                                            _preferences.Edit().PutString("Orderby_Hydrant", objViewHolderFilter.txt_OrderBy.Text).Commit();
                                        ViewModel.cmdLoadDueHydrantInsClicked.Execute();
                                        FilterScreen.Dismiss();
                                    }
                                    catch (Exception ex)
                                    {
                                        ViewModel.ErrorNavagation(ex);
                                    }
                                };
                                // The dialog is shown before its final layout is applied.
                                FilterScreen.Show();
                                // Applied after Show, so it replaces the 600-pixel width set
                                // earlier with full width and content height.
                                FilterScreen.Window.SetLayout(LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.WrapContent);
                            }
                        }
                        catch (Exception ex)
                        {
                            ViewModel.ErrorNavagation(ex);
                        }
                    };
                }


                else
                {
                    LoginView.DoLogin();
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Opens the lookup dialog for the current CodedType and binds its entries to a grid. A tap
        /// goes to OnListItemClick(object, AdapterView.ItemClickEventArgs), which reads
        /// objCodedList, so the list loaded here stays in the field. An unknown CodedType keeps the
        /// previous list. A null or empty list still shows the dialog, just with no adapter.
        /// </summary>
        void CodedListforFilter()
        {
            try
            {
                if (Lookup != null)
                {
                    Lookup.Dismiss();
                    // A new dialog is built on every call, so the previous one's grid and handlers
                    // are dropped with it.
                    Lookup = new Dialog(this);
                    Lookup.SetContentView(Resource.Layout.codedlistview);
                    Lookup.OnCreatePanelView(2131296660);
                    Lookup.SetTitle(" Filter Screen");
                    objCodedVM = new RemoteInspection.VM.CodedVM();
                    if (CodedType == 1)
                    {
                        objCodedList = ViewModel.LoadHydrantClassCoded();
                    }
                    else if (CodedType == 2)
                    {
                        objCodedList = ViewModel.LoadHydrantInsZone();
                    }
                    else if (CodedType == 3)
                    {
                        objCodedList = ViewModel.LoadModelCoded();
                    }
                    else if (CodedType == 4)
                    {
                        // Holds whether show-all is checked; it goes to GetCodedList as the second
                        // argument for the "ORDERBYHYDRANT" list.
                        showInspection = chk_showAll.Checked ? true : false;
                        objCodedList = objCodedVM.GetCodedList("ORDERBYHYDRANT", showInspection);

                    }

                    if (objCodedList != null)
                    {
                        if (objCodedList.Count > 0)
                        {
                            GridView list_btngrid = (GridView)Lookup.FindViewById(Resource.Id.list_btngrid);
                            list_btngrid.Adapter = new SelectlookupAdapter(this, objCodedList, 1);

                            // Removing before adding keeps exactly one click handler on the grid.
                            list_btngrid.ItemClick -= OnListItemClick;
                            list_btngrid.ItemClick += OnListItemClick;

                        }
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
        /// Sorts the loaded page by HydrantRegNo. The first press sorts descending and sets the
        /// toggle to 1, and the next press sorts ascending and sets it back to 0. For example,
        /// 3,1,2 becomes 3,2,1 and then 1,2,3. Only objHydrantList is sorted, so the order never
        /// crosses a page boundary.
        /// </summary>
        void button1_Click(object obj, EventArgs args)
        {
            try
            {
                // Resets the other headers to white and button5 to plain "Zone", clearing any
                // arrow label from an earlier zone sort.
                button2.SetTextColor(Android.Graphics.Color.White);
                button3.SetTextColor(Android.Graphics.Color.White);
                button4.SetTextColor(Android.Graphics.Color.White);
                button5.SetTextColor(Android.Graphics.Color.White);
                button7.SetTextColor(Android.Graphics.Color.White);
                button5.Text = "Zone";
                if (OrderbyRowCountb1 == 0)
                {
                    
                        if (objHydrantList != null && objHydrantList.Count > 0)
                        {
                            objHydrantOrderList = new HydrantList();
                            // LINQ OrderBy and OrderByDescending are stable, so hydrants with
                            // equal keys keep their current relative order.
                            objHydrantOrderList.objHydrantList = objHydrantList.objHydrantList.OrderByDescending(x => x.HydrantRegNo).ToList();
                            // The sorted copy replaces objHydrantList, so later grid taps index
                            // into the new order.
                            objHydrantList = objHydrantOrderList;

                            txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                            txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            if (objHydrantList != null && objHydrantList.Count > 0)
                            {
                                txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                                // The adapter gets CurrentIndex so row numbering continues from
                                // the page offset after sorting.
                                List_pi.Adapter = new ViewHydrantInspectionAdapter(this, objHydrantList, ViewModel.CurrentIndex);
                                List_pi.ItemClick -= OnGridListItemClick;
                                List_pi.ItemClick += OnGridListItemClick;
                            }
                            button1.SetTextColor(Android.Graphics.Color.White);
                        }
                        else
                        {
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            List_pi.SetBackgroundColor(Color.White);
                            List_pi.Adapter = null;
                            btn_vnext.Enabled = false;
                            btn_vpri.Enabled = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
                            }
                        }
                    


                    OrderbyRowCountb1 = 1;
                }
                else
                {
                   
                        if (objHydrantList != null && objHydrantList.Count > 0)
                        {
                            objHydrantOrderList = new HydrantList();
                            objHydrantOrderList.objHydrantList = objHydrantList.objHydrantList.OrderBy(x => x.HydrantRegNo).ToList();
                            objHydrantList = objHydrantOrderList;

                            txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                            txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            button1.SetTextColor(Android.Graphics.Color.White);

                            if (objHydrantList != null && objHydrantList.Count > 0)
                            {
                                txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                                List_pi.Adapter = new ViewHydrantInspectionAdapter(this, objHydrantList, ViewModel.CurrentIndex);
                                List_pi.ItemClick -= OnGridListItemClick;
                                List_pi.ItemClick += OnGridListItemClick;
                            }
                        }
                        else
                        {
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            List_pi.SetBackgroundColor(Color.White);
                            List_pi.Adapter = null;
                            btn_vnext.Enabled = false;
                            btn_vpri.Enabled = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
                            }
                        }
                    

                    OrderbyRowCountb1 = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }
        /// <summary>
        /// Sorts the page by ClassDesc. The first press sorts descending, marks the header black
        /// and increments the toggle; the next press sorts ascending, restores white and resets the
        /// toggle to 0.
        /// </summary>
        void button2_Click(object obj, EventArgs args)
        {
            try
            {
                button1.SetTextColor(Android.Graphics.Color.White);
                button3.SetTextColor(Android.Graphics.Color.White);
                button4.SetTextColor(Android.Graphics.Color.White);
                button5.SetTextColor(Android.Graphics.Color.White);
                button7.SetTextColor(Android.Graphics.Color.White);
                button5.Text = "Zone";
                if (OrderbyRowCountb2 == 0)
                {
                    
                        if (objHydrantList != null && objHydrantList.Count > 0)
                        {
                            objHydrantOrderList = new HydrantList();
                            objHydrantOrderList.objHydrantList = objHydrantList.objHydrantList.OrderByDescending(x => x.ClassDesc).ToList();
                            objHydrantList = objHydrantOrderList;

                            txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                            txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            if (objHydrantList != null && objHydrantList.Count > 0)
                            {
                                txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                                List_pi.Adapter = new ViewHydrantInspectionAdapter(this, objHydrantList, ViewModel.CurrentIndex);
                                List_pi.ItemClick -= OnGridListItemClick;
                                List_pi.ItemClick += OnGridListItemClick;
                            }
                            button2.SetTextColor(Android.Graphics.Color.Black);
                        }
                        else
                        {
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            List_pi.SetBackgroundColor(Color.White);
                            List_pi.Adapter = null;
                            btn_vnext.Enabled = false;
                            btn_vpri.Enabled = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
                            }
                        }
                    

                    OrderbyRowCountb2++;
                }
                else
                {
                    
                        if (objHydrantList != null && objHydrantList.Count > 0)
                        {
                            objHydrantOrderList = new HydrantList();
                            objHydrantOrderList.objHydrantList = objHydrantList.objHydrantList.OrderBy(x => x.ClassDesc).ToList();
                            objHydrantList = objHydrantOrderList;

                            txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                            txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            button2.SetTextColor(Android.Graphics.Color.White);
                            if (objHydrantList != null && objHydrantList.Count > 0)
                            {
                                txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                                List_pi.Adapter = new ViewHydrantInspectionAdapter(this, objHydrantList, ViewModel.CurrentIndex);
                                List_pi.ItemClick -= OnGridListItemClick;
                                List_pi.ItemClick += OnGridListItemClick;
                            }
                        }
                        else
                        {
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            List_pi.SetBackgroundColor(Color.White);
                            List_pi.Adapter = null;
                            btn_vnext.Enabled = false;
                            btn_vpri.Enabled = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
                            }
                        }
                    
                    OrderbyRowCountb2 = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }
        /// <summary>
        /// Sorts the page by Location. It uses the same toggle as the other headers: descending
        /// with a black header, then ascending with a white header.
        /// </summary>
        void button3_Click(object obj, EventArgs args)
        {
            try
            {
                button2.SetTextColor(Android.Graphics.Color.White);
                button1.SetTextColor(Android.Graphics.Color.White);
                button4.SetTextColor(Android.Graphics.Color.White);
                button5.SetTextColor(Android.Graphics.Color.White);
                button7.SetTextColor(Android.Graphics.Color.White);
                button5.Text = "Zone";
                if (OrderbyRowCountb3 == 0)
                {
                    
                        if (objHydrantList != null && objHydrantList.Count > 0)
                        {
                            objHydrantOrderList = new HydrantList();
                            objHydrantOrderList.objHydrantList = objHydrantList.objHydrantList.OrderByDescending(x => x.Location).ToList();
                            objHydrantList = objHydrantOrderList;
                            txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                            txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            if (objHydrantList != null && objHydrantList.Count > 0)
                            {
                                txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                                List_pi.Adapter = new ViewHydrantInspectionAdapter(this, objHydrantList, ViewModel.CurrentIndex);
                                List_pi.ItemClick -= OnGridListItemClick;
                                List_pi.ItemClick += OnGridListItemClick;
                            }
                            button3.SetTextColor(Android.Graphics.Color.Black);
                        }
                        else
                        {
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            List_pi.SetBackgroundColor(Color.White);
                            List_pi.Adapter = null;
                            btn_vnext.Enabled = false;
                            btn_vpri.Enabled = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
                            }
                        }
                    

                    OrderbyRowCountb3++;
                }
                else
                {
                    
                        if (objHydrantList != null && objHydrantList.Count > 0)
                        {
                            objHydrantOrderList = new HydrantList();
                            objHydrantOrderList.objHydrantList = objHydrantList.objHydrantList.OrderBy(x => x.Location).ToList();
                            objHydrantList = objHydrantOrderList;

                            txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                            txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            button3.SetTextColor(Android.Graphics.Color.White);


                            if (objHydrantList != null && objHydrantList.Count > 0)
                            {
                                txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                                List_pi.Adapter = new ViewHydrantInspectionAdapter(this, objHydrantList, ViewModel.CurrentIndex);
                                List_pi.ItemClick -= OnGridListItemClick;
                                List_pi.ItemClick += OnGridListItemClick;
                            }
                        }
                        else
                        {
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            List_pi.SetBackgroundColor(Color.White);
                            List_pi.Adapter = null;
                            btn_vnext.Enabled = false;
                            btn_vpri.Enabled = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
                            }
                        }
                    
                    OrderbyRowCountb3 = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }
        /// <summary>
        /// Sorts the page by ModelDesc, with the same descending-then-ascending toggle and black or
        /// white header marking.
        /// </summary>
        void button4_Click(object obj, EventArgs args)
        {
            try
            {
                button2.SetTextColor(Android.Graphics.Color.White);
                button3.SetTextColor(Android.Graphics.Color.White);
                button1.SetTextColor(Android.Graphics.Color.White);
                button5.SetTextColor(Android.Graphics.Color.White);
                button7.SetTextColor(Android.Graphics.Color.White);
                button5.Text = "Zone";
                if (OrderbyRowCountb4 == 0)
                {
                    
                        if (objHydrantList != null && objHydrantList.Count > 0)
                        {
                            objHydrantOrderList = new HydrantList();
                            objHydrantOrderList.objHydrantList = objHydrantList.objHydrantList.OrderByDescending(x => x.ModelDesc).ToList();
                            objHydrantList = objHydrantOrderList;
                            txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                            txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            if (objHydrantList != null && objHydrantList.Count > 0)
                            {
                                txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                                List_pi.Adapter = new ViewHydrantInspectionAdapter(this, objHydrantList, ViewModel.CurrentIndex);
                                List_pi.ItemClick -= OnGridListItemClick;
                                List_pi.ItemClick += OnGridListItemClick;
                            }
                            button4.SetTextColor(Android.Graphics.Color.Black);
                        }
                        else
                        {
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            List_pi.SetBackgroundColor(Color.White);
                            List_pi.Adapter = null;
                            btn_vnext.Enabled = false;
                            btn_vpri.Enabled = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
                            }
                        }
                    

                    OrderbyRowCountb4++;
                }
                else
                {
                    
                        if (objHydrantList != null && objHydrantList.Count > 0)
                        {
                            objHydrantOrderList = new HydrantList();
                            objHydrantOrderList.objHydrantList = objHydrantList.objHydrantList.OrderBy(x => x.ModelDesc).ToList();
                            objHydrantList = objHydrantOrderList;

                            txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                            txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            button4.SetTextColor(Android.Graphics.Color.White);

                            if (objHydrantList != null && objHydrantList.Count > 0)
                            {
                                txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                                List_pi.Adapter = new ViewHydrantInspectionAdapter(this, objHydrantList, ViewModel.CurrentIndex);
                                List_pi.ItemClick -= OnGridListItemClick;
                                List_pi.ItemClick += OnGridListItemClick;
                            }
                        }
                        else
                        {
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            List_pi.SetBackgroundColor(Color.White);
                            List_pi.Adapter = null;
                            btn_vnext.Enabled = false;
                            btn_vpri.Enabled = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
                            }
                        }
                    
                    OrderbyRowCountb4 = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }
        /// <summary>
        /// Sorts the page by InspectZoneDesc. Unlike the other headers, it leaves its own label
        /// alone and flips the arrow on each press: a label containing 'v' becomes "Zone  (^)", and
        /// anything else becomes "Zone  (v)". After a load the label is "Zone  (v)", so the first
        /// press sorts descending and shows "(^)". After another header reset the label to "Zone",
        /// the next press shows "(v)".
        /// </summary>
        void button5_Click(object obj, EventArgs args)
        {
            try
            {
                button2.SetTextColor(Android.Graphics.Color.White);
                button3.SetTextColor(Android.Graphics.Color.White);
                button4.SetTextColor(Android.Graphics.Color.White);
                button1.SetTextColor(Android.Graphics.Color.White);
                button7.SetTextColor(Android.Graphics.Color.White);
                if (OrderbyRowCountb5 == 0)
                {
                    
                        if (objHydrantList != null && objHydrantList.Count > 0)
                        {
                            objHydrantOrderList = new HydrantList();
                            objHydrantOrderList.objHydrantList = objHydrantList.objHydrantList.OrderByDescending(x => x.InspectZoneDesc).ToList();
                            objHydrantList = objHydrantOrderList;

                            txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                            txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            if (objHydrantList != null && objHydrantList.Count > 0)
                            {
                                txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                                List_pi.Adapter = new ViewHydrantInspectionAdapter(this, objHydrantList, ViewModel.CurrentIndex);
                                List_pi.ItemClick -= OnGridListItemClick;
                                List_pi.ItemClick += OnGridListItemClick;
                            }
                            button5.SetTextColor(Android.Graphics.Color.Black);

                            if (button5.Text.Contains('v'))
                                button5.Text = "Zone  (^)";
                            else
                                button5.Text = "Zone  (v)";
                        }
                        else
                        {
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            List_pi.SetBackgroundColor(Color.White);
                            List_pi.Adapter = null;
                            btn_vnext.Enabled = false;
                            btn_vpri.Enabled = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
                            }
                        }
                    OrderbyRowCountb5++;
                }
                else
                {
                    
                        if (objHydrantList != null && objHydrantList.Count > 0)
                        {
                            objHydrantOrderList = new HydrantList();
                            objHydrantOrderList.objHydrantList = objHydrantList.objHydrantList.OrderBy(x => x.InspectZoneDesc).ToList();
                            objHydrantList = objHydrantOrderList;

                            txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                            txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            button5.SetTextColor(Android.Graphics.Color.White);
                            if (objHydrantList != null && objHydrantList.Count > 0)
                            {
                                txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                                List_pi.Adapter = new ViewHydrantInspectionAdapter(this, objHydrantList, ViewModel.CurrentIndex);
                                List_pi.ItemClick -= OnGridListItemClick;
                                List_pi.ItemClick += OnGridListItemClick;
                            }
                            if (button5.Text.Contains('v'))
                                button5.Text = "Zone  (^)";
                            else
                                button5.Text = "Zone  (v)";
                        }
                        else
                        {
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            List_pi.SetBackgroundColor(Color.White);
                            List_pi.Adapter = null;
                            btn_vnext.Enabled = false;
                            btn_vpri.Enabled = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
                            }
                        }
                    
                    OrderbyRowCountb5 = 0;
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Sorts the page by HydrantID. Its toggle field is OrderbyRowCount, and it alternates
        /// between 1 and 0. The header turns black while the sort is descending.
        /// </summary>
        void button7_Click(object obj, EventArgs args)
        {
            try
            {
                button2.SetTextColor(Android.Graphics.Color.White);
                button3.SetTextColor(Android.Graphics.Color.White);
                button4.SetTextColor(Android.Graphics.Color.White);
                button5.SetTextColor(Android.Graphics.Color.White);
                button1.SetTextColor(Android.Graphics.Color.White);
                button5.Text = "Zone";
                if (OrderbyRowCount == 0)
                {
                    
                        if (objHydrantList != null && objHydrantList.Count > 0)
                        {
                            objHydrantOrderList = new HydrantList();
                            objHydrantOrderList.objHydrantList = objHydrantList.objHydrantList.OrderByDescending(x => x.HydrantID).ToList();
                            objHydrantList = objHydrantOrderList;

                            txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                            txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            if (objHydrantList != null && objHydrantList.Count > 0)
                            {
                                txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                                List_pi.Adapter = new ViewHydrantInspectionAdapter(this, objHydrantList, ViewModel.CurrentIndex);
                                List_pi.ItemClick -= OnGridListItemClick;
                                List_pi.ItemClick += OnGridListItemClick;
                            }
                            button7.SetTextColor(Android.Graphics.Color.Black);
                        }
                        else
                        {
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            List_pi.SetBackgroundColor(Color.White);
                            List_pi.Adapter = null;
                            btn_vnext.Enabled = false;
                            btn_vpri.Enabled = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
                            }
                        }
                    

                    OrderbyRowCount = 1;
                }
                else
                {
                    
                        if (objHydrantList != null && objHydrantList.Count > 0)
                        {
                            objHydrantOrderList = new HydrantList();
                            objHydrantOrderList.objHydrantList = objHydrantList.objHydrantList.OrderBy(x => x.HydrantID).ToList();
                            objHydrantList = objHydrantOrderList;

                            txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                            txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            button7.SetTextColor(Android.Graphics.Color.White);
                            if (objHydrantList != null && objHydrantList.Count > 0)
                            {
                                txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                                List_pi.Adapter = new ViewHydrantInspectionAdapter(this, objHydrantList, ViewModel.CurrentIndex);
                                List_pi.ItemClick -= OnGridListItemClick;
                                List_pi.ItemClick += OnGridListItemClick;
                            }
                        }
                        else
                        {
                            List_pi = FindViewById<GridView>(Resource.Id.List_pi);
                            List_pi.SetBackgroundColor(Color.White);
                            List_pi.Adapter = null;
                            btn_vnext.Enabled = false;
                            btn_vpri.Enabled = false;
                            if (objProgressDialog != null)
                            {
                                objProgressDialog.Dismiss();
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
        /// Handles a pick in the lookup dialog. The tapped position indexes objCodedList, and
        /// CodedType picks the target: the description goes into the filter text box and the code
        /// into the view model. It writes into the views of the currently open filter dialog
        /// through objViewHolderFilter.
        /// </summary>
        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                Coded objCoded = objCodedList[e.Position];
                if (CodedType == 1)
                {
                    objViewHolderFilter.txt_hydrantclass.Text = objCoded.Description;
                    ViewModel.Class = objCoded.CodeValue;
                }

                else if (CodedType == 2)
                {
                    objViewHolderFilter.txt_inspectionzone.Text = objCoded.Description;
                    ViewModel.InspectZone = objCoded.CodeValue;
                }

                else if (CodedType == 3)
                {
                    objViewHolderFilter.txt_model.Text = objCoded.Description;
                    ViewModel.Model = objCoded.CodeValue;
                }

                else if (CodedType == 4)
                {
                    // The order-by pick stores the code here, but the Show handler later replaces
                    // ViewModel.OrderBy with the displayed description.
                    objViewHolderFilter.txt_OrderBy.Text = objCoded.Description;
                    ViewModel.OrderBy = objCoded.CodeValue;
                }
                Lookup.Dismiss();
            }
            catch (System.Exception ex)
            {
                ViewModel.ErrorNavagation(ex);

            }
        }

        /// <summary>
        /// Called once GetMapAsync has a map. It keeps the reference and plots the stored marker
        /// points. Errors are swallowed so a map failure does not stop the screen.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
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
        /// Raised when the view model starts a load. Any earlier progress dialog is dismissed first
        /// so only one stays open.
        /// </summary>
        private void ViewModel_evtLoadHydrantDataStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }

                objProgressDialog = ProgressDialog.Show(this, "  Hydrant Inspection  ", "loading...", true);
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Rebuilds a TableLayout with one row per hydrant on the page, and rebuilds the marker
        /// array to match. It hides the action buttons and clears the map first, so no selection
        /// carries over. The finally block always dismisses the progress dialog and drops the
        /// layout references.
        /// </summary>
        public void loadinformation()
        {
            try
            {
                objViewBindHolder = null;
                objViewBindHolder = new ViewBindHolder();
                objHydrantList = null;
                objHydrantList = ViewModel.objHydrantList;
                objViewBindHolder.list_si = (TableLayout)FindViewById(Resource.Id.list_si);
                objViewBindHolder.list_si.RefreshDrawableState();
                objViewBindHolder.list_si.RemoveAllViewsInLayout();
                objViewBindHolder.list_si.RemoveAllViews();
                int totalrow = 0;
                btn_registration.Visibility = ViewStates.Invisible;
                btn_inspection.Visibility = ViewStates.Invisible;
                txt_inspection.Visibility = ViewStates.Invisible;
                txt_registartion.Visibility = ViewStates.Invisible;
                txt_regnbr.Visibility = ViewStates.Invisible;
                // Clears the map before rows are rebuilt; markers return only when a row is
                // tapped.
                RemoveMarkerFromMap();
                if (objHydrantList != null && objHydrantList.Count > 0)
                {
                    
                    totalrow = objHydrantList.Count;
                    txt_VIGridCount = FindViewById<TextView>(Resource.Id.txt_VIGridCount);
                    txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                    objViewBindHolder.txt_no = new TextView[totalrow];
                    objViewBindHolder.txt_floor = new TextView[totalrow];
                    objViewBindHolder.txt_performlocation = new TextView[totalrow];
                    objViewBindHolder.txt_natureaction = new TextView[totalrow];
                    objViewBindHolder.txt_abateby = new TextView[totalrow];
                    objViewBindHolder.txt_status = new ImageButton[totalrow];
                    objViewBindHolder.ib_edit = new ImageButton[totalrow];
                    objViewBindHolder.list_row = new TableRow[totalrow];
                    // Sized to the row count so index i of this array matches row i, which
                    // OnListItemClick(object, EventArgs) depends on.
                    LocationForCustomIconMarkers = new LatLng[totalrow];
                    for (int i = 0; i < totalrow; i++)
                    {
                        objViewBindHolder.list_row[i] = new TableRow(this.objViewBindHolder.list_si.Context);
                        objViewBindHolder.linerow = new TableRow(this.objViewBindHolder.list_si.Context);
                        this.objViewBindHolder.list_row[i].SetBackgroundColor(Android.Graphics.Color.White);
                        this.objViewBindHolder.txt_no[i] = new TextView(this.objViewBindHolder.list_row[i].Context);
                        this.objViewBindHolder.txt_no[i].TextSize = 16;
                        this.objViewBindHolder.txt_no[i].SetTextColor(Android.Graphics.Color.Black);
                        this.objViewBindHolder.txt_floor[i] = new TextView(this.objViewBindHolder.list_row[i].Context);
                        this.objViewBindHolder.txt_floor[i].TextSize = 16;
                        this.objViewBindHolder.txt_floor[i].SetSingleLine(true);
                        this.objViewBindHolder.txt_floor[i].SetTextColor(Android.Graphics.Color.Black);
                        this.objViewBindHolder.txt_performlocation[i] = new TextView(this.objViewBindHolder.list_row[i].Context);
                        this.objViewBindHolder.txt_performlocation[i].TextSize = 16;
                        this.objViewBindHolder.txt_performlocation[i].SetSingleLine(true);
                        this.objViewBindHolder.txt_performlocation[i].SetTextColor(Android.Graphics.Color.Black);
                        this.objViewBindHolder.txt_natureaction[i] = new TextView(this.objViewBindHolder.list_row[i].Context);
                        this.objViewBindHolder.txt_natureaction[i].TextSize = 16;
                        this.objViewBindHolder.txt_natureaction[i].SetSingleLine(true);
                        this.objViewBindHolder.txt_natureaction[i].SetTextColor(Android.Graphics.Color.Black);
                        this.objViewBindHolder.txt_abateby[i] = new TextView(this.objViewBindHolder.list_row[i].Context);
                        this.objViewBindHolder.txt_abateby[i].TextSize = 16;
                        this.objViewBindHolder.txt_abateby[i].SetSingleLine(true);
                        this.objViewBindHolder.txt_abateby[i].SetTextColor(Android.Graphics.Color.Black);
                        this.objViewBindHolder.txt_status[i] = new ImageButton(this.objViewBindHolder.list_row[i].Context);
                        this.objViewBindHolder.ib_edit[i] = new ImageButton(this.objViewBindHolder.list_row[i].Context);
                        objViewBindHolder.ib_edit[i].SetBackgroundResource(Resource.Drawable.edit_new);
                        // Row numbers include the page offset. For example, with CurrentIndex 100
                        // the first row reads "101".
                        objViewBindHolder.txt_no[i].Text = (ViewModel.CurrentIndex + i + 1).ToString();

                        // The second column shows, in order of precedence: the due date as "MM/dd
                        // HH:mm" when a due record has a real date; otherwise the activity type
                        // when a test exists; otherwise the hydrant number.
                        if (objHydrantList[i].objInsDue != null && objHydrantList[i].objInsDue.InsDueDttm != DateTime.MinValue)
                        {
                            objViewBindHolder.txt_floor[i].Text = objHydrantList[i].objInsDue.InsDueDttm != DateTime.MinValue ? objHydrantList[i].objInsDue.InsDueDttm.ToString("MM/dd  HH:mm") : "";
                        }
                        else if (objHydrantList[i].HydrantTestID > 0)
                        {
                            objViewBindHolder.txt_floor[i].Text = objHydrantList[i].ActivityTypeDesc;
                        }
                        else
                        {
                            objViewBindHolder.txt_floor[i].Text = objHydrantList[i].HydrantNbr;
                        }

                        objViewBindHolder.txt_performlocation[i].Text = objHydrantList[i].Location;
                        this.objViewBindHolder.txt_natureaction[i].Text = objHydrantList[i].Class;
                        this.objViewBindHolder.txt_abateby[i].Text = objHydrantList[i].InspectZone;
                        // Status icon precedence: a test ID above 0 gives complete; a due record
                        // or a hydrant number gives incomplete; anything else gives the help icon.
                        if (objHydrantList[i].HydrantTestID > 0)
                        {
                            objViewBindHolder.txt_status[i].SetBackgroundResource(Resource.Drawable.complete);
                        }
                        else if (objHydrantList[i].objInsDue != null)
                        {
                            objViewBindHolder.txt_status[i].SetBackgroundResource(Resource.Drawable.incomplete);
                        }
                        else if (!string.IsNullOrEmpty(objHydrantList[i].HydrantNbr))
                        {
                            objViewBindHolder.txt_status[i].SetBackgroundResource(Resource.Drawable.incomplete);
                        }
                        else
                        {
                            objViewBindHolder.txt_status[i].SetBackgroundResource(Resource.Drawable.help);
                        }

                        // Hydrants without coordinates fall back to the device's global location,
                        // so every row still gets a map point.
                        if (!objHydrantList[i].LatitudeIsNull && !objHydrantList[i].LongitudeIsNull)
                        {
                            LocationForCustomIconMarkers[i] = new LatLng(Convert.ToDouble(objHydrantList[i].Latitude), Convert.ToDouble(objHydrantList[i].Longitude));
                        }
                        else
                        {
                            LocationForCustomIconMarkers[i] = new LatLng(AppGlobal.Latitude, AppGlobal.Longitude);
                        }


                        // A 20-character filter is applied to the second and third columns only.
                        int maxLength = 20;
                        IInputFilter[] fArray = new IInputFilter[1];
                        fArray[0] = new InputFilterLengthFilter(maxLength);

                        objViewBindHolder.txt_no[i].SetY(10);
                        objViewBindHolder.txt_floor[i].SetY(10);
                        objViewBindHolder.txt_floor[i].SetSingleLine(true);
                        objViewBindHolder.txt_performlocation[i].SetSingleLine(true);
                        objViewBindHolder.txt_natureaction[i].SetSingleLine(true);
                        objViewBindHolder.txt_abateby[i].SetSingleLine(true);
                        objViewBindHolder.txt_floor[i].SetFilters(fArray);
                        objViewBindHolder.txt_performlocation[i].SetY(10);
                        objViewBindHolder.txt_performlocation[i].SetFilters(fArray);
                        objViewBindHolder.txt_natureaction[i].SetY(10);
                        objViewBindHolder.txt_abateby[i].SetY(10);
                        objViewBindHolder.txt_status[i].SetY(10);
                        objViewBindHolder.txt_no[i].SetTypeface(Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
                        objViewBindHolder.txt_floor[i].SetTypeface(Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
                        objViewBindHolder.txt_performlocation[i].SetTypeface(Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
                        objViewBindHolder.txt_natureaction[i].SetTypeface(Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
                        objViewBindHolder.txt_abateby[i].SetTypeface(Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);

                        // Device size 7 is checked first and overrides orientation. If none of the
                        // three cases match, the row receives no cells.
                        if (AppGlobal.DeviceSize == 7)
                        {
                            objViewBindHolder.list_row[i].AddView(objViewBindHolder.txt_no[i], 40, 45);
                            objViewBindHolder.list_row[i].AddView(objViewBindHolder.txt_floor[i], 120, 45);
                            objViewBindHolder.list_row[i].AddView(objViewBindHolder.txt_performlocation[i], 160, 45);
                            objViewBindHolder.list_row[i].AddView(objViewBindHolder.txt_natureaction[i], 160, 45);
                            objViewBindHolder.list_row[i].AddView(objViewBindHolder.txt_abateby[i], 60, 45);
                            objViewBindHolder.list_row[i].AddView(objViewBindHolder.txt_status[i], 40, 25);
                        }
                        else if (AppGlobal.Orientation == (int)ScreenOrientation.Portrait)
                        {

                            objViewBindHolder.list_row[i].AddView(objViewBindHolder.txt_no[i], 40, 45);
                            objViewBindHolder.list_row[i].AddView(objViewBindHolder.txt_floor[i], 120, 45);
                            objViewBindHolder.list_row[i].AddView(objViewBindHolder.txt_performlocation[i], 175, 45);
                            objViewBindHolder.list_row[i].AddView(objViewBindHolder.txt_natureaction[i], 175, 45);
                            objViewBindHolder.list_row[i].AddView(objViewBindHolder.txt_abateby[i], 60, 45);
                            objViewBindHolder.list_row[i].AddView(objViewBindHolder.txt_status[i], 40, 25);
                        }
                        else if (AppGlobal.Orientation == (int)ScreenOrientation.Landscape)
                        {
                            objViewBindHolder.list_row[i].AddView(objViewBindHolder.txt_no[i], 40, 45);
                            objViewBindHolder.list_row[i].AddView(objViewBindHolder.txt_floor[i], 120, 45);
                            objViewBindHolder.list_row[i].AddView(objViewBindHolder.txt_performlocation[i], 220, 45);
                            objViewBindHolder.list_row[i].AddView(objViewBindHolder.txt_natureaction[i], 220, 45);
                            objViewBindHolder.list_row[i].AddView(objViewBindHolder.txt_abateby[i], 120, 45);
                            objViewBindHolder.list_row[i].AddView(objViewBindHolder.txt_status[i], 50, 25);
                        }

                        this.objViewBindHolder.linerow.SetBackgroundColor(Android.Graphics.Color.LightGray);
                        // Each data row is added at height 20, followed by a one-pixel light grey
                        // divider row.
                        this.objViewBindHolder.list_si.AddView(this.objViewBindHolder.list_row[i], ViewGroup.LayoutParams.FillParent, 20);
                        this.objViewBindHolder.linerow.SetPadding(0, 1, 0, 0);
                        this.objViewBindHolder.list_si.AddView(this.objViewBindHolder.linerow, ViewGroup.LayoutParams.FillParent, 1);
                        // Removing before adding keeps a single click handler on each row.
                        this.objViewBindHolder.list_row[i].Click -= OnListItemClick;
                        this.objViewBindHolder.list_row[i].Click += OnListItemClick;

                    }
                }
                else
                {
                    btn_vnext.Enabled = false;
                    btn_vpri.Enabled = false;
                    if (objProgressDialog != null)
                    {
                        objProgressDialog.Dismiss();
                    }
                }

            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
            finally
            {

                // Runs even when the list is empty or an exception occurred, so the table
                // reference is looked up again on the next call.
                objViewBindHolder.linerow = null;
                this.objViewBindHolder.list_si = null;
                this.objViewBindHolder.linerow = null;
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
            }
        }

        /// <summary>
        /// Handles a tap on a row built by loadinformation. Click gives only the sender, so the row
        /// index is found by comparing references against list_row. The matching hydrant becomes
        /// the global selection, and its point is plotted through a new one-item Latlong list.
        /// </summary>
        protected void OnListItemClick(object sender, EventArgs e)
        {

            try
            {
                if (objHydrantList != null && objHydrantList.Count > 0)
                {
                    for (int i = 0; i < objHydrantList.Count; i++)
                    {
                        if (objViewBindHolder.list_row[i] == sender)
                        {
                            Latlong = new List<LatLng>();
                            Latlong.Add(LocationForCustomIconMarkers[i]);
                            AppGlobal.SelectedRegistration = objHydrantList[i].HydrantID;

                            // Only hydrants that already have an inspection switch the next
                            // inspection to edit mode; for hydrants without one the flag is
                            // cleared.
                            if (objHydrantList[i].HydrantTestID > 0)
                            {
                                AppGlobal.IsEditHydrantInspection = true;
                                AppGlobal.HydrantTestID = objHydrantList[i].HydrantTestID;
                            }
                            else
                            {
                                AppGlobal.IsEditHydrantInspection = false;
                            }
                            AddMarkersToMap(Latlong, objHydrantList[i].Location, objHydrantList[i].HydrantNbr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// GoogleMap.Clear removes all markers and other overlays. The null check covers calls made
        /// before OnMapReady.
        /// </summary>
        void RemoveMarkerFromMap()
        {
            try
            {
                if (_map != null)
                {
                    _map.Clear();
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Raised when a load finishes; it sets the paging buttons and then rebinds the grid. For
        /// example, with MaxIndex 250: index 0 enables only next; index 100 is below 150, so both
        /// are enabled; index 200 reaches 150, so only previous is enabled. A MaxIndex of 100 or
        /// less disables both.
        /// </summary>
        private void ViewModel_evtLoadHydrantDataFinish()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                /* below code is to enable previous and next button*/
                MaxCount = ViewModel.MaxIndex;
                if (MaxCount > 100)
                {
                    if (ViewModel.CurrentIndex == 0)
                    {
                        btn_vnext.Enabled = true;
                        btn_vpri.Enabled = false;
                    }
                    else if (ViewModel.CurrentIndex >= (MaxCount - MinCount))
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

                // The completed-inspections list is never paged, whatever the counts say.
                if (chk_showinsDueAll.Checked == true)
                {
                    btn_vnext.Enabled = false;
                    btn_vpri.Enabled = false;
                }

                // Rebinding comes last so the grid reflects the data the view model has just
                // finished loading.
                LoadViewHydrantInspection();
                
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Binds the grid to the view model's current list. This replaces any column sort, and
        /// button5's label returns to "Zone  (v)". The sort toggles are not reset, so the next
        /// header press keeps the direction from earlier presses. An empty list clears the grid and
        /// disables paging, and the finally block always closes the progress dialog.
        /// </summary>
        private void LoadViewHydrantInspection()
        {
            try
            {
                objHydrantList = null;
                objHydrantList = ViewModel.objHydrantList;
                if (objHydrantList != null && objHydrantList.Count > 0)
                {

                    button5.Text = "Zone  (v)";
                    txt_VIGridCount.Text = "Inspections : " + AppGlobal.InspectionsDone.ToString() + "/" + AppGlobal.TotalInspections.ToString();
                    List_pi.Adapter = new ViewHydrantInspectionAdapter(this, objHydrantList, ViewModel.CurrentIndex);
                    List_pi.ItemClick -= OnGridListItemClick;
                    List_pi.ItemClick += OnGridListItemClick;


                }
                else
                {
                    List_pi.SetBackgroundColor(Color.White);
                    List_pi.Adapter = null;
                    btn_vnext.Enabled = false;
                    btn_vpri.Enabled = false;
                    if (objProgressDialog != null)
                    {
                        objProgressDialog.Dismiss();
                    }
                }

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
        /// Handles a grid tap. e.Position indexes objHydrantList, which every rebind passes to the
        /// adapter, so the tapped row and the list entry match even after sorting. The selection
        /// goes to AppGlobal. The edit flag and test ID are set only when the hydrant already has a
        /// test.
        /// </summary>
        protected void OnGridListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                if (objHydrantList != null && objHydrantList.Count > 0)
                {
                    Latlong = new List<LatLng>();
                    AppGlobal.SelectedRegistration = objHydrantList[e.Position].HydrantID;

                    if (objHydrantList[e.Position].HydrantTestID > 0)
                    {
                        AppGlobal.IsEditHydrantInspection = true;
                        AppGlobal.HydrantTestID = objHydrantList[e.Position].HydrantTestID;
                    }
                    else
                    {
                        AppGlobal.IsEditHydrantInspection = false;
                    }
                    if (!objHydrantList[e.Position].LatitudeIsNull && !objHydrantList[e.Position].LongitudeIsNull)
                    {
                        // The marker array is replaced by this single point, using the hydrant's
                        // coordinates or the device location when they are missing.
                        LocationForCustomIconMarkers = new LatLng[] { new LatLng(Convert.ToDouble(objHydrantList[e.Position].Latitude), Convert.ToDouble(objHydrantList[e.Position].Longitude)) };
                    }
                    else
                    {
                        LocationForCustomIconMarkers = new LatLng[] { new LatLng(AppGlobal.Latitude, AppGlobal.Longitude) };
                    }
                    // Latlong must hold the point because AddMarkersToMap reads positions from
                    // this field by index.
                    Latlong.Add(LocationForCustomIconMarkers[0]);
                    AddMarkersToMap(Latlong, objHydrantList[e.Position].Location, objHydrantList[e.Position].HydrantNbr);

                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Shows ViewModel.ErrorMsg in the success_alert layout, with the error section hidden and
        /// the success section visible. Any earlier alert and progress dialog are dismissed first.
        /// Each alert is a new dialog, so its OK button carries a single handler.
        /// </summary>
        private void ViewModel_evtPageNavagationAlert()
        {
            try
            {
                if (Errordialog != null)
                {
                    Errordialog.Dismiss();
                }
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                Errordialog = new Dialog(this);
                Errordialog.Window.RequestFeature(Android.Views.WindowFeatures.NoTitle);
                Errordialog.SetContentView(Resource.Layout.success_alert);
                Errordialog.SetCanceledOnTouchOutside(false);
                TextView txt_message = (TextView)Errordialog.FindViewById(Resource.Id.txt_message);
                txt_message.Text = ViewModel.ErrorMsg;
                Button btn_ok = (Button)Errordialog.FindViewById(Resource.Id.btn_ok);
                LinearLayout errorline = (LinearLayout)Errordialog.FindViewById(Resource.Id.errorline);
                LinearLayout Successline = (LinearLayout)Errordialog.FindViewById(Resource.Id.Successline);
                errorline.Visibility = ViewStates.Gone;
                Successline.Visibility = ViewStates.Visible;
                btn_ok.Click += delegate
                {
                    Errordialog.Dismiss();

                };
                Errordialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Always installs a fresh map fragment. Any fragment already tagged "map", such as one the
        /// fragment manager restored, is removed in the same transaction. The new map uses the
        /// normal type, tilt gestures on, and zoom controls and compass off. GetMapAsync then calls
        /// OnMapReady on this activity.
        /// </summary>
        private void InitMapFragment()
        {
            try
            {
                MapFragment mapFragment = FragmentManager.FindFragmentByTag("map") as MapFragment;
                GoogleMapOptions mapOptions = new GoogleMapOptions();
                FragmentTransaction fragTx = FragmentManager.BeginTransaction();
                if (mapFragment != null)
                {
                    fragTx.Remove(mapFragment);
                    mapFragment = null;
                }

                // Always true after the removal above, so a new fragment is created on every call.
                if (mapFragment == null)
                {
                    mapOptions.InvokeMapType(GoogleMap.MapTypeNormal).InvokeZoomControlsEnabled(false).InvokeTiltGesturesEnabled(true).InvokeCompassEnabled(false);
                    mapFragment = MapFragment.NewInstance(mapOptions);
                    fragTx.Add(Resource.Id.map, mapFragment, "map");
                    fragTx.Commit();
                }
                mapFragment.GetMapAsync(this);
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Plots the stored points once the map exists. Before OnMapReady, _map is null and nothing
        /// happens.
        /// </summary>
        private void SetupMapIfNeeded()
        {
            try
            {
                if (_map != null)
                {
                    AddMarkersToMap();
                }
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Clears the map, then adds one draggable hydrant marker per point, with positions read
        /// from the Latlong field. The info window is filled after each marker, and the camera
        /// zooms to the first point at level 18, close street level. Every caller passes Latlong
        /// itself, so the parameter and the field always agree. Errors, including a map that is not
        /// yet ready, are swallowed.
        /// </summary>
        private void AddMarkersToMap(List<LatLng> ToMapLatlong, string Location, string HydrantNbr)
        {
            try
            {
                RemoveMarkerFromMap();
                if (ToMapLatlong != null && ToMapLatlong.Count > 0)
                {
                    for (int i = 0; i < ToMapLatlong.Count; i++)
                    {
                        BitmapDescriptor hydrantIcon = BitmapDescriptorFactory.FromResource(Resource.Drawable.hydrant);
                        _lastMarker = _map.AddMarker(new MarkerOptions().SetPosition(Latlong[i]).InvokeIcon(hydrantIcon).Draggable(true));

                        // Each marker adds one InfoWindowClick subscription; _map_InfoWindowClick
                        // removes one each time an info window is tapped.
                        _map.InfoWindowClick += _map_InfoWindowClick;

                        ShowMapWindow(Location, HydrantNbr);
                    }
                    _map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(ToMapLatlong[0], 18));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Removes one InfoWindowClick subscription per tap on an info window.
        /// </summary>
        private void _map_InfoWindowClick(object sender, GoogleMap.InfoWindowClickEventArgs e)
        {
            try
            {
                _map.InfoWindowClick -= _map_InfoWindowClick;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds a draggable hydrant marker for every stored point, without clearing existing
        /// markers, and centres on the first point at zoom 10, a wider view than a selected hydrant
        /// gets.
        /// </summary>
        private void AddMarkersToMap()
        {
            try
            {
                if (LocationForCustomIconMarkers != null && LocationForCustomIconMarkers.Length > 0)
                {
                    for (int i = 0; i < LocationForCustomIconMarkers.Length; i++)
                    {
                        BitmapDescriptor hydrantIcon = BitmapDescriptorFactory.FromResource(Resource.Drawable.hydrant);
                        _lastMarker = _map.AddMarker(new MarkerOptions().SetPosition(LocationForCustomIconMarkers[i]).InvokeIcon(hydrantIcon).Draggable(true));
                    }
                    _map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(LocationForCustomIconMarkers[0], 10));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reverse-geocodes the tapped point, asking for at most one address; the result stays in a
        /// local.
        /// </summary>
        private void _map_MapClick(object sender, GoogleMap.MapClickEventArgs e)
        {
            try
            {
                Geocoder address = new Geocoder(this, Java.Util.Locale.Default);
                IList<Address> adListLocation = address.GetFromLocation(e.Point.Latitude, e.Point.Longitude, 1);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Records the dragged marker and appends its starting position to Latlong.
        /// </summary>
        private void MarkerDragStart(object sender, GoogleMap.MarkerDragStartEventArgs e)
        {
            try
            {
                _lastMarker = e.Marker;
                Latlong.Add(_lastMarker.Position);
            }
            catch (Exception)
            {
            }
        }

        private void MarkerDragEnd(object sender, GoogleMap.MarkerDragEndEventArgs e)
        {
            try
            {
                _lastMarker = e.Marker;
                for (int i = 0; i < Latlong.Count; i++)
                {
                    double latitude = Latlong[i].Latitude;
                    double longitude = Latlong[i].Longitude;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Appends the marker's position on every drag event, so Latlong grows by one point per
        /// movement.
        /// </summary>
        private void _map_MarkerDrag(object sender, GoogleMap.MarkerDragEventArgs MarkerDragEventArgs)
        {
            try
            {
                _lastMarker = MarkerDragEventArgs.Marker;
                Latlong.Add(_lastMarker.Position);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows the tapped marker's info window. When a registration is selected in AppGlobal, the
        /// title is its business name and the snippet is its location followed by "[Reg# n ]".
        /// Without a selection, the window shows whatever title the marker already had.
        /// </summary>
        private void _map_MarkerClick(object sender, GoogleMap.MarkerClickEventArgs markerClickEventArgs)
        {
            try
            {
                _lastMarker = markerClickEventArgs.Marker;
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    _lastMarker.Title = AppGlobal.SelectedRegistrationData.BusinessName;
                    _lastMarker.Snippet = AppGlobal.SelectedRegistrationData.Location + "[Reg# " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + " ]";
                }
                _lastMarker.ShowInfoWindow();
            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills the panel under the map and the last marker's info window for one hydrant. The
        /// registration button is always shown, but the inspection button appears only when the
        /// hydrant has a number.
        /// </summary>
        private void ShowMapWindow(string Location, string HydrantNbr)
        {
            try
            {
                BitmapDescriptor hydrantIcon = BitmapDescriptorFactory.FromResource(Resource.Drawable.hydrant);
                txt_regnbr.Text = "Hydrant#" + HydrantNbr + " " + Location;
                txt_inspection.Text = "Hydrant Inspection";
                txt_registartion.Visibility = ViewStates.Visible;
                btn_registration.Visibility = ViewStates.Visible;
                if (!string.IsNullOrEmpty(HydrantNbr))
                {
                    txt_inspection.Visibility = ViewStates.Visible;
                    btn_inspection.Visibility = ViewStates.Visible;
                }
                else
                {
                    txt_inspection.Visibility = ViewStates.Invisible;
                    btn_inspection.Visibility = ViewStates.Invisible;
                }
                txt_regnbr.Visibility = ViewStates.Visible;
                // _lastMarker must already hold the marker just added, or its info window is
                // not shown.
                _lastMarker.Title = "Hydrant# " + HydrantNbr;
                _lastMarker.Snippet = Location;
                _lastMarker.ShowInfoWindow();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The base back handling runs first, then the view model's back command. Any failure in
        /// the command is ignored.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                ViewModel.cmdBack.Execute();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Holds the views of the open filter dialog so its handlers and the lookup pick handler
        /// can reach them. It is a Java.Lang.Object so it can live alongside Android objects. The
        /// filter button repopulates all fields every time the dialog opens.
        /// </summary>
        public class ViewHolderFilter : Java.Lang.Object
        {
            public EditText txt_hydrantid;
            public EditText txt_watergrid;
            public EditText txt_hydrantclass;
            public EditText txt_size;
            public EditText txt_location;
            public EditText txt_inspectionzone;
            public EditText txt_model;
            public EditText txt_mainsize;
            public EditText txt_OrderBy;
            public CheckBox chk_outofsrvc;
            public CheckBox chk_private;
            public CheckBox chk_dryhydrant;
            public CheckBox chk_DueOnly;
            public CheckBox chk_DueAll;
            public Button btn_hydrantclasslookup;
            public Button btn_inspectionzone;
            public Button btn_modellookup;
            public Button show_btn;
            public Button cancel_btn;
            public Button btn_reset;
            public Button btn_orderby;
        }

        /// <summary>
        /// Closes all four dialogs so none outlives the paused window. It then detaches exactly the
        /// handlers OnResume attached, so repeated pause and resume cycles never stack duplicate
        /// handlers.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {

                if (FilterScreen != null)
                {
                    FilterScreen.Dismiss();
                }
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                if (Errordialog != null)
                {
                    Errordialog.Dismiss();
                }
                if (Lookup != null)
                {
                    Lookup.Dismiss();
                }

                // OnResume creates a new holder; until then the filter dialog's handlers cannot
                // write into it.
                objViewHolderFilter = null;

                ViewModel.evtLoadHydrantDataStart -= ViewModel_evtLoadHydrantDataStart;
                ViewModel.evtLoadHydrantDataFinish -= ViewModel_evtLoadHydrantDataFinish;
                ViewModel.evtAddHydrantError -= ViewModel_evtAddHydrantError;
                button1.Click -= button1_Click;
                button2.Click -= button2_Click;
                button3.Click -= button3_Click;
                button4.Click -= button4_Click;
                button5.Click -= button5_Click;
                button7.Click -= button7_Click;

            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        /// <summary>
        /// Handlers are attached before the due list is loaded, so its start and finish events
        /// reach this screen. Every resume reloads the list whose checkbox is checked, or the
        /// due-only list when none is.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // The load handlers must be attached before a load command runs, or the progress
                // dialog and grid refresh would be missed.
                ViewModel.evtLoadHydrantDataStart += ViewModel_evtLoadHydrantDataStart;
                ViewModel.evtLoadHydrantDataFinish += ViewModel_evtLoadHydrantDataFinish;
                ViewModel.evtAddHydrantError += ViewModel_evtAddHydrantError;
                // A fresh holder is needed because OnPause cleared it and the filter button writes
                // into it.
                objViewHolderFilter = new ViewHolderFilter();
                if (chk_showAll.Checked)
                {
                    ViewModel.cmdLoadAllHydrant.Execute();
                }
                else if (chk_showinsDueAll.Checked)
                {
                    ViewModel.cmdLoadDoneHydrantInsClicked.Execute();
                }
                else
                {
                    chk_showinsDueOnly.Checked = true;
                    ViewModel.cmdLoadDueHydrantInsClicked.Execute();
                }
                // The sort handlers are attached on every resume because OnPause removes them.
                button1.Click += button1_Click;
                button2.Click += button2_Click;
                button3.Click += button3_Click;
                button4.Click += button4_Click;
                button5.Click += button5_Click;
                button7.Click += button7_Click;
            }
            catch (Exception ex)
            {
                ViewModel.ErrorNavagation(ex);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// Raised by the view model when an operation fails. It closes every open dialog and then
        /// shows ViewModel.ErrorMsg in the same success_alert layout used for page alerts. Unlike
        /// the other handlers, it swallows its own failures instead of passing them to
        /// ErrorNavagation.
        /// </summary>
        private void ViewModel_evtAddHydrantError()
        {
            try
            {
                if (FilterScreen != null)
                {
                    FilterScreen.Dismiss();
                }
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                if (Errordialog != null)
                {
                    Errordialog.Dismiss();
                }
                if (Lookup != null)
                {
                    Lookup.Dismiss();
                }
                
                Errordialog = new Dialog(this);
                Errordialog.Window.RequestFeature(WindowFeatures.NoTitle);
                Errordialog.SetContentView(Resource.Layout.success_alert);
                Errordialog.SetCanceledOnTouchOutside(false);
                TextView txt_message = (TextView)Errordialog.FindViewById(Resource.Id.txt_message);
                txt_message.Text = ViewModel.ErrorMsg;
                Button btn_ok = (Button)Errordialog.FindViewById(Resource.Id.btn_ok);
                LinearLayout errorline = (LinearLayout)Errordialog.FindViewById(Resource.Id.errorline);
                LinearLayout Successline = (LinearLayout)Errordialog.FindViewById(Resource.Id.Successline);
                errorline.Visibility = ViewStates.Gone;
                Successline.Visibility = ViewStates.Visible;
                btn_ok.Click += delegate
                {
                    Errordialog.Dismiss();
    
                };
                Errordialog.Show();

            }
            catch
            {

            }
           
        }
    }
}
