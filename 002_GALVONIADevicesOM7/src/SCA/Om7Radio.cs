/*
 * Configures the device radio and exposes its band, mode, OSR channel list and Wi-Fi settings
 * through the shared ScaConnection. Configure reads the API level and compares the wanted band and
 * mode with the current ones. Only when they differ does it factory-reset a configured device,
 * wait for it to run again, then write band and mode in that order. Progress and errors go to an
 * optional RadioConfigState whose Progress callback fires on each state change. Channels converts
 * between OSR channel numbers and frequencies with Om7OSRChannel, and the Wifi setter picks DHCP
 * or static settings from WifiConfig.
 */
using GALVONIA.Devices.OM7.SCA.proto;
using System;
using System.Collections.Generic;
using System.Text;

namespace GALVONIA.Devices.OM7.SCA
{
    class Om7Radio
    {
        internal Om7Radio(ScaConnection sca)
        {
            SCA = sca;
        }

        internal ScaConnection SCA { get; private set; }

        /// <summary>
        /// Returns false, with state.Error set, when the API level is below 1 or the device does
        /// not run again after a reset; otherwise true. Example: at level 5, with the current mode
        /// not UNDEFINED and different from radioMode, it resets, waits, skips the band, writes the
        /// mode and ends in DONE.
        /// </summary>
        public virtual bool Configure(Band radioBand, Mode radioMode, RadioConfigState state = null)
        {
            if (state != null) state.CurrentState = RadioConfigState.State.CHECKING;
            // Level 1 is the minimum for any configuration; level 7 adds reading and writing the
            // band.
            int apiLevel = SCA.GetApiLevel().api_level;
            if (apiLevel >= 1)
            {
                Mode curMode = SCA.RadioMode;
                Band curBand = Band.BAND_UNDEFINED;
                // Below level 7, curBand stays BAND_UNDEFINED and the band is neither compared
                // nor written, so only a change of mode counts.
                if (apiLevel >= 7)
                {
                    curBand = SCA.RadioBand;
                }
                else
                {
                    // Setting Error moves the state to ERROR, but the method carries on, so the
                    // state later ends in DONE while the error text remains.
                    if (state != null) state.Error = "Not configurating radio band because firwmare is too old";
                }

                // Nothing is written when the mode, and from level 7 the band, already match; the
                // method then goes straight to DONE.
                if (curMode != radioMode || (apiLevel >= 7 && curBand != radioBand))
                {
                    // A device whose mode and band are both undefined is written without a factory
                    // reset first.
                    if (curMode != Mode.UNDEFINED || curBand != Band.BAND_UNDEFINED)
                    {
                        if (state != null) state.CurrentState = RadioConfigState.State.RESETTING;
                        SCA.FactoryReset();
                        // Waits 20 seconds, then up to 60 seconds in all. The device must be
                        // running again before the new band and mode are sent.
                        if (!SCA.WaitTillSystemRunning(60, 20))
                        {
                            if (state != null) state.Error = "We were not able to do a factory reset in 60s --> aborted";
                            return false;
                        }
                    }
                    // The band is written before the mode, and each write sits between a pair of
                    // progress states.
                    if (apiLevel >= 7)
                    {
                        if (state != null) state.CurrentState = RadioConfigState.State.BAND_SETTING;
                        SCA.RadioBand = radioBand;
                        if (state != null) state.CurrentState = RadioConfigState.State.BAND_SET;
                    }
                    if (state != null) state.CurrentState = RadioConfigState.State.RADIO_SETTING;
                    SCA.RadioMode = radioMode;
                    if (state != null) state.CurrentState = RadioConfigState.State.RADIO_SET;
                }

                if (state != null) state.CurrentState = RadioConfigState.State.DONE;
                return true;
            }
            else
            {
                if (state != null) state.Error = "API level must be >= 1. Please upgrade the firmware first.";
                return false;
            }
        }

        public Band RadioBand { get { return SCA.RadioBand; } }

        public Mode RadioMode { get { return SCA.RadioMode; } }

        /// <summary>
        /// Reads convert the device's frequency list into channels and writes convert back, so each
        /// Om7OSRChannel's Frequency is what reaches the device.
        /// </summary>
        public IList<Om7OSRChannel> Channels
        {
            get
            {
                return Om7OSRChannel.FromFrequencies(SCA.GetOsrFrequencies());
            }
            set
            {
                SCA.SetOsrFrequencies(Om7OSRChannel.ToFrequencies(value));
            }
        }

        public WifiConfig Wifi
        {
            get
            {
                // The getter always throws; only writing the Wi-Fi settings is available.
                throw new NotImplementedException("only supported in future releases beginning with HHT 1.2.8.x");
            }
            set
            {
                // DHCP sends only ESSID and passphrase; any other mode also sends the three IPv4
                // strings as stored in the WifiConfig.
                if (value.IPMode == WifiConfig.IPConfigMode.DHCP)
                {
                    SCA.SetWifiConfiguration(value.ESSID, value.Passphrase);
                }
                else
                {
                    SCA.SetWifiConfiguration(value.ESSID, value.Passphrase, value.IPv4Address, value.IPv4Netmask, value.IPv4Gateway);
                }
            }
        }

        /// <summary>
        /// Pairs an OSR channel number with its Omb4Band; the frequency is derived from both on
        /// each read of Frequency.
        /// </summary>
        public class Om7OSRChannel
        {
            /// <summary>
            /// BAND_EUROPE maps to FREQ_BAND_433; every other value, BAND_UNDEFINED included, maps
            /// to FREQ_BAND_915.
            /// </summary>
            public static Omb4Band HhtToOmb4Band(Band hhtBand)
            {
                if (hhtBand == Band.BAND_EUROPE) return Omb4Band.FREQ_BAND_433;
                else return Omb4Band.FREQ_BAND_915;
            }

            public static IList<Om7OSRChannel> FromChannels(IList<int> channels, Band type)
            {
                return FromChannels(channels, HhtToOmb4Band(type));
            }

            /// <param name="channels">OSR channels (not frequencies)</param>
            public static IList<Om7OSRChannel> FromChannels(IList<int> channels, Omb4Band type)
            {
                // A null list yields an empty list rather than null; FromFrequencies and
                // ToFrequencies do the same.
                List<Om7OSRChannel> retChannels = new List<Om7OSRChannel>(channels != null ? channels.Count : 0);
                if (channels != null)
                {
                    foreach (int i in channels)
                    {
                        retChannels.Add(new Om7OSRChannel(i, type));
                    }
                }
                return retChannels;
            }

            public static IList<Om7OSRChannel> FromFrequencies(IList<uint> frequencies)
            {
                List<Om7OSRChannel> retChannels = new List<Om7OSRChannel>(frequencies != null ? frequencies.Count : 0);
                if (frequencies != null)
                {
                    foreach (uint i in frequencies)
                    {
                        retChannels.Add(new Om7OSRChannel(i));
                    }
                }
                return retChannels;
            }

            public static IList<uint> ToFrequencies(IList<Om7OSRChannel> channels)
            {
                List<uint> retFrequencies = new List<uint>(channels != null ? channels.Count : 0);
                if (channels != null)
                {
                    foreach (Om7OSRChannel i in channels)
                    {
                        retFrequencies.Add(i.Frequency);
                    }
                }
                return retFrequencies;
            }

            /// <param name="channel">OSR channel (not frequency)</param>
            public Om7OSRChannel(int channel, Omb4Band type)
            {
                Channel = channel;
                ChannelType = type;
            }

            /// <summary>
            /// Channel number and band are both determined by Helper.OMB4Helper from the frequency
            /// alone.
            /// </summary>
            public Om7OSRChannel(uint frequency)
            {
                Omb4Band detOmb4Band = Omb4Band.UNDEFINED;
                Channel = Helper.OMB4Helper.Omb4FrequencyToChannel(frequency, out detOmb4Band);
                ChannelType = detOmb4Band;
            }

            public int Channel { get; private set; }

            public Omb4Band ChannelType { get; private set; }

            public uint Frequency
            {
                get
                {
                    return Helper.OMB4Helper.Omb4ChannelToFrequency(Channel, ChannelType);
                }
            }

            /// <summary>
            /// Formats channel, band and frequency separated by '|', with Frequency recomputed from
            /// the other two.
            /// </summary>
            public override string ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(Channel);
                sb.Append('|');
                sb.Append(ChannelType);
                sb.Append('|');
                sb.Append(Frequency);
                return sb.ToString();
            }
        }

        /// <summary>
        /// Tracks Configure's progress: create one, set Progress, and pass it to Configure to
        /// observe each step.
        /// </summary>
        public class RadioConfigState
        {
            private State _curState = Om7Radio.RadioConfigState.State.UNDEFINED;
            private string _error = "";

            public RadioConfigState()
            {
            }

            public State CurrentState
            {
                get { return _curState; }
                set
                {
                    // Progress fires only on an actual change, so setting the same state again
                    // produces no callback.
                    if (_curState != value)
                    {
                        _curState = value;
                        if (Progress != null) Progress.Invoke(_curState);
                    }
                }
            }

            public string Error
            {
                get { return _error; }
                // Only code in this assembly sets errors; each set also switches CurrentState to
                // ERROR, which fires Progress unless it was already ERROR.
                internal set
                {
                    _error = value;
                    CurrentState = Om7Radio.RadioConfigState.State.ERROR;
                }
            }

            public Action<State> Progress { get; set; }

            /// <summary>
            /// CHECKING through DONE follow the order in which Configure sets them, with the band
            /// pair skipped below level 7; UNDEFINED is the value before any step.
            /// </summary>
            public enum State
            {
                UNDEFINED,
                CHECKING,
                RESETTING,
                BAND_SETTING,
                BAND_SET,
                RADIO_SETTING,
                RADIO_SET,
                DONE,
                ERROR
            }
        }

        /// <summary>
        /// Holds Wi-Fi settings for the Wifi setter; the two-argument constructor selects DHCP and
        /// the five-argument one IPv4_STATIC.
        /// </summary>
        public class WifiConfig
        {
            public WifiConfig(string essid, string passphrase)
            {
                ESSID = essid;
                Passphrase = passphrase;
                this.IPMode = IPConfigMode.DHCP;
            }

            public WifiConfig(string essid, string passphrase, string IPv4Address, string IPv4Netmask, string IPv4Gateway)
            {
                ESSID = essid;
                Passphrase = passphrase;
                this.IPMode = IPConfigMode.IPv4_STATIC;
                this.IPv4Address = IPv4Address;
                this.IPv4Netmask = IPv4Netmask;
                this.IPv4Gateway = IPv4Gateway;
            }

            /// <summary>
            /// Settable after construction, so this mode alone decides which fields the Wifi setter
            /// sends, whichever constructor was used.
            /// </summary>
            public IPConfigMode IPMode { get; set; }

            public string IPv4Address { get; set; }

            public string IPv4Netmask { get; set; }

            public string IPv4Gateway { get; set; }

            public string ESSID { get; set; }

            public string Passphrase { get; set; }

            public enum IPConfigMode
            {
                DHCP,
                IPv4_STATIC
            }
        }

    }
}
