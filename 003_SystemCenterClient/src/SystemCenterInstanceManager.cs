/*
 * Keeps the list of confirmed System Center instances and tells listeners when one is added.
 * AddInstance checks the name against the list and asks the request object for the instance's
 * about data. It stores an SCService and raises NewService only when that data comes back
 * non-null. Services exposes the live list itself, which the presenter reads by count and index.
 */
using System;
using System.Collections.Generic;

namespace SystemCenter.Client {
    internal class SystemCenterInstanceManager : IInstanceManager {
        public event EventHandler NewService;
        ISystemCenterRequest _scRequest;
        List<SCService> scservices;
        public SystemCenterInstanceManager(ISystemCenterRequest scRequest) {
            scservices = new List<SCService>();
            _scRequest = scRequest;
        }
        public AddInstanceResult AddInstance(string name, int port, string hostName) {
            // Duplicates are detected by name only, so the same host under a new name is queried
            // again.
            if (!scservices.Exists(x => x.FullName == name)) {
                // A null result means the host is not accepted as an instance, and nothing is
                // stored or raised.
                var about = _scRequest.GetAbout(hostName, port);
                if (about != null) {
                    scservices.Add(new SCService(name, about, hostName, port));
                    OnNewService();
                    return AddInstanceResult.Added;
                } else {
                    return AddInstanceResult.NotSCInstance;
                }

                
            } else {
                return AddInstanceResult.AllreadyAdded;
            }
        }

        void OnNewService() {
            if (NewService != null)
                NewService(this, EventArgs.Empty);
        }

        public System.Collections.Generic.List<SCService> Services {
            get { return scservices; }
        }
    }

    internal class SCService {
        public SCService() {
            // About and Host stay null and Port 0; FullName is set so GetHashCode does not hit
            // null.
            FullName = string.Empty;
        }
        public SCService(string name, SCAbout about, string host, int port) {
            FullName = name;
            About = about;
            Port = port;
            Host = host;
        }


        public string FullName {
            get;
            private set;
        }

        public SCAbout About {
            get;
            private set;
        }

        public int Port {
            get;
            private set;
        }

        public string Host {
            get;
            private set;
        }

        public System.Uri Url {
            get {
                if (Host == null)
                    return null;
                return new Uri("http://" + this.Host + ":" + this.Port);
            }
        }

        public override bool Equals(object obj) {
            var scservice = obj as SCService;
            if (scservice == null)
                return false;
            // About is compared by SCAbout's value equality, matching GetHashCode.
            return this.FullName == scservice.FullName && object.Equals(this.About, scservice.About) && this.Port == scservice.Port && this.Host == scservice.Host;
        }
        public override int GetHashCode() {
            // XOR of the same four fields Equals compares, so equal services hash alike; FullName
            // must be non-null here.
            return this.FullName.GetHashCode() ^ (this.About != null ? this.About.GetHashCode() : 0) ^ this.Port ^ (this.Host != null ? this.Host.GetHashCode() : 0);
        }
    }
}
