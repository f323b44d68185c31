namespace GALVONIA.Devices.OM7
{
    /// <summary>
    /// What a handheld reports about itself.
    /// </summary>
    public interface IDeviceInfo
    {
        string Version { get; }

        string SerialNumber { get; }

        Om7DeviceTypes DeviceType { get; }
    }
}
