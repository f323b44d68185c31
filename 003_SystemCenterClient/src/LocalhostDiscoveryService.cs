/*
 * Adds a fixed instance named "Local SCS" on localhost port 7004 as soon as it is constructed; a
 * null manager throws first.
 */
using System;

namespace SystemCenter.Client
{
    internal class LocalhostDiscoveryService
    {
        private IInstanceManager manager;
        public LocalhostDiscoveryService(IInstanceManager manager)
        {
            if (manager == null)
                throw new ArgumentNullException("manager");
            this.manager = manager;
            manager.AddInstance("Local SCS", 7004, "localhost");
        }
    }
}
