// Stand-in for Google Play services maps (Android.Gms.Maps): the map keeps its markers, its camera target
// and the handlers the app hooks (no touch reaches it here, so they are not raised). No map is drawn.
using System;
using System.Collections.Generic;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public class GoogleMapOptions : Java.Lang.Object
    {
        public int MapType { get; private set; }
        public bool ZoomControlsEnabled { get; private set; }
        public bool TiltGesturesEnabled { get; private set; }
        public bool CompassEnabled { get; private set; }

        public GoogleMapOptions InvokeMapType(int mapType) { MapType = mapType; return this; }
        public GoogleMapOptions InvokeZoomControlsEnabled(bool enabled) { ZoomControlsEnabled = enabled; return this; }
        public GoogleMapOptions InvokeTiltGesturesEnabled(bool enabled) { TiltGesturesEnabled = enabled; return this; }
        public GoogleMapOptions InvokeCompassEnabled(bool enabled) { CompassEnabled = enabled; return this; }
    }

    public class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(LatLng target, float zoom) { Target = target; Zoom = zoom; }

        public LatLng Target { get; }
        public float Zoom { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) { return new CameraUpdate(latLng, zoom); }

        /// <summary>Centres on the middle of the bounds (the zoom that fits them is not worked out: no drawing).</summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int width, int height, int padding)
        {
            var c = new LatLng((bounds.Southwest.Latitude + bounds.Northeast.Latitude) / 2,
                (bounds.Southwest.Longitude + bounds.Northeast.Longitude) / 2);
            return new CameraUpdate(c, 0);
        }
    }

    public class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeNormal = 1;

        readonly List<Marker> markers = new List<Marker>();

        internal GoogleMap(GoogleMapOptions options) { Options = options ?? new GoogleMapOptions(); }

        public GoogleMapOptions Options { get; }

        public IList<Marker> Markers { get { return markers.AsReadOnly(); } }

        public CameraUpdate Camera { get; private set; }

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(options);
            markers.Add(marker);
            return marker;
        }

        public void Clear() { markers.Clear(); }

        /// <summary>
        /// The camera takes the update at once here; nothing is animated and no camera callbacks
        /// follow.
        /// </summary>
        public void AnimateCamera(CameraUpdate update) { Camera = update; }

        public event EventHandler<MapClickEventArgs> MapClick;
        public event EventHandler<MyLocationChangeEventArgs> MyLocationChange;
        public event EventHandler<MarkerClickEventArgs> MarkerClick;
        public event EventHandler<MarkerDragEventArgs> MarkerDrag;
        public event EventHandler<MarkerDragStartEventArgs> MarkerDragStart;
        public event EventHandler<MarkerDragEndEventArgs> MarkerDragEnd;
        public event EventHandler<InfoWindowClickEventArgs> InfoWindowClick;

        public class MapClickEventArgs : EventArgs
        {
            public MapClickEventArgs(LatLng point) { Point = point; }
            public LatLng Point { get; }
        }

        public class MyLocationChangeEventArgs : EventArgs
        {
            public MyLocationChangeEventArgs(Android.Locations.Location location) { Location = location; }
            public Android.Locations.Location Location { get; }
        }

        public class MarkerClickEventArgs : EventArgs
        {
            public MarkerClickEventArgs(Marker marker) { Marker = marker; }
            public Marker Marker { get; }
        }

        public class MarkerDragEventArgs : EventArgs
        {
            public MarkerDragEventArgs(Marker marker) { Marker = marker; }
            public Marker Marker { get; }
        }

        public class MarkerDragStartEventArgs : EventArgs
        {
            public MarkerDragStartEventArgs(Marker marker) { Marker = marker; }
            public Marker Marker { get; }
        }

        public class MarkerDragEndEventArgs : EventArgs
        {
            public MarkerDragEndEventArgs(Marker marker) { Marker = marker; }
            public Marker Marker { get; }
        }

        public class InfoWindowClickEventArgs : EventArgs
        {
            public InfoWindowClickEventArgs(Marker marker) { Marker = marker; }
            public Marker Marker { get; }
        }
    }
}
