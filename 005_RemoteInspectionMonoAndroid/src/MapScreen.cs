/*
 * Shows the selected registration's details beside a Google map whose draggable marker sets the
 * registration's coordinates, and saves them through the ViewModel on request. OnCreate binds the
 * shared AppGlobal.SelectedRegistrationData, seeds ViewModel.Latitude/Longitude from its stored
 * strings and creates the map fragment. Drawing goes SetupMapIfNeeded, then AddMarkersToMap, then
 * ShowMarkerToMap, and does nothing until OnMapReady has stored the map. Device fixes from
 * LocationManager and marker drags both write into the ViewModel coordinates, which the update
 * command saves and the finish handler copies back into the shared record. OnResume subscribes
 * every handler and starts location updates, and OnPause must undo exactly the same set, or
 * handlers stack up on each resume.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Content.PM;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.App;
using RemoteInspection.VM;
using RemoteInspection.BL;
using static Android.Gms.Maps.GoogleMap;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The soft keyboard stays hidden on entry and the window pans rather than resizes when it does
    /// appear.
    /// </summary>
    [Activity(Label = "MapScreen", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan)]
    public class MapScreen : BaseView<MapScreenViewModel>, ILocationListener, IOnMapReadyCallback
    {
        short Index = short.MinValue;
        TextView txt_rdbusinessname;
        TextView txt_rdlocation;
        TextView txt_rdstatereg;
        TextView txt_RBuildStatus;
        TextView txt_RLastdttm;
        TextView txt_RNextdttm;
        TextView txt_rdcontact;
        /// <summary>
        /// Filled once in OnCreate and reused by BindRegistrationDataBasedOnRegID; when empty, the
        /// number is labelled "System ID#" instead.
        /// </summary>
        string StateRegNo = string.Empty;
        Button btn_StartIns;
        Button performback_btn;
        Button btn_menu;
        /// <summary>
        /// Usage character for the registration-number field, mapped to a text color: 'M' red, 'Y'
        /// black, 'N' silver, anything else dark blue.
        /// </summary>
        char lblStateRegNo;
        RegistrationDtlsViewModel objRegistrationDtlsViewModel;
        private GoogleMap _map;
        private MapFragment _mapFragment;
        private Marker _lastMarker;
        /// <summary>
        /// Positions to draw as markers; every assignment in this class stores a single position.
        /// When null or empty, AddMarkersToMap falls back to the last known network position.
        /// </summary>
        private LatLng[] LocationForCustomIconMarkers;

        /// <summary>
        /// Positions are appended at drag start and at each drag step; MarkerDragEnd walks the
        /// list, so the last appended position is the one left in the ViewModel.
        /// </summary>
        List<LatLng> Latlong = new List<LatLng>();

		//======update current location====//
		public static string RegNo;
		public static string Location;
		public static string BusinessName;
		//======update current location====//
		Button btn_update;
		Button btn_reset;
		TextView txt_lat, txt_long;
		/// <summary>
		/// Replaced each time the update-start event fires, and dismissed by finish, error and
		/// OnPause.
		/// </summary>
		private ProgressDialog objProgressDialog;
		Dialog Errordialog;
		/// <summary>
		/// Set by InitializeLocationManager from whether each provider is enabled; both false means
		/// no updates are requested.
		/// </summary>
		bool IsGps;
		bool IsNetwork;
		/// <summary>
		/// Latest device fix, from OnLocationChanged or a last-known lookup; the reset handler
		/// nulls it after use, so the next reset queries the network provider again unless a new
		/// fix arrives first.
		/// </summary>
		private Location _currentLocation;
		private LocationManager _locationManager;
		private string _locationProvider;
		/// <summary>
		/// Set by the back button or OnBackPressed; OnPause finishes the activity when it is true.
		/// </summary>
		private bool IsBackCalled;
		/// <summary>
		/// Shared by the menu and the update confirmation; each opener dismisses the previous
		/// instance before creating its own.
		/// </summary>
		Dialog dialog;

		/// <summary>
		/// Supplies the layout whose ids OnCreate looks up after base.OnCreate returns.
		/// </summary>
		protected override void OnViewModelSet()
        {
            SetContentView(RemoteInspection.MonoAndroid.Resource.Layout.MapView);
        }

        /// <summary>
        /// Binds the header fields, wires the start-inspection and update buttons, seeds the
        /// coordinates and creates the map fragment, all from the shared selected registration.
        /// </summary>
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                // With no registration selected, none of the views are looked up and the login
                // flow is started instead.
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    btn_menu = FindViewById<Button>(Resource.Id.btnMenu);
                    txt_rdbusinessname = FindViewById<TextView>(Resource.Id.RD_rdbusinessname);
                    txt_rdlocation = FindViewById<TextView>(Resource.Id.RD_rdlocation);
                    txt_rdstatereg = FindViewById<TextView>(Resource.Id.RD_rdstatereg);
                    txt_rdbusinessname.SetTextColor(Android.Graphics.Color.DarkBlue);
                    txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);
                    txt_rdcontact = FindViewById<TextView>(Resource.Id.RD_rdcontact);
                    performback_btn = FindViewById<Button>(Resource.Id.performback);

                    txt_rdstatereg.Text = "System ID# " + AppGlobal.SelectedRegistrationData.RegNo.ToString();
                    txt_rdbusinessname.Text = AppGlobal.SelectedRegistrationData.BusinessName;
                    txt_rdlocation.Text = AppGlobal.SelectedRegistrationData.Location + ", " + AppGlobal.SelectedRegistrationData.City + ", " + AppGlobal.SelectedRegistrationData.State;
                    // The balance text is blank whenever the record flags the balance as null, and
                    // red otherwise.
                    txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? string.Empty : AppGlobal.SelectedRegistrationData.TotalBalance;
                    txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);

                    // Both the label text and its usage character come from the same repository
                    // entry: the label prefixes the number and the character picks the color
                    // below.
                    StateRegNo = AppGlobal.AllRepositoryList.GetValue(7410002);
					lblStateRegNo = AppGlobal.AllRepositoryList.GetFieldUsage(7410002);

					txt_rdstatereg.SetTextColor(Android.Graphics.Color.DarkBlue);
					// Example: with an empty label and RegNo 1234 the field shows "System ID#
					// 1234" underlined; with a label it shows the label, a space and 1234,
					// underlined through Html.FromHtml.
					if (String.IsNullOrEmpty(StateRegNo))
					{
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
					// Each section has its own try, so a failure here is reported without skipping
					// the date and map setup that follow.
					try
                    {
                        btn_StartIns = FindViewById<Button>(Resource.Id.rd_StartIns);
                        btn_StartIns.Click += (c, e) =>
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
                    try
                    {
                        txt_RLastdttm = FindViewById<TextView>(Resource.Id.rd_Rlastinspdttm);
                        txt_RNextdttm = FindViewById<TextView>(Resource.Id.rd_Rnextinspdttm);
                        // Dates use two-digit month, day and year separated by dashes; a
                        // null-flagged date shows blank.
                        if (!AppGlobal.SelectedRegistrationData.LastInsDttmIsNull)
                        {
                            txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy");
                        }
                        else
                        {
                            txt_RLastdttm.Text = string.Empty;
                        }
                        // The next-date field prefers NextDueDttm, falls back to NextInsDttm, and
                        // is blank only when both are flagged null.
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
                            txt_RNextdttm.Text = string.Empty;
                        }
                    }
                    catch (Exception ex)
                    {
                        ViewModel.NotifyErrorToUI(ex.Message);
                    }
					//========update current location start ======//
					btn_update = FindViewById<Button>(Resource.Id.btn_updloc);
					txt_lat = FindViewById<TextView>(Resource.Id.t_lat);
					txt_long = FindViewById<TextView>(Resource.Id.t_long);
					btn_reset = FindViewById<Button>(Resource.Id.buttonreset);
					if (AppGlobal.SelectedRegistrationData != null)
					{
						// A stored portrait orientation requests sensor landscape, an undefined
						// one requests sensor portrait, and any other value leaves the requested
						// orientation unchanged.
						if (AppGlobal.Orientation == (int)Android.Content.Res.Orientation.Portrait)
						{
							this.RequestedOrientation = ScreenOrientation.SensorLandscape;
						}
						else if (AppGlobal.Orientation == (int)Android.Content.Res.Orientation.Undefined)
						{
							this.RequestedOrientation = ScreenOrientation.SensorPortrait;
						}
						if (!string.IsNullOrEmpty(AppGlobal.SelectedRegistrationData.Latitude))
						{
							ViewModel.Latitude = Convert.ToDouble(AppGlobal.SelectedRegistrationData.Latitude);
							txt_lat.Text = ViewModel.Latitude.ToString();
						}
						else
						{
							txt_lat.Text = "Location not set.";
						}
						if (!string.IsNullOrEmpty(AppGlobal.SelectedRegistrationData.Longitude))
						{
							ViewModel.Longitude = Convert.ToDouble(AppGlobal.SelectedRegistrationData.Longitude);
							txt_long.Text = ViewModel.Longitude.ToString();
						}
						else {

							txt_long.Text = "Showing default Location.";
						}

						// Zero doubles as "not set" here and in OnLocationChanged, so a marker is
						// only seeded when both values are nonzero; latitude 40.5 with longitude 0
						// seeds nothing and lets the device fix take over.
						if (ViewModel.Latitude != default(double) && ViewModel.Longitude != default(double))
						{
							LocationForCustomIconMarkers = new LatLng[] { new LatLng(ViewModel.Latitude, ViewModel.Longitude) };
						}

						// Opens a confirmation first; saving only happens from that dialog's OK
						// button.
						btn_update.Click += (c, e) => {
							try
							{
								ShowDialog();
							}
							catch (Exception ex)
							{
								ViewModel.NotifyErrorToUI(ex.Message);
							}
						};

						// Runs after the marker array is filled, so the first OnMapReady already
						// has a position to draw.
						InitMapFragment();
					}

					//========update current location end ======//
				}

                else
                {
                    LoginView.DoLogin();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Dialogs are recreated and every handler subscribed here; each += below has a matching -=
        /// in OnPause, which keeps one subscription per resume cycle.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                Errordialog = new Android.App.Dialog(this);
                dialog = new Android.App.Dialog(this);
                objProgressDialog = new ProgressDialog(this);
                ViewModel.evtUpdateRegLocErrorReceived += ViewModel_evtUpdateRegLocErrorReceived;
                ViewModel.evtUpdateRegLocStart += ViewModel_evtUpdateRegLocStart;
                ViewModel.evtUpdateRegLocFinish += ViewModel_evtUpdateRegLocFinish;
                btn_reset.Click += ResetMyLocation_OnClick;
                performback_btn.Click += performback_btn_Click;
                btn_menu.Click += btn_menu_Click;

                // Lets a registration-status change reload and rebind the shown record while the
                // screen is visible.
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate += objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;
                // Location updates are requested on every resume and removed in OnPause, and
                // markers are redrawn if the map is already ready.
                InitializeLocationManager();
                SetupMapIfNeeded();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Closes open dialogs, drops every subscription made in OnResume and stops location
        /// updates, then finishes the activity if back was requested.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                if (Errordialog != null)
                {
                    Errordialog.Dismiss();
                }
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }

                ViewModel.evtUpdateRegLocErrorReceived -= ViewModel_evtUpdateRegLocErrorReceived;
                ViewModel.evtUpdateRegLocStart -= ViewModel_evtUpdateRegLocStart;
                ViewModel.evtUpdateRegLocFinish -= ViewModel_evtUpdateRegLocFinish;
                btn_reset.Click -= ResetMyLocation_OnClick;
                performback_btn.Click -= performback_btn_Click ;
                btn_menu.Click -= btn_menu_Click;
                AppGlobal.objBelriniaRegistrationStatus.evtRegistrationStatusDelegate -= objBelriniaRegistrationStatus_evtRegistrationStatusDelegate;

                // Removes this listener from both providers at once, whichever were registered.
                _locationManager.RemoveUpdates(this);
                if (IsBackCalled == true)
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
        /// Moves the marker and the ViewModel coordinates to the device position, using the latest
        /// fix when there is one and the last known network position otherwise; the update button
        /// is enabled so the result can be saved.
        /// </summary>
        async void ResetMyLocation_OnClick(object sender, EventArgs eventArgs)
        {
            try
            {
                btn_update.Enabled = true;
                if (_currentLocation != null && _currentLocation.Latitude != double.MinValue && _currentLocation.Longitude != double.MinValue)
                {

                    ViewModel.Latitude = double.MinValue;
                    ViewModel.Longitude = double.MinValue;
                    ViewModel.Latitude = _currentLocation.Latitude;
                    ViewModel.Longitude = _currentLocation.Longitude;

                    LocationForCustomIconMarkers = new LatLng[] { new LatLng(Convert.ToDouble(ViewModel.Latitude), Convert.ToDouble(ViewModel.Longitude)) };

                    AddMarkersToMap();
                    // Clearing the fix makes the next reset ask for the last known network
                    // position unless OnLocationChanged delivers a newer one first.
                    _currentLocation = null;
                }
                else
                {
                    // Can be null when the provider has no fix yet, in which case nothing on
                    // screen changes.
                    _currentLocation = _locationManager.GetLastKnownLocation("network");
                    if (_currentLocation != null)
                    {
                        ViewModel.Latitude = _currentLocation.Latitude;
                        ViewModel.Longitude = _currentLocation.Longitude;
                        LocationForCustomIconMarkers = new LatLng[] { new LatLng(Convert.ToDouble(ViewModel.Latitude), Convert.ToDouble(ViewModel.Longitude)) };
                        AddMarkersToMap();
                    }
                }

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Only raises the flag; the finish itself happens in OnPause.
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
        /// Builds the registration menu as a dialog pinned to the top right, with a grid of
        /// AppGlobal._regTitles, replacing any dialog already open.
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
                dialog.SetContentView(Resource.Layout.MenuSelection);
                dialog.OnCreatePanelView(Resource.Id.btnMenu);
                TextView titleView = new TextView(this);
                titleView.Text = " Registration Menu";//Title
                titleView.SetPadding(10, 5, 0, 5);
                titleView.TextSize = 22;
                dialog.Window.SetBackgroundDrawableResource(Resource.Drawable.header_background_dash);
                dialog.Window.SetTitle(titleView.Text);
                dialog.Window.SetTitleColor(Android.Graphics.Color.ParseColor("#FFFFFF"));
                dialog.Window.Attributes.Gravity = GravityFlags.Right | GravityFlags.Top;

                // Width by DeviceSize: 9 or above 10 gets 500, 7 gets 250, 6 gets 275, 8 gets 350,
                // and every other value, 10 included, reaches the last branch and gets 500.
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
                else if (AppGlobal.DeviceSize != 9 || AppGlobal.DeviceSize != 10 || AppGlobal.DeviceSize != 7 || AppGlobal.DeviceSize != 6)
                {
                    dialog.Window.SetLayout(500, ViewGroup.LayoutParams.WrapContent);
                }
                GridView gd1 = (GridView)dialog.FindViewById(Resource.Id.gridview);
                gd1.Adapter = new MenuLookupAdapter(this, AppGlobal._regTitles, 1);
                // Removing before adding keeps a single ItemClick subscription on this grid.
                gd1.ItemClick -= OnMenuItemClick;
                gd1.ItemClick += OnMenuItemClick;
                dialog.Show();

            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Picking "Map" just closes the menu, since this screen is already showing; any other
        /// title navigates by its position, using street-aware navigation when StreetID is not
        /// long.MinValue.
        /// </summary>
        protected void OnMenuItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                objRegistrationDtlsViewModel = new RegistrationDtlsViewModel();
                if (AppGlobal._regTitles[e.Position] != "Map")
                {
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
        /// Reloads the record using AppGlobal.SelectedRegistration and the old record's JurisID,
        /// then rebinds the header; a null current record throws before the reload and is reported.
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
        /// Repeats OnCreate's header and date binding for the reloaded record, using the label and
        /// usage character read in OnCreate; coordinates and marker are left as they are.
        /// </summary>
        private void BindRegistrationDataBasedOnRegID()
        {
            try
            {
                if (String.IsNullOrEmpty(StateRegNo))
                {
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
                txt_rdcontact.Text = AppGlobal.SelectedRegistrationData.TotalBalanceIsNull ? string.Empty : AppGlobal.SelectedRegistrationData.TotalBalance;
                txt_rdcontact.SetTextColor(Android.Graphics.Color.Red);

                try
                {

                    txt_RLastdttm = FindViewById<TextView>(Resource.Id.rd_Rlastinspdttm);
                    txt_RNextdttm = FindViewById<TextView>(Resource.Id.rd_Rnextinspdttm);
                    if (!AppGlobal.SelectedRegistrationData.LastInsDttmIsNull)
                    {
                        txt_RLastdttm.Text = AppGlobal.SelectedRegistrationData.LastInsDttm.ToString("MM-dd-yy");
                    }
                    else
                    {
                        txt_RLastdttm.Text = string.Empty;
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
                        txt_RNextdttm.Text = string.Empty;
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
        /// With minimum time and distance both zero, each enabled provider reports every fix it
        /// gets; with neither enabled, only a message is shown.
        /// </summary>
        private void InitializeLocationManager()
        {
            try
            {
                _locationManager = (LocationManager)GetSystemService(Context.LocationService);
                IsGps = _locationManager.IsProviderEnabled(LocationManager.GpsProvider);
                IsNetwork = _locationManager.IsProviderEnabled(LocationManager.NetworkProvider);
                if (!IsNetwork && !IsGps)
                {
                    ViewModel.NotifyErrorToUI("Turn on the Wi-Fi/GPS to improve your location");
                }
                else
                {
                    if (IsGps)
                    {
                        _locationManager.RequestLocationUpdates(LocationManager.GpsProvider, default(long), 0, this);
                    }
                    if (IsNetwork)
                    {
                        _locationManager.RequestLocationUpdates(LocationManager.NetworkProvider, default(long), 0, this);
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }

        /// <summary>
        /// Always keeps the fix for the reset button, but adopts it as the registration's position
        /// only while both ViewModel coordinates are zero; after that, later fixes just rewrite the
        /// labels with the ViewModel values.
        /// </summary>
        public async void OnLocationChanged(Location location)
        {
            try
            {
                _currentLocation = location;
                if ((ViewModel.Latitude == default(double) && ViewModel.Longitude == default(double)))
                {
                    if (_currentLocation != null)
                    {

                        ViewModel.Latitude = _currentLocation.Latitude;
                        ViewModel.Longitude = _currentLocation.Longitude;
                        txt_lat.Text = _currentLocation.Latitude.ToString();
                        txt_long.Text = _currentLocation.Longitude.ToString();
                        // Enabled so the adopted device position can be saved through the
                        // confirmation dialog.
                        btn_update.Enabled = true;
                        if (DetectNetwork())
                        {

                            try
                            {
                                await new Geocoder(this).GetFromLocationAsync(_currentLocation.Latitude, _currentLocation.Longitude, 10);
                            }
                            catch
                            {
                                //A failed address lookup is ignored
                            }
                        }

                        //The record has no saved position, so the current one is shown as a temporary marker without being saved
                        LocationForCustomIconMarkers = new LatLng[] { new LatLng(ViewModel.Latitude, ViewModel.Longitude) };
                        AddMarkersToMap();
                    }
                    else
                    {
                        // Reached only when a null location is delivered.
                        ViewModel.NotifyErrorToUI("Trun on the Wi-Fi to improve your location");
                    }
                }
                else
                {
                    txt_lat.Text = ViewModel.Latitude.ToString();
                    txt_long.Text = ViewModel.Longitude.ToString();
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Replaces any open progress dialog with one showing the ViewModel's current ErrorMessage
        /// text.
        /// </summary>
        void ViewModel_evtUpdateRegLocStart()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                objProgressDialog = ProgressDialog.Show(this, "MapView", ViewModel.ErrorMessage);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// After a save, copies the ViewModel coordinates back into the shared record, so this
        /// screen and later ones see the saved values.
        /// </summary>
        void ViewModel_evtUpdateRegLocFinish()
        {
            try
            {
                if (objProgressDialog != null)
                {
                    objProgressDialog.Dismiss();
                }
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    // Example: 40.7128 is stored as "40.7128", while double.MinValue becomes an
                    // empty string, which OnCreate reads back as "Location not set.".
                    AppGlobal.SelectedRegistrationData.Latitude = ViewModel.Latitude != double.MinValue ? ViewModel.Latitude.ToString() : "";
                    AppGlobal.SelectedRegistrationData.Longitude = ViewModel.Longitude != double.MinValue ? ViewModel.Longitude.ToString() : "";
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }
        /// <summary>
        /// Shows a title-less yes/no prompt that cannot be dismissed by touching outside it.
        /// </summary>
        private void ShowDialog()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();

                }
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.Cancel_panel);
                dialog.SetCanceledOnTouchOutside(false);
                TextView dialogtext = (TextView)dialog.FindViewById(Resource.Id.SnackMsg);
                Button btnok = (Button)dialog.FindViewById(Resource.Id.dialog_btn_ok);
                Button btncancel = (Button)dialog.FindViewById(Resource.Id.dialog_btn_cancel);
                dialogtext.Text = "Do you want to update the current location for this registration ?";
                // The buttons belong to a newly built dialog, so each gets exactly one handler.
                btnok.Click += btnok_Click;
                btncancel.Click += btncancel_Click;
                dialog.Show();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Runs the update command; the start, finish and error events subscribed in OnResume
        /// report its outcome.
        /// </summary>
        void btnok_Click(Object c, EventArgs e)
        {
            ViewModel.cmdUpdateRegLocationClicked.Execute();
            dialog.Cancel();
        }

        void btncancel_Click(Object c, EventArgs e)
        {
            dialog.Cancel();
        }

        /// <summary>
        /// Reuses the prompt layout with its YesNo row hidden and its OnlyYes row shown, so the
        /// error text appears with a single OK button; any open progress dialog is dismissed first.
        /// </summary>
        void ViewModel_evtUpdateRegLocErrorReceived()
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
                Errordialog = new Android.App.Dialog(this);
                Errordialog.Window.RequestFeature(WindowFeatures.NoTitle);
                Errordialog.SetContentView(Resource.Layout.Cancel_panel);
                Errordialog.SetCanceledOnTouchOutside(false);
                TextView dialogtext = (TextView)Errordialog.FindViewById(Resource.Id.SnackMsg);
                dialogtext.Text = ViewModel.ErrorMessage;
                LinearLayout dialogokBtn = (LinearLayout)Errordialog.FindViewById(Resource.Id.YesNo);
                LinearLayout dialogcancelBtn = (LinearLayout)Errordialog.FindViewById(Resource.Id.OnlyYes);
                dialogokBtn.Visibility = ViewStates.Gone;
                dialogcancelBtn.Visibility = ViewStates.Visible;
                Button btnok = (Button)Errordialog.FindViewById(Resource.Id.btn_ok);
                btnok.Click += btnok_Click1;
                Errordialog.Show();
            }
            catch (Exception ex)
            {
                // A failure while building the error dialog goes to the debug log rather than back
                // through NotifyErrorToUI.
                Belrinia.Global.Device.State.ZENDATROLog.Debug(ex.Message);
            }
        }
        void btnok_Click1(Object c, EventArgs e)
        {
            Errordialog.Dismiss();
        }

        /// <summary>
        /// Until this runs _map is null and SetupMapIfNeeded draws nothing, so an OnResume before
        /// the map is ready leaves drawing to this callback.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            try
            {
                _map = googleMap;
                SetupMapIfNeeded();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Replaces any fragment tagged "map" with a new one showing a normal map without zoom
        /// controls or compass and with tilt enabled, then asks for the map asynchronously;
        /// OnMapReady receives it.
        /// </summary>
        private void InitMapFragment()
        {
            try
            {
                var _mapFragment = FragmentManager
                .FindFragmentByTag("map") as MapFragment;
                var mapOptions = new GoogleMapOptions();
                var fragTx = FragmentManager.BeginTransaction();

                // Removing in the same transaction as the add leaves only one map fragment
                // attached to the container.
                if (_mapFragment != null)
                {
                    fragTx.Remove(_mapFragment);
                    _mapFragment = null;
                }

                if (_mapFragment == null)
                {
                    mapOptions
                   .InvokeMapType(GoogleMap.MapTypeNormal)
                   .InvokeZoomControlsEnabled(false)
                   .InvokeTiltGesturesEnabled(true).InvokeCompassEnabled(false);

                    _mapFragment = MapFragment.NewInstance(mapOptions);
                    fragTx.Add(Resource.Id.map, _mapFragment, "map");
                    fragTx.Commit();
                }
                _mapFragment.GetMapAsync(this);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Safe to call at any time; it draws only once OnMapReady has supplied the map.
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
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        private void RemoveMarkerFromMap()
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
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Clears every marker, then draws the stored positions or, when there are none, the last
        /// known network position; if that is also null the map stays empty.
        /// </summary>
        private void AddMarkersToMap()
        {
            try
            {
                RemoveMarkerFromMap();
                if (LocationForCustomIconMarkers != null && LocationForCustomIconMarkers.Length > 0)
                {
                    ShowMarkerToMap();
                }
                else
                {
                    // The fallback is stored in the marker array, so later redraws reuse it
                    // instead of querying again.
                    _currentLocation = _locationManager.GetLastKnownLocation(LocationManager.NetworkProvider);
                    if (_currentLocation != null)
                    {
                        LocationForCustomIconMarkers = new LatLng[] { new LatLng(_currentLocation.Latitude, _currentLocation.Longitude) };
                        ShowMarkerToMap();
                    }
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Adds a draggable marker with the custom icon for each stored position, shows the
        /// registration info on it, and centers the camera on the first position at zoom 15.
        /// </summary>
        private void ShowMarkerToMap()
        {
            try
            {
                if (LocationForCustomIconMarkers != null && LocationForCustomIconMarkers.Length > 0)
                {
                    for (int i = 0; i <= LocationForCustomIconMarkers.Length - 1; i++)
                    {
                        BitmapDescriptor icon = BitmapDescriptorFactory.FromResource(Resource.Drawable.nj_marker);
                        // _lastMarker must be set here because ShowMapWindow reads it right after.
                        _lastMarker = _map.AddMarker(new MarkerOptions().SetPosition(LocationForCustomIconMarkers[i]).InvokeIcon(icon).Draggable(true));
                        // These handlers are subscribed inside the loop and again on every call,
                        // and AddMarkersToMap runs on each resume, reset and location fix; removing
                        // before adding keeps exactly one subscription per handler.
                        _map.MapClick -= _map_MapClick;
                        _map.MapClick += _map_MapClick;
                        _map.MyLocationChange -= _map_MyLocationChange;
                        _map.MyLocationChange += _map_MyLocationChange;
                        _map.MarkerClick -= _map_MarkerClick;
                        _map.MarkerClick += _map_MarkerClick;
                        _map.MarkerDrag -= _map_MarkerDrag;
                        _map.MarkerDrag += _map_MarkerDrag;
                        _map.MarkerDragStart -= MarkerDragStart;
                        _map.MarkerDragStart += MarkerDragStart;
                        _map.MarkerDragEnd -= MarkerDragEnd;
                        _map.MarkerDragEnd += MarkerDragEnd;
                        ShowMapWindow();
                    }
                    _map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(LocationForCustomIconMarkers[0], 15));
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Reverse-geocodes the tapped point to at most one address; Geocoder.GetFromLocation is a
        /// blocking call on this thread.
        /// </summary>
        private void _map_MapClick(object sender, GoogleMap.MapClickEventArgs e)
        {
            try
            {
                Geocoder gc = new Geocoder(this, Java.Util.Locale.Default);
                IList<Android.Locations.Address> address = gc.GetFromLocation
                    (e.Point.Latitude, e.Point.Longitude, 1);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Looks up at most one address for the map's own location fix, with the same blocking call
        /// as a map tap.
        /// </summary>
        private void _map_MyLocationChange(object sender, GoogleMap.MyLocationChangeEventArgs e)
        {
            try
            {
                Geocoder gc = new Geocoder(this, Java.Util.Locale.Default);

                IList<Android.Locations.Address> address = gc.GetFromLocation
                    (e.Location.Latitude, e.Location.Longitude, 1);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }

        /// <summary>
        /// Records where the drag began, so Latlong holds at least one entry by the time the drag
        /// ends.
        /// </summary>
        private void MarkerDragStart(object sender, GoogleMap.MarkerDragStartEventArgs e)
        {
            try
            {
                _lastMarker = e.Marker;
                Latlong.Add(_lastMarker.Position);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Each pass overwrites the ViewModel and labels, so the last entry wins: start (10, 20)
        /// then steps (10.1, 20.1) and (10.2, 20.2) leave (10.2, 20.2), and the button is enabled
        /// to save it.
        /// </summary>
        private void MarkerDragEnd(object sender, GoogleMap.MarkerDragEndEventArgs e)
        {

            try
            {
                _lastMarker = e.Marker;
                for (int i = 0; i <= Latlong.Count - 1; i++)
                {
                    ViewModel.Latitude = Latlong[i].Latitude;
                    ViewModel.Longitude = Latlong[i].Longitude;
                    txt_lat.Text = Latlong[i].Latitude.ToString();
                    txt_long.Text = Latlong[i].Longitude.ToString();
                    btn_update.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Appends the marker's position on every drag step; MarkerDragEnd takes the last one.
        /// </summary>
        void _map_MarkerDrag(object sender, GoogleMap.MarkerDragEventArgs MarkerDragEventArgs)
        {
            try
            {
                _lastMarker = MarkerDragEventArgs.Marker;
                Latlong.Add(_lastMarker.Position);
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Fills the info window before showing it; for Location "Main St" and RegNo 42 the snippet
        /// reads "Main St[Reg# 42 ]".
        /// </summary>
        void _map_MarkerClick(object sender, GoogleMap.MarkerClickEventArgs markerClickEventArgs)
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
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// Relies on _lastMarker having just been set by ShowMarkerToMap.
        /// </summary>
        private void ShowMapWindow()
        {
            try
            {
                if (AppGlobal.SelectedRegistrationData != null)
                {
                    _lastMarker.Title = AppGlobal.SelectedRegistrationData.BusinessName;
                    _lastMarker.Snippet = AppGlobal.SelectedRegistrationData.Location + "[Reg# " + AppGlobal.SelectedRegistrationData.RegNo.ToString() + " ]";
                }
                _lastMarker.ShowInfoWindow();
            }
            catch (Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// The provider callbacks are part of ILocationListener and do nothing here.
        /// </summary>
        public void OnProviderDisabled(string provider)
        {

        }
        public void OnProviderEnabled(string provider)
        {

        }

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {

        }
        /// <summary>
        /// Treats the device as online when the active network is connected or Wi-Fi reports
        /// Connected, and stores the answer in AppGlobal.IsNetworkReachable; exceptions go to the
        /// caller.
        /// </summary>
        public bool DetectNetwork()
        {
            try
            {
                ConnectivityManager cm = (ConnectivityManager)GetSystemService(ConnectivityService);
                NetworkInfo.State wifi = cm.GetNetworkInfo(ConnectivityType.Wifi).GetState();
                NetworkInfo activeInfo = cm.ActiveNetworkInfo;
                if ((activeInfo != null && activeInfo.IsConnected) || (wifi == NetworkInfo.State.Connected))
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
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sets the flag so OnPause also finishes the activity, then runs the ViewModel's back
        /// command after the base handling.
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
    }


}
