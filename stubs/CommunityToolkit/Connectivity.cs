// Stand-in for CommunityToolkit.WinUI.Connectivity's NetworkHelper (package not served), over System.Net.NetworkInformation.
using System.Net.NetworkInformation;

namespace CommunityToolkit.WinUI.Connectivity;

public class NetworkHelper
{
    public static NetworkHelper Instance { get; } = new();

    public ConnectionInformation ConnectionInformation { get; } = new();
}

public class ConnectionInformation
{
    /// <summary>True while a network interface other than loopback or tunnel is up.</summary>
    public bool IsInternetAvailable => NetworkInterface.GetIsNetworkAvailable();
}
