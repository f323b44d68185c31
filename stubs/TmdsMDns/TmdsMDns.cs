// Stand-in for the types of Tmds.MDns that the fragment 002_GALVONIADevicesOM7/src/Tmds/MDns/ServiceHandler.cs
// names (Tmds.MDns is not served here). The fragment only holds them, so they carry no members; compiled
// into the OM7 library.
namespace Tmds.MDns
{
    /// <summary>A network interface that mDNS queries go out on.</summary>
    internal class NetworkInterfaceHandler
    {
    }

    /// <summary>A DNS name.</summary>
    internal class Name
    {
    }

    /// <summary>A service found on the network.</summary>
    internal class ServiceInfo
    {
    }
}
