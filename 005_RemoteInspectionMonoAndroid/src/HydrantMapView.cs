/*
 * Shows a Google map with a draggable flag marker for a hydrant's position and lets the user set
 * that position in three ways: from GPS or network fixes, by geocoding a typed address, or by
 * dragging the marker. The view model holds the shared state: Latitude and Longitude as strings
 * and Location as address text. Each path writes those strings, and AddMarkersToMap then rebuilds
 * the marker from them. OnCreate wires the buttons and creates the map fragment, whose OnMapReady
 * callback stores the map. OnResume subscribes to view-model events, starts location updates, and
 * then either runs the hydrant-location load command (in edit mode) or draws the marker; OnPause
 * undoes those subscriptions. Saving goes through a confirmation dialog that runs the update
 * command, and that command's start, finish and error events drive the progress and error dialogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Net;

using Android.App;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Gms.Maps.Model;

using Android.Content.PM;
using Android.Gms.Maps;
using Android.Locations;
using Android.Graphics;
using Android.Net;
using RemoteInspection.VM;

namespace RemoteInspection.MonoAndroid
{
    /// <summary>
    /// The class implements ILocationListener so that the LocationManager delivers fixes to
    /// OnLocationChanged, and IOnMapReadyCallback so that GetMapAsync in InitMapFragment hands the
    /// map back through OnMapReady. The soft-input mode keeps the keyboard hidden on entry and pans
    /// the window instead of resizing it.
    /// </summary>
    [Activity(Label = "HydrantMapView", Theme = "@style/Remote.AppTheme", WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.StateHidden)]
    public class HydrantMapView : BaseView<HydrantMapViewModel>, ILocationListener, IOnMapReadyCallback
    {
        /// <summary>
        /// Null until OnMapReady runs. SetupMapIfNeeded and RemoveMarkerFromMap check it, but
        /// AddMarkersToMap uses it inside its try block, so a call that arrives before the map is
        /// ready ends in that method's catch block.
        /// </summary>
        GoogleMap _map;
        /// <summary>
        /// The marker most recently added, dragged or clicked; the click handler and ShowMapWindow
        /// set its info-window text.
        /// </summary>
        Marker _lastMarker;
        /// <summary>
        /// Holds the position to draw. Every assignment in this class creates a single-element
        /// array. It keeps its value between calls, so when the view-model coordinates are empty,
        /// AddMarkersToMap redraws the previous position.
        /// </summary>
        LatLng[] LocationForCustomIconMarkers;
        /// <summary>
        /// Positions recorded at drag start and on each drag step. Entries are added here but not
        /// removed, so the list accumulates across drags; MarkerDragEnd walks it and ends on the
        /// last element.
        /// </summary>
        List<LatLng> Latlong = new List<LatLng>();
        public static string RegNo, Location, BusinessName;

        //variables are used for HydrantLocation Tracking
        Button btn_update, btn_locate;

        /// <summary>
        /// objProgressDialog serves the view model's load and update events, while progressDialog
        /// serves address locating, drag geocoding and the final AddMarkersToMap. Each one is
        /// dismissed before it is replaced and again in OnPause.
        /// </summary>
        private ProgressDialog objProgressDialog, progressDialog;
        /// <summary>
        /// Errordialog shows view-model errors and dialog holds the update confirmation. Both are
        /// recreated in OnResume so that OnPause always has an object to dismiss.
        /// </summary>
        private Dialog Errordialog, dialog;
        private XmlDocument objdoc;
        private WebClient wc;
        Button btn_StartIns, btn_reset, btn_HydrantSpecify, btn_HydrantMap, btn_HydrantGraph;

        /// <summary>
        /// The latest fix from OnLocationChanged. The reset button uses it and then sets it to
        /// null, so a later press falls back to the last known network location until a new fix
        /// arrives.
        /// </summary>
        private Android.Locations.Location _currentLocation;
        private LocationManager _locationManager;
        private string _locationProvider;
        /// <summary>
        /// Provider states captured once per InitializeLocationManager call, which means once per
        /// resume.
        /// </summary>
        private bool IsGpsEnabled;
        private bool IsNetworkEnabled;

        /// <summary>
        /// Sets the layout that OnCreate searches with FindViewById, so each lookup there depends
        /// on this content view being in place.
        /// </summary>
        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.HydrantMapView);
        }
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                // All buttons are looked up before the login check, so btn_reset is available to
                // OnResume and OnPause even when no user is logged on.
                btn_update = FindViewById<Button>(Resource.Id.btn_HydLocTrackUpdate);
                btn_locate=FindViewById<Button>(Resource.Id.HydrantMapbtn_locate);
                btn_StartIns = FindViewById<Button>(Resource.Id.btn_HydLocTrackstartIns);
                btn_reset = FindViewById<Button>(Resource.Id.btn_HydLocTrackreset);
                // The start-inspection button begins with the "invalid rights" background;
                // ViewModel_evtloadRegLocFinish later switches it according to DeviceDB.
                btn_StartIns.SetBackgroundResource(Resource.Drawable.btn_StartIns_InvalidRights);
                btn_HydrantSpecify = FindViewById<Button>(Resource.Id.btnHydrantSpecify);
                btn_HydrantMap = FindViewById<Button>(Resource.Id.btnHydrantMap);
                btn_HydrantGraph = FindViewById<Button>(Resource.Id.btnHydrantGraph);
                // Only the map button gets the grey background; the specify and graph buttons keep
                // their layout appearance.
                btn_HydrantMap.SetBackgroundColor(Color.ParseColor("#a9a9a9"));

                // With no logged-on user, LoginView.DoLogin is called instead, and none of the
                // click handlers below or the map fragment are set up.
                if (AppGlobal.objCurLogOn != null)
                {
                    btn_StartIns.Enabled = false;

                    // The label distinguishes editing an existing hydrant from adding a new one;
                    // ViewModel_evtloadRegLocFinish repeats the same choice after a load.
                    if (AppGlobal.IsEditHydrant == true)
                    {
                        btn_update.Text = "Update";
                    }
                    else
                    {
                        btn_update.Text = "Add";
                    }
                    if (AppGlobal.objCurLogOn != null)
                    {
                        // An Orientation of 1 forces sensor landscape and 0 forces sensor
                        // portrait; any other value leaves the orientation unchanged.
                        if (AppGlobal.Orientation == 1)
                            RequestedOrientation = ScreenOrientation.SensorLandscape;
                        else if (AppGlobal.Orientation == 0)
                            RequestedOrientation = ScreenOrientation.SensorPortrait;
                            // Despite the indentation, these registrations are not part of the
                            // orientation else-if and run for every logged-on user.
                            btn_HydrantSpecify.Click += (c, e) =>
                            {
                                try
                                {
                                    ViewModel.Vm_gotoHydrantSpecification();
                                }
                                catch (System.Exception t)
                                {
                                    ViewModel.NotifyErrorToUI(t.Message);
                                }
                            };
                            btn_HydrantGraph.Click += (c, e) =>
                            {
                                try
                                {
                                    ViewModel.Vm_gotoHydrantGraph();
                                }
                                catch (System.Exception t)
                                {
                                    ViewModel.NotifyErrorToUI(t.Message);
                                }
                            };
                            //Update LatLng in database
                            btn_update.Click += (c, e) =>
                            {
                                try
                                {
                                    // The confirmation is offered only when both coordinates are
                                    // set; otherwise the click does nothing.
                                    if (!string.IsNullOrEmpty(ViewModel.Latitude) && !string.IsNullOrEmpty(ViewModel.Longitude))
                                        ShowDialog();
                                }
                                catch (System.Exception t)
                                {
                                    ViewModel.NotifyErrorToUI(t.Message);
                                }
                            };
                            //Locate the given address in the google map
                            btn_locate.Click += (c, e) =>
                            {
                                try
                                {
                                    // An empty address shows an error and starts no lookup.
                                    if (!string.IsNullOrEmpty(ViewModel.Location))
                                    {
                                        // The old spinner is closed first so that only one "Map
                                        // loading" dialog is on screen at a time.
                                        if (progressDialog != null)
                                            progressDialog.Dismiss();

                                        progressDialog = ProgressDialog.Show(this, "Map loading", "Please wait...", true);

                                        // GetLatLongfromGivenAddress makes a blocking web request,
                                        // so it runs on a new thread. AddMarkersToMap touches the
                                        // map, so it is posted back to the UI thread, and its
                                        // finally block dismisses the spinner opened here. If the
                                        // lookup fails, the earlier coordinates remain and the
                                        // marker is redrawn at its previous position.
                                        new System.Threading.Thread(new System.Threading.ThreadStart(delegate
                                        {
                                            GetLatLongfromGivenAddress();
                                            RunOnUiThread(() =>
                                            {
                                                AddMarkersToMap();
                                            });

                                        })).Start();
                                    }
                                    else
                                    {
                                        ViewModel.NotifyErrorToUI("Please enter the address and try again");
                                    }
                                }
                                catch (System.Exception t)
                                {
                                    ViewModel.NotifyErrorToUI(t.Message);
                                }
                            };
                        // The map is not available when this returns; it arrives later through
                        // OnMapReady, which draws the marker if coordinates exist.
                        InitMapFragment();
                    }
                }
                else
                {
                    LoginView.DoLogin();
                }
            }
            catch (System.Exception TEx)
            {
                ViewModel.NotifyErrorToUI(TEx.Message);
            }
        }
        /// <summary>
        /// An async void event handler with two branches. With a stored fix, it copies that fix
        /// into the view model, reverse-geocodes it for an address, redraws the marker and clears
        /// the fix. Without one, it uses the network provider's last known location and leaves the
        /// address text unchanged.
        /// </summary>
        private async void ResetMyLocation_OnClick(object sender, EventArgs eventArgs)
        {
            try
            {
                // A fix whose latitude or longitude equals double.MinValue is treated as absent,
                // and the else branch runs instead.
                if (_currentLocation != null && _currentLocation.Latitude != double.MinValue && _currentLocation.Longitude != double.MinValue)
                {
                    ViewModel.Latitude = "";
                    ViewModel.Longitude = "";
                    // Location is cleared first, so it stays empty when there is no network or the
                    // geocoder returns nothing.
                    ViewModel.Location = "";
                    ViewModel.Latitude = _currentLocation.Latitude.ToString();
                    ViewModel.Longitude = _currentLocation.Longitude.ToString();
                    if (DetectNetwork())
                    {
                        try
                        {
                            Geocoder geocoder = new Geocoder(this);
                            // Up to ten candidates are requested, but only the first is used.
                            IList<Android.Locations.Address> addressList = await geocoder.GetFromLocationAsync(_currentLocation.Latitude, _currentLocation.Longitude, 10);
                            if (addressList != null && addressList.Count > 0)
                            {
                                Android.Locations.Address address = addressList.FirstOrDefault();
                                if (address != null)
                                {
                                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                                    // Each address line is followed by a comma and a newline; for
                                    // lines "A" and "B" the text becomes "A," newline "B,"
                                    // newline.
                                    for (int i = 0; i <= address.MaxAddressLineIndex; i++)
                                    {
                                        sb.Append(address.GetAddressLine(i)).AppendLine(",");
                                    }
                                    ViewModel.Location = sb.ToString();
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    AddMarkersToMap();
                    // Clearing the fix makes the next press take the else branch unless
                    // OnLocationChanged stores a newer one first. Updates are requested with zero
                    // time and distance limits, so a new fix can arrive quickly.
                    _currentLocation = null;
                }
                else
                {
                    // The fallback reads the network provider only, and it does nothing when that
                    // provider has no cached location.
                    _currentLocation = _locationManager.GetLastKnownLocation(LocationManager.NetworkProvider);
                    if (_currentLocation != null)
                    {
                        ViewModel.Latitude = _currentLocation.Latitude.ToString();
                        ViewModel.Longitude = _currentLocation.Longitude.ToString();
                        AddMarkersToMap();
                    }
                }
            }
            catch (System.Exception t)
            {
                ViewModel.NotifyErrorToUI(t.Message);
            }
        }
        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // New dialog objects are created on each resume, so the Dismiss calls in OnPause
                // and the handlers always find a non-null instance.
                Errordialog = new Dialog(this);
                dialog = new Dialog(this);
                objProgressDialog = new ProgressDialog(this);
                progressDialog = new ProgressDialog(this);

                // Each subscription here is paired with a removal in OnPause; without that
                // pairing, every pause and resume cycle would add another copy and the handlers
                // would fire repeatedly.
                ViewModel.evtUpdateRegLocErrorReceived += ViewModel_evtUpdateRegLocErrorReceived;
                ViewModel.evtUpdateRegLocStart += ViewModel_evtUpdateRegLocStart;
                ViewModel.evtUpdateRegLocFinish += ViewModel_evtUpdateRegLocFinish;

                ViewModel.evtloadeRegLocStart += ViewModel_evtloadeRegLocStart;
                ViewModel.evtloadRegLocFinish += ViewModel_evtloadRegLocFinish;

                // The reset handler is attached here rather than in OnCreate so that it can be
                // removed symmetrically in OnPause.
                btn_reset.Click += ResetMyLocation_OnClick;

                if (AppGlobal.IsEditHydrant == true)
                {
                    // In edit mode the load command runs, and its finish event calls
                    // SetupMapIfNeeded to draw the loaded position. New hydrants are drawn
                    // directly, if the map is already ready.
                    ViewModel.cmdhydrantlocation.Execute();

                }
                else
                {
                    SetupMapIfNeeded();
                }
                
                // Location updates start after the event wiring. OnPause relies on
                // _locationManager having been set here when it calls RemoveUpdates.
                InitializeLocationManager();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        protected override void OnPause()
        {
            base.OnPause();
            try
            {
                if (Errordialog != null)
                    Errordialog.Dismiss();

                if (dialog != null)
                    dialog.Dismiss();

                if (objProgressDialog != null)
                    objProgressDialog.Dismiss();

                if (progressDialog != null)
                    progressDialog.Dismiss();

                ViewModel.evtUpdateRegLocErrorReceived -= ViewModel_evtUpdateRegLocErrorReceived;
                ViewModel.evtUpdateRegLocStart -= ViewModel_evtUpdateRegLocStart;
                ViewModel.evtUpdateRegLocFinish -= ViewModel_evtUpdateRegLocFinish;

                ViewModel.evtloadeRegLocStart -= ViewModel_evtloadeRegLocStart;
                ViewModel.evtloadRegLocFinish -= ViewModel_evtloadRegLocFinish;

                btn_reset.Click -= ResetMyLocation_OnClick;
                // Only the drag handlers are removed here. MarkerClick and MarkerDragStart stay
                // attached to the map, and AddMarkersToMap avoids doubling them by removing each
                // before adding it.
                if (_map != null)
                {
                    _map.MarkerDrag -= _map_MarkerDrag;
                    _map.MarkerDragEnd -= MarkerDragEnd;
                }
                // Stops both provider subscriptions made in InitializeLocationManager, so no fixes
                // reach OnLocationChanged while the screen is paused.
                _locationManager.RemoveUpdates(this);
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        private void InitializeLocationManager()
        {
            try
            {
                _locationManager = (LocationManager)GetSystemService(LocationService);

                // The providers are checked once here. Enabling one later takes effect at the next
                // resume, because the provider callbacks at the bottom of the class are empty.
                IsGpsEnabled = _locationManager.IsProviderEnabled(LocationManager.GpsProvider);

                IsNetworkEnabled = _locationManager.IsProviderEnabled(LocationManager.NetworkProvider);

                // When both providers are off, the user is warned and no updates are requested;
                // the reset button can still try the last known network location.
                if (!IsNetworkEnabled && !IsGpsEnabled)
                {
                    ViewModel.NotifyErrorToUI("Trun on the Wi-Fi/GPS to improve your location");
                }
                // A minimum time and distance of 0 delivers every fix the provider produces, and
                // with both providers on, fixes from both arrive interleaved.
                if (IsGpsEnabled)
                    _locationManager.RequestLocationUpdates(LocationManager.GpsProvider, 0, 0, this);

                if (IsNetworkEnabled)
                    _locationManager.RequestLocationUpdates(LocationManager.NetworkProvider, 0, 0, this);
            }
            catch (System.Exception tex)
            {
                ViewModel.NotifyErrorToUI(tex.Message);
            }
        }
        /// <summary>
        /// Every fix is stored for the reset button, but the view model is filled only while both
        /// coordinates are empty. The first fix therefore seeds the position, and later fixes never
        /// move a marker that was loaded, geocoded or dragged.
        /// </summary>
        public async void OnLocationChanged(Android.Locations.Location location)
        {
            try
            {
                _currentLocation = location;
                
                if (string.IsNullOrEmpty(ViewModel.Latitude) && string.IsNullOrEmpty(ViewModel.Longitude) && location!=null)
                {
                    ViewModel.Latitude = _currentLocation.Latitude.ToString();
                    ViewModel.Longitude = _currentLocation.Longitude.ToString();
                    if (DetectNetwork())
                    {
                        Geocoder geocoder = new Geocoder(this);
                        try
                        {
                            // Unlike the reset button, a geocoding failure here is reported to the
                            // user; the coordinates are already set and the marker is still drawn.
                            IList<Android.Locations.Address> addressList = await geocoder.GetFromLocationAsync(_currentLocation.Latitude, _currentLocation.Longitude, 10);
                            if (addressList != null && addressList.Count > 0)
                            {
                                Android.Locations.Address address = addressList.FirstOrDefault();
                                if (address != null)
                                {
                                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                                    for (int i = 0; i <= address.MaxAddressLineIndex; i++)
                                    {
                                        sb.Append(address.GetAddressLine(i)).AppendLine(",");
                                    }
                                    ViewModel.Location = sb.ToString();
                                }
                            }
                        }
                        catch (System.Exception tex)
                        {
                            ViewModel.NotifyErrorToUI(tex.Message);
                        }
                    }
                    AddMarkersToMap();
                }
            }
            catch (System.Exception tex)
            {
                ViewModel.NotifyErrorToUI(tex.Message);
            }
        }
        //Add Markers to the Given Latitude and Longitude
        public void AddMarkersToMap()
        {
            try
            {
                if (!string.IsNullOrEmpty(ViewModel.Latitude) && !string.IsNullOrEmpty(ViewModel.Longitude))
                    LocationForCustomIconMarkers = new LatLng[]
                     {
                       new LatLng(Convert.ToDouble(ViewModel.Latitude), Convert.ToDouble(ViewModel.Longitude)),
                     };
                // Clear removes everything on the map, so the loop below leaves exactly one flag
                // for the single-element array.
                RemoveMarkerFromMap();
                if (LocationForCustomIconMarkers != null && LocationForCustomIconMarkers.Length > 0)
                {
                    for (int i = 0; i < LocationForCustomIconMarkers.Length; i++)
                    {
                        // Markers are draggable, which is what feeds the MarkerDragStart,
                        // MarkerDrag and MarkerDragEnd handlers.
                        BitmapDescriptor icon = BitmapDescriptorFactory.FromResource(Resource.Drawable.flag);
                        _lastMarker = _map.AddMarker(new MarkerOptions()
                            .SetPosition(LocationForCustomIconMarkers[i])
                            .InvokeIcon(icon)
                            .Draggable(true));
                    }
                    // Removing each handler before adding it keeps exactly one subscription,
                    // however many times this method runs.
                    _map.MarkerClick -= _map_MarkerClick;
                    _map.MarkerClick += _map_MarkerClick;
                    _map.MarkerDragStart -= MarkerDragStart;
                    _map.MarkerDragStart += MarkerDragStart;
                    // The camera moves to the first position at zoom 18.
                    _map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(LocationForCustomIconMarkers[0], 18));
                    if (progressDialog != null)
                        progressDialog.Dismiss();
                }

            }
            catch (System.Exception tex)
            {
                ViewModel.NotifyErrorToUI(tex.Message);
            }
            finally
            {
                // Closing the spinner in finally ensures that the locate flow's dialog goes away
                // even when drawing throws or nothing is drawn.
                if (progressDialog != null)
                    progressDialog.Dismiss();
            }
        }
        /// <summary>
        /// The map fragment calls this after GetMapAsync. The map is stored, and the marker is
        /// drawn if coordinates are already known. Exceptions here are discarded without a message.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            try
            {
                _map = googleMap;
                SetupMapIfNeeded();
            }
            catch (System.Exception)
            {
            }
        }
        private void InitMapFragment()
        {
            try
            {
                ViewModel.Debug("InitMapFragment method calling");

                // A fragment tagged "map" left over from an earlier creation is removed in the
                // same transaction that adds the new one, so only one map fragment remains.
                MapFragment _googleMapFragment = FragmentManager.FindFragmentByTag("map") as MapFragment;

                GoogleMapOptions mapOptions = new GoogleMapOptions();

                FragmentTransaction fragTx = FragmentManager.BeginTransaction();

                if (_googleMapFragment != null)
                {
                    fragTx.Remove(_googleMapFragment);
                    _googleMapFragment = null;
                }
                // The reference is set to null just above, so this block runs in every case.
                if (_googleMapFragment == null)
                {
                    // Normal map type, no zoom buttons, tilt gestures allowed and no compass.
                    mapOptions.InvokeMapType(GoogleMap.MapTypeNormal)
                        .InvokeZoomControlsEnabled(false)
                        .InvokeTiltGesturesEnabled(true)
                        .InvokeCompassEnabled(false);

                    _googleMapFragment = MapFragment.NewInstance(mapOptions);

                    fragTx.Add(Resource.Id.mapF, _googleMapFragment, "map");

                    fragTx.Commit();
                }

                // The commit is asynchronous, but GetMapAsync can be called on the new instance
                // right away; OnMapReady runs once the map exists.
                _googleMapFragment.GetMapAsync(this);
                ViewModel.Debug("InitMapFragment method calling completed");
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        /// <summary>
        /// This method is called from OnResume, OnMapReady and the load-finish event, so whichever
        /// of map readiness and data loading completes last draws the marker.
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
            catch (System.Exception TEx)
            {
                ViewModel.NotifyErrorToUI(TEx.Message);
            }
        }
        private void RemoveMarkerFromMap()
        {
            try
            {
                if (_map != null)
                {
                    // Clear removes every marker and overlay on the map, not just the flag.
                    _map.Clear();
                }
            }
            catch (System.Exception TEx)
            {
                ViewModel.NotifyErrorToUI(TEx.Message);
            }
        }
        /// <summary>
        /// Runs on the worker thread started by the locate button and blocks on the download.
        /// Without a network it does nothing, and the caller redraws the previous position.
        /// </summary>
        private void GetLatLongfromGivenAddress()
        {
            if (DetectNetwork())
            {
                // The escaped address is placed between single quotes; a null Location becomes an
                // empty query.
                string url = "http://maps.googleapis.com/maps/api/geocode/xml?address='" + System.Uri.EscapeDataString(ViewModel.Location ?? "") + "'&sensor=false";
                wc = new WebClient();
                objdoc = new XmlDocument();
                // With a null resolver, loading the response resolves no external resources.
                objdoc.XmlResolver = null;
                try
                {
                    string result = "";
                    result = wc.DownloadString(url);
                    objdoc.LoadXml(result);
                    if (!string.IsNullOrEmpty(objdoc.InnerText))
                    {
                        // Any status other than OK reports "Address is not found" and leaves the
                        // coordinates unchanged.
                        if (objdoc.SelectSingleNode("GeocodeResponse/status").InnerText == "OK")
                        {
                            // The response is parsed with the invariant culture, so "40.7" becomes
                            // 40.7 on any device. lat.ToString then writes in the current culture,
                            // for example "40,7" on a comma-decimal device, which AddMarkersToMap
                            // reads back with that same culture.
                            double lat = Convert.ToDouble(objdoc.SelectSingleNode("GeocodeResponse/result/geometry/location/lat").InnerText, System.Globalization.CultureInfo.InvariantCulture);
                            double lng = Convert.ToDouble(objdoc.SelectSingleNode("GeocodeResponse/result/geometry/location/lng").InnerText, System.Globalization.CultureInfo.InvariantCulture);
                            ViewModel.Latitude = lat.ToString();
                            ViewModel.Longitude = lng.ToString();
                            LocationForCustomIconMarkers = new LatLng[]
                        {
                            new LatLng(lat, lng),
                        };
                        }
                        else
                        {
                            ViewModel.NotifyErrorToUI(" Address is not found ");
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    ViewModel.NotifyErrorToUI(ex.Message);
                }
            }
        }
        /// <summary>
        /// Returns true when the active network is connected or when Wi-Fi reports Connected.
        /// Errors propagate, and each caller's catch block reports them.
        /// </summary>
        public bool DetectNetwork()
        {
            try
            {
                ConnectivityManager conMgr = (ConnectivityManager)GetSystemService(ConnectivityService);
                NetworkInfo.State conState = conMgr.GetNetworkInfo(ConnectivityType.Wifi).GetState();
                NetworkInfo netInfo = conMgr.ActiveNetworkInfo;

                if ((netInfo != null && netInfo.IsConnected) || conState == NetworkInfo.State.Connected)
                {
                    return true;
                }
                return false;
            }
            catch (System.Exception tex)
            {
                throw tex;
            }
        }

        private void ViewModel_evtloadeRegLocStart()
        {
            try
            {
                if (objProgressDialog != null)
                    objProgressDialog.Dismiss();

                // The view model's ErrorMessage property provides the dialog's message text, not
                // only error text.
                objProgressDialog = ProgressDialog.Show(this, "HydrantMapView", ViewModel.ErrorMessage);
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        private void ViewModel_evtloadRegLocFinish()
        {
            try
            {
                if (objProgressDialog != null)
                    objProgressDialog.Dismiss();
                // A DeviceDB value of 1 keeps the start-inspection button disabled with the
                // invalid-rights background; any other value enables it.
                if (ViewModel.DeviceDB == 1)
                {
                    btn_StartIns.SetBackgroundResource(Resource.Drawable.btn_StartIns_InvalidRights);
                    btn_StartIns.Enabled = false;
                }
                else
                {
                    btn_StartIns.SetBackgroundResource(Resource.Drawable.btn_StartIns_ValidRights);
                    btn_StartIns.Enabled = true;
                }
                if (AppGlobal.IsEditHydrant == true)
                {
                    btn_update.Text = "Update";
                }
                else
                {
                    btn_update.Text = "Add";
                }
                // Redraws after loading so the loaded coordinates appear on the map, provided it
                // is ready.
                SetupMapIfNeeded();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }

        }
        private void ViewModel_evtUpdateRegLocStart()
        {
            try
            {
                if (objProgressDialog != null)
                    objProgressDialog.Dismiss();
                // Same pattern as the load-start handler: any earlier spinner is closed before a
                // new one opens with ErrorMessage as its text.
                objProgressDialog = ProgressDialog.Show(this, "HydrantMapView", ViewModel.ErrorMessage);
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        private void ViewModel_evtUpdateRegLocFinish()
        {
            try
            {
                // Only the update spinner is closed here; button states and the marker are left as
                // they are.
                if (objProgressDialog != null)
                    objProgressDialog.Dismiss();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        private void ShowDialog()
        {
            try
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
                // A fresh dialog on every call means the yes and no handlers are attached to new
                // buttons and do not stack across calls.
                dialog = new Dialog(this);
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                dialog.SetContentView(Resource.Layout.AlertView);
                dialog.SetCanceledOnTouchOutside(false);


                TextView text = (TextView)dialog.FindViewById(Resource.Id.AlertView_tvmessage);
                Button btn_yes = (Button)dialog.FindViewById(Resource.Id.btnConfirmView_yes);
                Button btn_no = (Button)dialog.FindViewById(Resource.Id.btnConfirmView_no);
                btn_yes.Click += (c, e) =>
                {
                    // The update command runs before the dialog closes; its start, finish and
                    // error events then manage their own dialogs.
                    ViewModel.cmdUpdateHydrantClicked.Execute();
                    dialog.Cancel();
                };
                btn_no.Click += (c, e) =>
                {
                    dialog.Cancel();
                };
                text.Text = "Do you want to update the current location for this registration ?";
                dialog.Show();
            }
            catch (System.Exception ex)
            {
                ViewModel.NotifyErrorToUI(ex.Message);
            }
        }
        private void ViewModel_evtUpdateRegLocErrorReceived()
        {
            try
            {
                if (Errordialog != null)
                    Errordialog.Dismiss();
                if (objProgressDialog != null)
                    objProgressDialog.Dismiss();
                if (progressDialog != null)
                    progressDialog.Dismiss();
                // Every other dialog is closed first so the error is not hidden behind a spinner.
                // The shared AlertView layout is switched to its OK-only section.
                Errordialog = new Dialog(this);
                Errordialog.Window.RequestFeature(WindowFeatures.NoTitle);
                Errordialog.SetContentView(Resource.Layout.AlertView);
                Errordialog.SetCanceledOnTouchOutside(false);
                TextView tvalertView = (TextView)Errordialog.FindViewById(Resource.Id.AlertView_tvmessage);
                tvalertView.Text = ViewModel.ErrorMessage;
                LinearLayout msgview = (LinearLayout)Errordialog.FindViewById(Resource.Id.AlertView_error);
                LinearLayout OkView = (LinearLayout)Errordialog.FindViewById(Resource.Id.AlertView_ok);
                msgview.Visibility = ViewStates.Gone;
                OkView.Visibility = ViewStates.Visible;
                Button btn_ok = (Button)Errordialog.FindViewById(Resource.Id.btnAlertView_ok);
                btn_ok.Click += (c, e) =>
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
        /// Blocking reverse geocode of the clicked point, limited to one address; failures are
        /// reported through NotifyErrorToUI.
        /// </summary>
        private void _map_MapClick(object sender, GoogleMap.MapClickEventArgs e)
        {
            try
            {
                Geocoder geocoder = new Geocoder(this, Java.Util.Locale.Default);
                IList<Android.Locations.Address> Addresslst = geocoder.GetFromLocation(e.Point.Latitude, e.Point.Longitude, 1);
            }
            catch (System.Exception TEx)
            {
                ViewModel.NotifyErrorToUI(TEx.Message);
            }
        }
        /// <summary>
        /// Blocking reverse geocode of the map's own location fix, limited to one address; failures
        /// are reported.
        /// </summary>
        private void _map_MyLocationChange(object sender, GoogleMap.MyLocationChangeEventArgs e)
        {
            try
            {
                Geocoder geocoder = new Geocoder(this, Java.Util.Locale.Default);
                IList<Android.Locations.Address> Addresslst = geocoder.GetFromLocation(e.Location.Latitude, e.Location.Longitude, 1);
            }
            catch (System.Exception tx)
            {
                ViewModel.NotifyErrorToUI(tx.Message);
            }
        }

        /// <summary>
        /// The drag and drag-end handlers are attached at drag start and removed in OnPause;
        /// removing each before adding it prevents duplicates. The starting position is recorded
        /// first.
        /// </summary>
        private void MarkerDragStart(object sender, GoogleMap.MarkerDragStartEventArgs e)
        {
            try
            {
                _map.MarkerDrag -= _map_MarkerDrag;

                _map.MarkerDragEnd -= MarkerDragEnd;

                _map.MarkerDrag += _map_MarkerDrag;
                _map.MarkerDragEnd += MarkerDragEnd;
                _lastMarker = e.Marker;
                Latlong.Add(_lastMarker.Position);
            }
            catch (System.Exception TEx)
            {
                ViewModel.NotifyErrorToUI(TEx.Message);
            }
        }
        /// <summary>
        /// The Geocoder is created on the UI thread and used on the worker thread below. The
        /// drag-end event's own position is not recorded, so the result comes from the last
        /// position reported by a drag step.
        /// </summary>
        private void MarkerDragEnd(object sender, GoogleMap.MarkerDragEndEventArgs e)
        {
            try
            {
                Geocoder geocoder = new Geocoder(this, Java.Util.Locale.Default);
                _lastMarker = e.Marker;
                if (Latlong != null && Latlong.Count > 0)
                {
                    if (progressDialog != null)
                        progressDialog.Dismiss();

                    progressDialog = ProgressDialog.Show(this, "Get Latitude,Longitude", "Please wait...", true);

                    new System.Threading.Thread(new System.Threading.ThreadStart(delegate
                    {
                        try
                        {
                            // Each recorded position overwrites the previous one, so for Latlong =
                            // [A, B, C] the view model ends holding C's coordinates.
                            for (int i = 0; i < Latlong.Count; i++)
                            {
                                ViewModel.Latitude = Latlong[i].Latitude.ToString();
                                ViewModel.Longitude = Latlong[i].Longitude.ToString();
                                btn_update.Enabled = true;
                            }

                            IList<Android.Locations.Address> addressList = geocoder.GetFromLocation(Convert.ToDouble(ViewModel.Latitude), Convert.ToDouble(ViewModel.Longitude), 1);
                            if (addressList != null && addressList.Count > 0)
                            {
                                // This address format differs from the multi-line text built on
                                // location changes: it uses the first address line, a comma and
                                // the postal code, for example "A, 12345".
                                ViewModel.Location = addressList[0].GetAddressLine(0) + ", " + addressList[0].PostalCode;
                            }
                            RunOnUiThread(() =>
                            {
                                progressDialog.Dismiss();
                            });
                        }
                        catch (System.Exception)
                        {
                            // On any failure in the worker thread the address text is cleared,
                            // while the coordinates already written stay in place.
                            ViewModel.Location = "";
                            if (progressDialog != null)
                                progressDialog.Dismiss();
                        }
                    })).Start();
                }
            }
            catch (System.Exception TEx)
            {
                ViewModel.NotifyErrorToUI(TEx.Message);
            }
        }
        /// <summary>
        /// Records every intermediate position while the marker moves, feeding MarkerDragEnd.
        /// </summary>
        private void _map_MarkerDrag(object sender, GoogleMap.MarkerDragEventArgs MarkerDragEventArgs)
        {
            try
            {
                _lastMarker = MarkerDragEventArgs.Marker;
                Latlong.Add(_lastMarker.Position);
            }
            catch (System.Exception TEx)
            {
                ViewModel.NotifyErrorToUI(TEx.Message);
            }
        }
        private void _map_MarkerClick(object sender, GoogleMap.MarkerClickEventArgs markerClickEventArgs)
        {
            try
            {
                // The info window shows the current address as the title and "latitude longitude"
                // as the snippet. Without an address, the marker's existing title and snippet are
                // left unchanged.
                _lastMarker = markerClickEventArgs.Marker;
                if (!string.IsNullOrEmpty(ViewModel.Location))
                {
                    _lastMarker.Title = ViewModel.Location;
                    _lastMarker.Snippet = ViewModel.Latitude + " " + ViewModel.Longitude;
                }
                _lastMarker.ShowInfoWindow();
            }
            catch (System.Exception TEx)
            {
                ViewModel.NotifyErrorToUI(TEx.Message);
            }
        }
        /// <summary>
        /// Sets the title to the address when one exists and opens the info window of the last
        /// marker; unlike the click handler, it does not set a snippet.
        /// </summary>
        private void ShowMapWindow()
        {
            try
            {
                if (!string.IsNullOrEmpty(ViewModel.Location))
                {
                    _lastMarker.Title = ViewModel.Location;
                }
                _lastMarker.ShowInfoWindow();
            }
            catch (System.Exception TEx)
            {
                ViewModel.NotifyErrorToUI(TEx.Message);
            }
        }

        /// <summary>
        /// Provider state changes are not tracked here; provider availability is re-read on the
        /// next resume.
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
        /// The base call runs first, and the view model's back command runs after it.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            try
            {
                ViewModel.cmdBack.Execute();
            }
            catch (System.Exception TEx)
            {
                ViewModel.NotifyErrorToUI(TEx.Message);
            }
        }
    }
}
