namespace GALVONIA.Devices.OM7
{
    /// <summary>
    /// The settings of a handheld.
    /// </summary>
    public interface IConfig
    {
    }
}
