// Stand-in for the connectivity plugin (package Xam.Plugin.Connectivity), which is not served here:
// it tells whether this machine has a network interface up.
using System.Net.NetworkInformation;

namespace Plugin.Connectivity
{
    public class CrossConnectivity
    {
        public static CrossConnectivity Current { get; } = new CrossConnectivity();

        public bool IsConnected => NetworkInterface.GetIsNetworkAvailable();
    }
}
