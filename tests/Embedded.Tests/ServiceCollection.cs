using Xunit;

namespace Embedded.Tests
{
    /// <summary>Tests that start the System Center Service stand-in on port 7004, or draw with fonts, run one
    /// at a time: fonts used on two threads at once crash Mono's drawing library.</summary>
    [CollectionDefinition("SystemCenterService")]
    public class ServiceCollection
    {
    }
}
