using Xunit;

namespace Embedded.Tests
{
    /// <summary>Tests that start the System Center Service stand-in on port 7004 run one at a time.</summary>
    [CollectionDefinition("SystemCenterService")]
    public class ServiceCollection
    {
    }
}
