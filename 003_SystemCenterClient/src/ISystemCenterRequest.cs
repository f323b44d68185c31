namespace SystemCenter.Client
{
    /// <summary>
    /// Asks a host for its System Center about document; null when it is no System Center instance.
    /// </summary>
    internal interface ISystemCenterRequest
    {
        SCAbout GetAbout(string host, int port);
    }
}
