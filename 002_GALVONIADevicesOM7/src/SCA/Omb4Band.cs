namespace GALVONIA.Devices.OM7.SCA
{
    /// <summary>
    /// Frequency band of an OMB4 radio channel.
    /// </summary>
    internal enum Omb4Band
    {
        UNDEFINED,
        FREQ_BAND_433,
        FREQ_BAND_915
    }
}
