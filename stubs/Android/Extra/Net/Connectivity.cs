// Stand-in for the Android platform: Android.Net connectivity. The device is online when the machine has
// a network interface that is up (loopback counts: the server stand-in runs on 127.0.0.1); it reports
// Wi-Fi as connected when a wireless interface is up.
using System.Linq;
using System.Net.NetworkInformation;

namespace Android.Net
{
    public enum ConnectivityType { Mobile = 0, Wifi = 1, Ethernet = 9 }

    public class NetworkInfo : Java.Lang.Object
    {
        public sealed class State
        {
            public static readonly State Connected = new State("CONNECTED"), Disconnected = new State("DISCONNECTED");
            readonly string name;
            State(string name) { this.name = name; }
            public override string ToString() { return name; }
        }

        readonly State state;

        internal NetworkInfo(ConnectivityType type, bool connected)
        {
            Type = type;
            state = connected ? State.Connected : State.Disconnected;
        }

        public ConnectivityType Type { get; }
        public bool IsConnected { get { return state == State.Connected; } }
        public State GetState() { return state; }
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        static NetworkInterface[] Up()
        {
            return NetworkInterface.GetAllNetworkInterfaces().Where(n => n.OperationalStatus == OperationalStatus.Up
                || n.NetworkInterfaceType == NetworkInterfaceType.Loopback).ToArray();
        }

        /// <summary>The network in use, or null when the machine has none.</summary>
        public NetworkInfo ActiveNetworkInfo
        {
            get
            {
                var up = Up();
                if (up.Length == 0) return null;
                bool wifi = up.Any(n => n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211);
                return new NetworkInfo(wifi ? ConnectivityType.Wifi : ConnectivityType.Ethernet, true);
            }
        }

        public NetworkInfo GetNetworkInfo(ConnectivityType networkType)
        {
            var up = Up();
            bool connected = networkType == ConnectivityType.Wifi
                ? up.Any(n => n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                : networkType == ConnectivityType.Ethernet && up.Length > 0;
            return new NetworkInfo(networkType, connected);
        }
    }
}
