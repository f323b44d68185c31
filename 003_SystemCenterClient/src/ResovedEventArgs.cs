/*
 * Carries a resolved host name and port as event data.
 */
namespace SystemCenter.Client
{
    internal class ResovedEventArgs : System.EventArgs
    {
        public int Port { get; internal set; }
        public string HostName { get; internal set; }
    }
}
