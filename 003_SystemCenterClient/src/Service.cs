/*
 * Holds a host, full name and port, each set once by the constructor.
 */
namespace SystemCenter.Client
{
    internal class Service
    {
        public Service(string host, string fullName, int port) {
            FullName = fullName;
            Host = host;
            Port = port;
        }
        public string Host { get; private set; }
        public string FullName { get; private set; }
        public int Port { get; private set; }
    }
}
