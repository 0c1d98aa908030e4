// Stand-in for Google Play services maps: Android.Gms.Maps.MapFragment, the fragment that holds a map.
// GetMapAsync hands the fragment's map to the callback on the UI thread, as the device would once the map
// is loaded.
using Android.App;

namespace Android.Gms.Maps
{
    public class MapFragment : Fragment
    {
        GoogleMap map;

        public GoogleMapOptions Options { get; private set; }

        /// <summary>Stand-in: the fragment's map (null until GetMapAsync), for the device host's screen.</summary>
        public GoogleMap Map { get { return map; } }

        public static MapFragment NewInstance(GoogleMapOptions options) { return new MapFragment { Options = options }; }

        public void GetMapAsync(IOnMapReadyCallback callback)
        {
            if (map == null) map = new GoogleMap(Options);
            Host.Post(() => callback.OnMapReady(map));
        }
    }
}
