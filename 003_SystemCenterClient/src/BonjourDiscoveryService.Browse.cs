using System.Collections.Generic;
using Bonjour;

namespace SystemCenter.Client
{
    /// <summary>
    /// Browses for HTTP services and hands each one it resolves to the manager, whose /api check
    /// tells System Center instances from other web servers.
    /// </summary>
    internal partial class BonjourDiscoveryService
    {
        private const string HttpServiceType = "_http._tcp";

        private partial class Scope
        {
            public Scope(IInstanceManager manager, string serviceName, string regtype, string domain)
            {
                this.manager = manager;
                ServiceName = serviceName;
                this.regtype = regtype;
                this.domain = domain;
                eventManager = new DNSSDEventManager();
                eventManager.ServiceResolved += eventManager_ServiceResolved;
            }
        }

        public BonjourDiscoveryService(IInstanceManager manager)
        {
            this.manager = manager;
            scopes = new List<Scope>();
            eventManager = new DNSSDEventManager();
            eventManager.ServiceFound += eventManager_ServiceFound;
            eventManager.ServiceLost += eventManager_ServiceLost;
            service = new DNSSDService();
            browser = service.Browse(0, 0, HttpServiceType, null, eventManager);
        }
    }
}
