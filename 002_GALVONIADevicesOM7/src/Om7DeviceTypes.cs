namespace GALVONIA.Devices.OM7
{
    /// <summary>
    /// Kinds of handheld; the members match the protocol's DeviceType one for one.
    /// </summary>
    public enum Om7DeviceTypes
    {
        STANDARD = 0
    }
}
