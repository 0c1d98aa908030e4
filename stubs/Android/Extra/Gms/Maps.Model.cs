// Stand-in for Google Play services maps (Android.Gms.Maps.Model): positions, bounds, markers and their
// icons. No map is drawn; markers are only kept.
using System.Collections.Generic;

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        /// <summary>
        /// Both values are kept as given, unlike Android, which clamps latitude to -90..90 and
        /// wraps longitude into -180..180.
        /// </summary>
        public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }

        public double Latitude { get; }
        public double Longitude { get; }

        public override string ToString() { return "lat/lng: (" + Latitude + "," + Longitude + ")"; }
    }

    public class LatLngBounds : Java.Lang.Object
    {
        LatLngBounds(LatLng southwest, LatLng northeast) { Southwest = southwest; Northeast = northeast; }

        public LatLng Southwest { get; }
        public LatLng Northeast { get; }

        public sealed class Builder : Java.Lang.Object
        {
            readonly List<LatLng> points = new List<LatLng>();

            public Builder Include(LatLng point) { points.Add(point); return this; }

            /// <summary>
            /// With no points included, this gives bounds built from double.MaxValue and
            /// double.MinValue, unlike Android, which throws IllegalStateException; longitudes are
            /// also not wrapped across 180 degrees.
            /// </summary>
            public LatLngBounds Build()
            {
                double s = double.MaxValue, w = double.MaxValue, n = double.MinValue, e = double.MinValue;
                foreach (var p in points)
                {
                    s = System.Math.Min(s, p.Latitude); n = System.Math.Max(n, p.Latitude);
                    w = System.Math.Min(w, p.Longitude); e = System.Math.Max(e, p.Longitude);
                }
                return new LatLngBounds(new LatLng(s, w), new LatLng(n, e));
            }
        }
    }

    public class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(int resourceId) { ResourceId = resourceId; }

        public int ResourceId { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromResource(int resourceId) { return new BitmapDescriptor(resourceId); }
    }

    public class MarkerOptions : Java.Lang.Object
    {
        internal LatLng position;
        internal BitmapDescriptor icon;
        internal bool draggable;

        public MarkerOptions SetPosition(LatLng latlng) { position = latlng; return this; }
        public MarkerOptions SetIcon(BitmapDescriptor bitmapDescriptor) { icon = bitmapDescriptor; return this; }
        public MarkerOptions InvokeIcon(BitmapDescriptor bitmapDescriptor) { return SetIcon(bitmapDescriptor); }
        public MarkerOptions Draggable(bool value) { draggable = value; return this; }
    }

    public class Marker : Java.Lang.Object
    {
        internal Marker(MarkerOptions options)
        {
            Position = options.position; Icon = options.icon; Draggable = options.draggable;
        }

        public LatLng Position { get; set; }
        public BitmapDescriptor Icon { get; }
        public bool Draggable { get; set; }
        public string Title { get; set; }
        public string Snippet { get; set; }
        public bool IsInfoWindowShown { get; private set; }

        public void ShowInfoWindow() { IsInfoWindowShown = true; }

        public override string ToString() { return "marker " + Position + (Title != null ? " " + Title : "") + (Snippet != null ? " " + Snippet : ""); }
    }
}
