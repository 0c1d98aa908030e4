// Stand-in for the Android platform: Android.Locations. This device has no GPS or network location
// provider and no geocoding service: providers report disabled, there is no last known location, and
// address look-ups find nothing (Geocoder.IsPresent is false).
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;

namespace Android.Locations
{
    public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

    public class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; }

        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public interface ILocationListener
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        readonly List<ILocationListener> listeners = new List<ILocationListener>();

        public bool IsProviderEnabled(string provider) { return false; }

        public Location GetLastKnownLocation(string provider) { return null; }

        /// <summary>Keeps the listener; with no provider enabled it is never called.</summary>
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            if (!listeners.Contains(listener)) listeners.Add(listener);
        }

        public void RemoveUpdates(ILocationListener listener) { listeners.Remove(listener); }
    }

    public class Address : Java.Lang.Object
    {
        readonly List<string> lines = new List<string>();

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string PostalCode { get; set; }

        /// <summary>The index of the last address line, -1 when it has none.</summary>
        public int MaxAddressLineIndex { get { return lines.Count - 1; } }

        public string GetAddressLine(int index) { return index >= 0 && index < lines.Count ? lines[index] : null; }
    }

    public class Geocoder : Java.Lang.Object
    {
        public Geocoder(Context context) { }

        public Geocoder(Context context, Java.Util.Locale locale) { }

        public static bool IsPresent { get { return false; } }

        public IList<Address> GetFromLocation(double latitude, double longitude, int maxResults) { return new List<Address>(); }

        public Task<IList<Address>> GetFromLocationAsync(double latitude, double longitude, int maxResults)
        {
            return Task.FromResult(GetFromLocation(latitude, longitude, maxResults));
        }

        public IList<Address> GetFromLocationName(string locationName, int maxResults) { return new List<Address>(); }
    }
}
