/*
 * Publicly exposes handheld creation, returning Om7Handheld.Create's result for the address.
 */
using System.Net;

namespace GALVONIA.Devices.OM7
{
    public static class Om7Factory
    {
        public static IOm7Handheld CreateOM7Handheld(IPAddress ip)
        {
            return Om7Handheld.Create(ip);
        }
    }
}
