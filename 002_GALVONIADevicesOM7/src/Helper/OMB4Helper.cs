namespace GALVONIA.Devices.OM7.Helper
{
    using GALVONIA.Devices.OM7.SCA;

    /// <summary>
    /// Converts between OMB4 radio channels and frequencies in kHz. Each band is a linear raster:
    /// channel n lies at base + n * spacing.
    /// </summary>
    internal static class OMB4Helper
    {
        public const uint BAND_433_BASE_KHZ = 433050;
        public const uint BAND_433_SPACING_KHZ = 25;
        public const int BAND_433_CHANNELS = 70;

        public const uint BAND_915_BASE_KHZ = 902000;
        public const uint BAND_915_SPACING_KHZ = 500;
        public const int BAND_915_CHANNELS = 53;

        /// <summary>
        /// Returns the channel nearest to the frequency and its band; a frequency outside both
        /// bands gives UNDEFINED and -1.
        /// </summary>
        public static int Omb4FrequencyToChannel(uint frequency, out Omb4Band band)
        {
            int channel = ToChannel(frequency, BAND_433_BASE_KHZ, BAND_433_SPACING_KHZ, BAND_433_CHANNELS);
            if (channel >= 0)
            {
                band = Omb4Band.FREQ_BAND_433;
                return channel;
            }

            channel = ToChannel(frequency, BAND_915_BASE_KHZ, BAND_915_SPACING_KHZ, BAND_915_CHANNELS);
            band = channel >= 0 ? Omb4Band.FREQ_BAND_915 : Omb4Band.UNDEFINED;
            return channel;
        }

        /// <summary>
        /// Returns the frequency of the channel in the band, or 0 for a channel the band lacks.
        /// </summary>
        public static uint Omb4ChannelToFrequency(int channel, Omb4Band band)
        {
            if (band == Omb4Band.FREQ_BAND_433 && channel >= 0 && channel < BAND_433_CHANNELS)
                return BAND_433_BASE_KHZ + (uint)channel * BAND_433_SPACING_KHZ;
            if (band == Omb4Band.FREQ_BAND_915 && channel >= 0 && channel < BAND_915_CHANNELS)
                return BAND_915_BASE_KHZ + (uint)channel * BAND_915_SPACING_KHZ;
            return 0;
        }

        private static int ToChannel(uint frequency, uint baseKHz, uint spacingKHz, int channels)
        {
            long offset = (long)frequency - baseKHz + spacingKHz / 2;
            if (offset < 0 || offset / spacingKHz >= channels)
                return -1;
            return (int)(offset / spacingKHz);
        }
    }
}
