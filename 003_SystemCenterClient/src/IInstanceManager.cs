using System;
using System.Collections.Generic;

namespace SystemCenter.Client
{
    internal enum AddInstanceResult
    {
        Added,
        NotSCInstance,
        AllreadyAdded
    }

    /// <summary>
    /// Keeps the System Center instances that discovery finds.
    /// </summary>
    internal interface IInstanceManager
    {
        AddInstanceResult AddInstance(string name, int port, string hostName);

        event EventHandler NewService;

        List<SCService> Services { get; }
    }
}
