/*
 * Tracks services announced over Bonjour and passes each resolved one to the instance manager.
 * When the found handler sees a service name not yet in the scope list, it creates a Scope, adds
 * it and asks it to resolve through the browser. The Scope's resolved handler then gives its name,
 * the port and the host to the shared manager. A lost service is removed from the list by name, so
 * a later announcement of that name is resolved again.
 */
using System;
using System.Collections.Generic;
using Bonjour;

namespace SystemCenter.Client
{
    internal partial class BonjourDiscoveryService
    {
        private partial class Scope
        {
            public string ServiceName { get; private set; }
            private string regtype;
            private string domain;
            private DNSSDEventManager eventManager;
            private IInstanceManager manager;

            private void eventManager_ServiceResolved(DNSSDService service, DNSSDFlags flags,
                                                      uint ifIndex, String fullname, String hostname, ushort port, TXTRecord record)
            {
                manager.AddInstance(ServiceName, port, hostname);
            }

            public void Resolve(DNSSDService browser)
            {
                browser.Resolve(0, 0, ServiceName, regtype, domain, eventManager);
            }
        }

        private DNSSDEventManager eventManager;
        private DNSSDService service;
        private DNSSDService browser;
        private DNSSDService resolver;
        private IInstanceManager manager;
        private List<Scope> scopes;

        private void eventManager_ServiceLost(DNSSDService browser, DNSSDFlags flags,
                           uint ifIndex, String serviceName, String regtype,
                           String domain)
        {
            scopes.RemoveAll(x => x.ServiceName == serviceName);
        }

        private void eventManager_ServiceFound(DNSSDService browser, DNSSDFlags flags, uint ifIndex,
                                               String serviceName, String regtype, String domain)
        {
            // Scopes are matched by name only, so a repeat announcement of a listed name is
            // ignored.
            if (!scopes.Exists(x => x.ServiceName == serviceName)) {
                var scope = new Scope(manager, serviceName, regtype, domain);
                scopes.Add(scope);
                scope.Resolve(browser);
            }
        }
    }
}
