// Stand-in of Apple's Bonjour SDK (namespace Bonjour): no mDNS daemon runs here. Registrations are
// kept as small files in one folder under the temp directory, shared by every process of this
// machine; browsing watches that folder, and resolving reads a registration back. Events are
// raised from worker threads, as the daemon's callbacks are. A registration whose process has
// ended counts as withdrawn, as it does when a program's link to the daemon closes.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace Bonjour
{
    [Flags]
    public enum DNSSDFlags
    {
        kDNSSDFlagsNone = 0,
        kDNSSDFlagsMoreComing = 1,
        kDNSSDFlagsAdd = 2
    }

    /// <summary>The TXT record of a service; the stand-in's services carry none.</summary>
    public class TXTRecord
    {
    }

    public delegate void ServiceFoundHandler(DNSSDService browser, DNSSDFlags flags, uint ifIndex, string serviceName, string regtype, string domain);

    public delegate void ServiceLostHandler(DNSSDService browser, DNSSDFlags flags, uint ifIndex, string serviceName, string regtype, string domain);

    public delegate void ServiceResolvedHandler(DNSSDService service, DNSSDFlags flags, uint ifIndex, string fullname, string hostname, ushort port, TXTRecord record);

    /// <summary>Receives the events of the operations it is handed to.</summary>
    public class DNSSDEventManager
    {
        public event ServiceFoundHandler ServiceFound;
        public event ServiceLostHandler ServiceLost;
        public event ServiceResolvedHandler ServiceResolved;

        internal void OnServiceFound(DNSSDService browser, Registration r)
        {
            var handler = ServiceFound;
            if (handler != null)
                handler(browser, DNSSDFlags.kDNSSDFlagsAdd, 0, r.Name, r.Type, r.Domain);
        }

        internal void OnServiceLost(DNSSDService browser, Registration r)
        {
            var handler = ServiceLost;
            if (handler != null)
                handler(browser, DNSSDFlags.kDNSSDFlagsNone, 0, r.Name, r.Type, r.Domain);
        }

        internal void OnServiceResolved(DNSSDService service, Registration r)
        {
            var handler = ServiceResolved;
            if (handler != null)
                handler(service, DNSSDFlags.kDNSSDFlagsNone, 0, r.Name + "." + r.Type + "." + r.Domain, r.Host, r.Port, new TXTRecord());
        }
    }

    /// <summary>One registration, as kept in its file: name, type, domain, host, port and the id of
    /// the registering process, a line each.</summary>
    internal class Registration
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "bonjour-standin");
        public const string DefaultDomain = "local.";

        public string Name, Type, Domain, Host;
        public ushort Port;
        public int ProcessId = Process.GetCurrentProcess().Id;

        public string FilePath
        {
            get { return Path.Combine(Folder, Uri.EscapeDataString(Name + "." + Type) + ".service"); }
        }

        public void Save()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllLines(FilePath, new[] { Name, Type, Domain, Host, Port.ToString(), ProcessId.ToString() });
        }

        public static IEnumerable<Registration> All()
        {
            if (!Directory.Exists(Folder))
                yield break;
            foreach (var file in Directory.GetFiles(Folder, "*.service"))
            {
                string[] lines;
                try
                {
                    lines = File.ReadAllLines(file);
                }
                catch (IOException)
                {
                    continue; // withdrawn meanwhile
                }
                if (lines.Length == 6 && IsRunning(int.Parse(lines[5])))
                    yield return new Registration { Name = lines[0], Type = lines[1], Domain = lines[2], Host = lines[3], Port = ushort.Parse(lines[4]), ProcessId = int.Parse(lines[5]) };
            }
        }

        private static bool IsRunning(int processId)
        {
            try
            {
                return !Process.GetProcessById(processId).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// The entry point of the SDK, and also each operation started through it (a browse, a resolve
    /// or a registration), which Stop ends.
    /// </summary>
    public class DNSSDService
    {
        private const int PollMs = 200;

        private volatile bool _stopped;
        private Registration _registration;

        public DNSSDService Browse(DNSSDFlags flags, uint ifIndex, string regtype, string domain, DNSSDEventManager eventManager)
        {
            var browser = new DNSSDService();
            new Thread(() => browser.Watch(regtype, eventManager)) { IsBackground = true }.Start();
            return browser;
        }

        /// <summary>Raises ServiceFound for each registration of the type, and ServiceLost when one goes away.</summary>
        private void Watch(string regtype, DNSSDEventManager eventManager)
        {
            var known = new Dictionary<string, Registration>();
            while (!_stopped)
            {
                var now = Registration.All().Where(r => r.Type == regtype).ToDictionary(r => r.Name);
                foreach (var r in now.Values.Where(r => !known.ContainsKey(r.Name)))
                    eventManager.OnServiceFound(this, r);
                foreach (var r in known.Values.Where(r => !now.ContainsKey(r.Name)))
                    eventManager.OnServiceLost(this, r);
                known = now;
                Thread.Sleep(PollMs);
            }
        }

        public DNSSDService Resolve(DNSSDFlags flags, uint ifIndex, string serviceName, string regtype, string domain, DNSSDEventManager eventManager)
        {
            var resolver = new DNSSDService();
            new Thread(() =>
            {
                var found = Registration.All().FirstOrDefault(r => r.Name == serviceName && r.Type == regtype);
                if (found != null && !resolver._stopped)
                    eventManager.OnServiceResolved(resolver, found);
            }) { IsBackground = true }.Start();
            return resolver;
        }

        public DNSSDService Register(DNSSDFlags flags, uint ifIndex, string serviceName, string regtype, string domain, string host, ushort port, TXTRecord record, DNSSDEventManager eventManager)
        {
            var registration = new Registration
            {
                Name = serviceName,
                Type = regtype,
                Domain = string.IsNullOrEmpty(domain) ? Registration.DefaultDomain : domain,
                Host = host,
                Port = port
            };
            registration.Save();
            return new DNSSDService { _registration = registration };
        }

        /// <summary>Ends the operation; a registration is withdrawn.</summary>
        public void Stop()
        {
            _stopped = true;
            if (_registration != null)
                File.Delete(_registration.FilePath);
        }
    }
}
