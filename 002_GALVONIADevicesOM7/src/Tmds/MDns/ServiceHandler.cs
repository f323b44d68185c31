/*
 * Pairs a network interface handler and a Name with a ServiceInfo list that starts empty. Private
 * setters fix each reference after construction, so callers change only the list's contents.
 */
using System.Collections.Generic;

namespace Tmds.MDns
{
    internal class ServiceHandler
    {
        public ServiceHandler(NetworkInterfaceHandler networkInterfaceHandler, Name name)
        {
            Name = name;
            NetworkInterfaceHandler = networkInterfaceHandler;
            ServiceInfos = new List<ServiceInfo>();
        }
        public Name Name { get; private set; }
        public NetworkInterfaceHandler NetworkInterfaceHandler { get; private set; }
        public List<ServiceInfo> ServiceInfos { get; private set; }
    }
}
