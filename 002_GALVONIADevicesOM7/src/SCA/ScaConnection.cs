/*
 * Talks to a handheld's agent on TCP port 7005, one request and one reply at a time. Each
 * operation fills exactly one sub-request of a proto.Request and hands it to SendRequest.
 * SendRequest opens a fresh socket, writes the message with a varint length prefix, reads the
 * reply and closes the socket. Callers treat a null reply as "no connection or unreadable reply"
 * and throw with the device's error text when result.error is set. Many features are gated on
 * GetApiLevel, which caches its answer and derives it from the firmware version in the cached
 * device info through the nested Version class. The first gated call can therefore cost up to two
 * extra round trips.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using GALVONIA.Devices.OM7.SCA.proto;
using GALVONIA.Devices.OM7.Helper;
using System.Text;


namespace GALVONIA.Devices.OM7.SCA
{
    using Result = GALVONIA.Devices.OM7.SCA.proto.Result;
    using NetworkSecurity = GALVONIA.Devices.OM7.SCA.proto.NetworkSecurity;
    using IPv4AddressType = GALVONIA.Devices.OM7.SCA.proto.IPv4AddressType;
    using Mode = GALVONIA.Devices.OM7.SCA.proto.Mode;
    using Band = GALVONIA.Devices.OM7.SCA.proto.Band;

    /// <summary>
    /// Speaks the System Center Agent protocol to the Handheld.
    /// </summary>
    internal class ScaConnection : IOm7Screen
    {
        #region Constants

        /// <summary>
        /// The port System Center Agent (SCA) is listening on.
        /// </summary>
        public static readonly int SYSTEM_CENTER_AGENT_PORT = 7005;

        /// <summary>
        /// The identifier for the SOL emulator on the Handheld.
        /// </summary>
        public const String PACKAGE_NAME_SOLEMU = "com.galvonia.priletor.solclient";

        /// <summary>
        /// The identifier for the MAX emulator on the Handheld.
        /// </summary>
        public const String PACKAGE_NAME_MAXEMU = "com.galvonia.priletor.maxclient";

        /// <summary>
        /// The identifier for the native Ordering Application on the Handheld.
        /// </summary>
        public const String PACKAGE_NAME_DANUBE = "com.ncr.danube";

        /// <summary>
        /// The identifier to use when launching an application without identifier
        /// in case the device is integrated (i.e. MAXDT).
        /// </summary>
        public const String PACKAGE_NAME_INTEGRATED_LAUNCHER = "<launcher>";

        #endregion

        #region Fields

        /// <summary>
        /// Target of every convenience overload of SendRequest; set once in the constructor, after
        /// the optional IPv6 link-local rewrite.
        /// </summary>
        private System.Net.IPAddress _clientAddress;

        /// <summary>
        /// 1048576 bytes is 1 MiB; SendFile reads at most this much per request and keeps looping
        /// only while a read fills it exactly.
        /// </summary>
        private readonly int MAX_CHUCK_SIZE = 1048576;

        /// <summary>
        /// Created in the constructor with this connection, so app operations reuse this
        /// connection's address and request path.
        /// </summary>
        private ScaApps _apps;

        /// <summary>
        /// Cache for GetDeviceInfo; cleared by GetDeviceInfo(true) and by the Name setter, read
        /// without refresh by the Name getter and by Version.
        /// </summary>
        private proto.GetDeviceInfoResponse _deviceInfo;

        /// <summary>
        /// Static, so one timing mark is shared by every ScaConnection instance; StartDuration and
        /// PrintDuration both reset it.
        /// </summary>
        private static DateTime _start;

        /// <summary>
        /// Updated at the end of every SendRequest that still holds a socket, from that socket's
        /// local end point.
        /// </summary>
        private IPEndPoint _localEndpoint;

        /// <summary>
        /// With HoldTCPConnection false it lives only for the span of one SendRequest call and is
        /// set back to null once closed.
        /// </summary>
        private Socket _connectedSocket; // holds the established connection

        /// <summary>
        /// Filled only by GetNetworkConfig, and only when the API level is at least 4; stays null
        /// otherwise.
        /// </summary>
        private proto.GetNetworkConfigResponse _netConfig;

        /// <summary>
        /// Nullable so that "not cached" can be told apart from a real status;
        /// GetDeviceStatus(true) clears it.
        /// </summary>
        private DeviceStatus? _deviceStatus;

        /// <summary>
        /// Holds either the device's real answer or a locally built level-0 response for old
        /// firmware; cleared only by GetApiLevel(true).
        /// </summary>
        private proto.GetApiLevelResponse _apiLevel;



        /// <summary>
        /// The starting point is moved back by the initial sleep, so that sleep counts towards the
        /// timeout. With timeout 120 and wait 20, the port is probed for about 100 seconds more.
        /// Each probe may take up to 3 s, so the total can exceed the timeout by one probe. It
        /// returns true as soon as SYSTEM_CENTER_AGENT_PORT accepts a connection.
        /// </summary>
        public bool WaitTillSystemRunning(long timoutToWaitForDoneSeconds, int waitSecondsBeforeCheck = 20)
        {
            // Blocks the calling thread for the full wait before the first probe; e.g. the default
            // of 20 gives a 20 s pause.
            Thread.Sleep(waitSecondsBeforeCheck * 1000);
            var startingBase = DateTime.Now.Subtract(new TimeSpan(0, 0, waitSecondsBeforeCheck));
            TimeSpan duration;
            bool readyStatus = false;
            // The loop body always runs once, so with timeout 10 and wait 20 there is still one
            // probe after the 20 s sleep, and its result is returned.
            do
            {
                // Passes 3000 as the probe timeout; a refused or slow port leaves readyStatus
                // false and the loop probes again at once, without any pause between probes.
                readyStatus = BaseHelper.IsRemoteTCPPortOpen(_clientAddress, SYSTEM_CENTER_AGENT_PORT, 3000);
                duration = DateTime.Now.Subtract(startingBase);
            } while (duration.TotalSeconds < timoutToWaitForDoneSeconds && !readyStatus); // wait till device is ready (or timeout is reached)
            return readyStatus;
        }
        /// <summary>
        /// The network I.P. which this connection points to.
        /// </summary>
        public System.Net.IPAddress IP
        {
            get
            {
                // The address after the constructor's IPv6 link-local adjustment, not necessarily
                // the one passed in.
                return _clientAddress;
            }
        }


        /// <summary>
        /// Initializes an expert connection to a handheld that uses WiFi as
        /// it's sole network infrastructure.
        /// </summary>
        /// <param name="clientAddress">(Wireless) network I.P.-address.</param>
        public ScaConnection(IPAddress clientAddress)
        {
            // Must stay false: SendRequest throws NotSupportedException for every request while it
            // is true.
            HoldTCPConnection = false;

            string ipAsString;
            // When IPv6Helper.TryFixIP6LL reports success, the string it produces is parsed and
            // replaces the address given by the caller.
            if (IPv6Helper.TryFixIP6LL(clientAddress, SYSTEM_CENTER_AGENT_PORT, out ipAsString))
            {
                clientAddress = IPAddress.Parse(ipAsString);
            }
            _clientAddress = clientAddress;
            // Both helpers receive this connection, so they send through the same address and the
            // same request path.
            _apps = new ScaApps(this);
            Files = new ScaFileIO(this);
        }


        /// <summary>
        /// The single ScaApps instance created in the constructor.
        /// </summary>
        public ScaApps Apps
        {
            get
            {
                return _apps;
            }
        }

        #region IOm7Device methods

        /// <summary>
        /// Initializes a new reboot of handheld.
        /// </summary>
        public void Reboot()
        {
            proto.Request request = new proto.Request();

            request.reboot_handheld_request = new RebootHandheldRequest();

            // Uses the default timeouts: 20 s to connect, 40 s to send, 120 s to receive.
            proto.Response response = SendRequest(request);

            // A null reply means either the connect did not finish or no reply could be read; the
            // address is appended to tell devices apart.
            if (response == null)
            {
                throw new Exception("ERROR: -unknown-" + " (" + _clientAddress + ")");
            }
            if (response.reboot_handheld_response.result.error)
            {
                throw new Exception("ERROR: " + response.reboot_handheld_response.result.error_text);
            }

        }


        /// <summary>
        /// requery defaults to true, so a plain call always asks the device; only
        /// GetDeviceInfo(false) can answer from the cache.
        /// </summary>
        public proto.GetDeviceInfoResponse GetDeviceInfo(bool requery = true)
        {
            if (requery) { _deviceInfo = null; }
            
            if (_deviceInfo == null)
            {
                proto.Request request = new proto.Request();
                request.get_device_info_request = new GetDeviceInfoRequest();

                proto.Response response = SendRequest(request);
                // Returns null on no reply and leaves the cache empty, so the next call tries
                // again; result.error is not examined here.
                if (response == null) { return null; }

                _deviceInfo = response.get_device_info_response;
            }
            return _deviceInfo;
        }


        public string Name
        {
            get
            {
                // Reads through the cache, so only the first read, or the first read after the
                // setter ran, costs a round trip.
                return this.GetDeviceInfo(false).device_name;
            }
            set
            {
                // Cleared before sending, so the next Name read asks the device again even when
                // this request fails.
                _deviceInfo = null;
                proto.Request request = new proto.Request();

                request.set_device_name_request = new SetDeviceNameRequest();
                request.set_device_name_request.device_name = value;

                proto.Response response = SendRequest(request);

                if (response == null)
                {
                    throw new Exception("ERROR: -unknown-");
                }
                if (response.set_device_name_response.result.error)
                {
                    throw new Exception("ERROR: " + response.set_device_name_response.result.error_text);
                }
            }
        }


        /// <summary>
        /// Plain auto-property; while it is true, SendRequest refuses every request, and this
        /// connection also relies on it being false to close each socket.
        /// </summary>
        public bool HoldTCPConnection
        {
            get;
            set;
        }


        public int Brightness
        {
            get
            {
                // Any failure inside, whether no reply, an error flag or a network exception, is
                // caught and turned into the -1 below, so callers see no exception.
                try
                {
                    proto.Request request = new proto.Request();
                    request.get_light_sensor_request = new GetLightSensorRequest();
                    // Uses 10 s for connect, send and receive instead of the longer defaults, so
                    // an unreachable device gives up sooner.
                    proto.Response response = SendRequest(_clientAddress, request, null, 10 * 1000, 10 * 1000, 10 * 1000);

                    if (response == null)
                    {
                        throw new Exception("failed to get response for Brigthness request");
                    }
                    if (response.get_light_sensor_response.result.error)
                    {
                        throw new Exception("ERROR: " + response.get_light_sensor_response.result.error_text);
                    }
                    // The lumen value is returned as received; -1 is the only value this getter
                    // produces on its own.
                    return response.get_light_sensor_response.lumen;
                }
                catch (Exception ex)
                {
                }
                return -1;
            }
        }

        public proto.GetCradleInfoResponse GetCradleInfo()
        {
            proto.Request request = new proto.Request();
            request.get_cradle_info_request = new GetCradleInfoRequest();

            // Default timeouts apply; both a null reply and result.error are turned into
            // exceptions.
            proto.Response response = SendRequest(request);

            if (response == null)
            {
                throw new Exception("ERROR: -unknown-");
            }
            if (response.get_cradle_info_response.result.error)
            {
                throw new Exception("ERROR: " + response.get_cradle_info_response.result.error_text);
            }
            return response.get_cradle_info_response;
        }


        public proto.GetInstallStatusResponse GetInstallStatus()
        {
            proto.Request request = new proto.Request();
            request.get_install_status_request = new GetInstallStatusRequest();

            proto.Response response = SendRequest(request);
            // Only a missing reply throws; result.error is not checked, so the caller must inspect
            // the returned response's result itself.
            if (response == null)
            {
                throw new Exception("failed to retrieve response for GetInstallStatus request");
            }
            return response.get_install_status_response;
        }


        public void SetDateTime(DateTime dt)
        {
            proto.Request request = new proto.Request();
            request.set_date_time_request = new SetDateTimeRequest();

            // Converts to UTC and then to milliseconds since the Unix epoch; a DateTime one second
            // after the epoch in UTC gives 1000.
            request.set_date_time_request.unix_timestamp = (long) dt.ToUniversalTime().Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
            // The zone is sent as "UTC" so that it matches the timestamp, which was already
            // converted to UTC above.
            request.set_date_time_request.timezone_code = "UTC";

            proto.Response response = SendRequest(request);
            if (response == null)
            {
                throw new Exception("failed to retrieve response on SetDateTime request");
            }
            if (response.set_date_time_response.result.error)
            {
                throw new Exception("ERROR: " + response.set_date_time_response.result.error_text);
            }
        }


        public bool LogEnabled
        {
            get
            {
                // Each read of this property is a fresh round trip; nothing is cached.
                proto.Request request = new proto.Request();
                request.get_logging_status_request = new GetLoggingStatusRequest();

                proto.Response response = SendRequest(request);

                if (response == null)
                {
                    throw new Exception("failed to get response for GetLogStatus request");
                }
                if (response.get_logging_status_response.result.error)
                {
                    throw new Exception("ERROR: " + response.get_logging_status_response.result.error_text);
                }

                return response.get_logging_status_response.logging_enabled;
            }
            set
            {
                // Sends the flag as given; the change is only confirmed when no error result comes
                // back.
                proto.Request request = new proto.Request();
                request.set_logging_status_request = new SetLoggingStatusRequest();
                request.set_logging_status_request.logging_enabled = value;

                proto.Response response = SendRequest(request);

                if (response == null)
                {
                    throw new Exception("failed to get response for SetLogStatus request");
                }
                if (response.set_logging_status_response.result.error)
                {
                    throw new Exception("ERROR: " + response.set_logging_status_response.result.error_text);
                }
            }
        }


        public void InstallFirmware(string destinationPath)
        {
            proto.Request request = new proto.Request();
            request.install_firmware_request = new InstallFirmwareRequest();
            // The path string is sent in package_url unchanged; this method does not transfer the
            // file itself.
            request.install_firmware_request.package_url = destinationPath;

            proto.Response response = SendRequest(request);

            if (response == null)
            {
                throw new Exception("failed to get response for InstallFirmwareRequest");
            }
            if (response.install_firmware_response.result.error)
            {
                throw new Exception("ERROR: " + response.install_firmware_response.result.error_text);
            }
        }


        public void SendFile(string fileToSendPath, string destinationPath, FileTransmittProgressDelegate sendFileProgress = null, TextWriter statisticTarget = null)
        {
            // FileShare.Read lets other readers keep the file open while it is being sent.
            using (FileStream fileStream = new FileStream(fileToSendPath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // One buffer is reused for every chunk; a full chunk is sent as this array itself,
                // while a short final chunk is copied out.
                byte[] fileBytes = new byte[MAX_CHUCK_SIZE];

                // res starts at 0 so the first pass is CHUNK_FIRST; later passes only happen after
                // a full read, so they start as CHUNK_OTHER.
                int res = 0;
                long totlBytesSent = 0;
                do
                {
                    proto.Request request = new proto.Request();
                    request.send_file_request = new SendFileRequest();

                    if (res == 0)
                    {
                        request.send_file_request.chunk_type = ChunkType.CHUNK_FIRST;
                    }
                    else
                    {
                        request.send_file_request.chunk_type = ChunkType.CHUNK_OTHER;
                    }

                    // A read shorter than the buffer is taken as the end of the file and ends the
                    // loop after this chunk.
                    res = fileStream.Read(fileBytes, 0, fileBytes.Length);

                    request.send_file_request.destination_path = destinationPath;
                    // Every chunk carries the total file size, not the size of that chunk.
                    request.send_file_request.file_size = fileStream.Length;

                    proto.Response response;

                    // Example with 1 MiB chunks: 2.5 MiB sends FIRST, OTHER, LAST (0.5 MiB);
                    // exactly 2 MiB sends FIRST, OTHER, then an empty LAST; an empty file sends
                    // one empty SINGLE.
                    if (res < MAX_CHUCK_SIZE)
                    {
                        if (request.send_file_request.chunk_type == ChunkType.CHUNK_FIRST)
                        {
                            request.send_file_request.chunk_type = ChunkType.CHUNK_SINGLE;
                        }
                        else
                        {
                            request.send_file_request.chunk_type = ChunkType.CHUNK_LAST;
                        }

                        // Trims the final chunk to the bytes actually read, so stale data from the
                        // previous chunk in the reused buffer is not sent.
                        byte[] lastBytes = new byte[res];

                        System.Buffer.BlockCopy(fileBytes, 0, lastBytes, 0, res);

                        request.send_file_request.file_content = lastBytes;
                    }
                    else
                    {
                        request.send_file_request.file_content = fileBytes;
                    }

                    if (statisticTarget != null)
                    {
                        // Written before the chunk goes out, plus one: with a 3 MiB file this
                        // gives 1, 34 and 67; an empty file gives 100.
                        var percentage = fileStream.Length > 0 ? (int)((totlBytesSent * 100) / fileStream.Length) + 1 : 100;
                        statisticTarget.Write(percentage.ToString() + "\t");
                    }

                    // Passing statisticTarget makes SendRequest raise all three timeouts to 5
                    // minutes and log the phase times on the same line as this percentage.
                    response = SendRequest(_clientAddress, request, statisticTarget, connectTimout: 20000, sendTimeout: 40000, receiveTimeout: 120000);

                    if (response == null)
                    {
                        throw new Exception("failed to get response for SendFile request");
                    }
                    if (response.send_file_response.result.error)
                    {
                        throw new Exception("ERROR: " + response.send_file_response.result.error_text);
                    }

                    // Counted only after the device accepted the chunk, so progress never includes
                    // a chunk that failed.
                    totlBytesSent += res;

                    if (sendFileProgress != null)
                    {
                        // Reported after each accepted chunk without the extra one: a 3 MiB file
                        // reports 33, 66, 100.
                        int percentage = fileStream.Length > 0 ? (int)((totlBytesSent * 100) / fileStream.Length) : 100;

                        sendFileProgress(percentage);
                    }


                } while (res == MAX_CHUCK_SIZE);
            }
        }


        public void SendDirectory(string localDir, string destination)
        {
            // Files are sent before subdirectories; each file goes through SendFile with no
            // progress callback and no statistics.
            foreach (string file in System.IO.Directory.GetFiles(localDir))
            {
                string onlyFilename = System.IO.Path.GetFileName(file);
                // Remote paths are joined with "/" whatever the local separator; a failure throws
                // and stops the walk, leaving earlier files already sent.
                SendFile(file, destination + "/" + onlyFilename);
            }
            foreach (string dir in System.IO.Directory.GetDirectories(localDir))
            {
                string onlyFilename = System.IO.Path.GetFileName(dir);
                // Recurses per subdirectory; an empty directory produces no request, so it is not
                // created on the device by this method.
                SendDirectory(dir, destination + "/" + onlyFilename);
            }
        }


        public void ShowScreen(String header, String text, bool disableSpinner = false, TextWriter statisticTarget = null)
        {
            proto.ShowScreenRequest sr = new proto.ShowScreenRequest();

            sr.disable_spinner = disableSpinner;
            sr.header = header;
            sr.text = text;
            // close_screen false shows the screen; HideScreen sends the same message with
            // close_screen true and no text.
            sr.close_screen = false;

            SendScreenRequest(sr, statisticTarget);
        }


        public void HideScreen()
        {
            proto.ShowScreenRequest sr = new proto.ShowScreenRequest();
            sr.close_screen = true;

            SendScreenRequest(sr);
        }


        private void SendScreenRequest(proto.ShowScreenRequest sr, TextWriter statisticTarget = null)
        {
            proto.Request request = new proto.Request();
            request.show_screen_request = sr;

            // Explicit timeouts equal to the defaults; a non-null statisticTarget still raises
            // them to 5 minutes inside SendRequest.
            proto.Response response = SendRequest(_clientAddress, request, statisticTarget, connectTimout: 20000, sendTimeout: 40000, receiveTimeout: 120000);

            // Only a missing reply is treated as failure here; result.error in the reply is not
            // examined.
            if (response == null)
            {
                throw new Exception("failed to get response for SendScreen request");
            }
        }


        public bool ScreenshotCreate()
        {
            proto.Request request = new proto.Request();
            request.take_screenshot_request = new TakeScreenshotRequest();

            proto.Response response = SendRequest(request);

            if (response == null)
            {
                throw new Exception("failed to get response for Screenshot request");
            }
            if (response.take_screenshot_response.result.error)
            {
                throw new Exception("ERROR: " + response.take_screenshot_response.result.error_text);
            }

            // Returns true or throws; this method has no path that returns false.
            return true;
        }


        public byte[] ScreenshotsUpload()
        {
            proto.Request request = new proto.Request();
            request.upload_screenshots_request = new UploadScreenshotsRequest();

            proto.Response response = SendRequest(request);

            if (response == null)
            {
                throw new Exception("failed to get response for UploadScreenshot request");
            }
            if (response.upload_screenshots_response.result.error)
            {
                throw new Exception("ERROR: " + response.upload_screenshots_response.result.error_text);
            }

            // The screenshots are returned as the single byte array received, without further
            // processing.
            return response.upload_screenshots_response.screenshots;
        }


        public bool SetHostConfig(string address, int port)
        {
            proto.Request request = new proto.Request();
            request.set_host_configuration_request = new SetHostConfigurationRequest();
            request.set_host_configuration_request.address = address;
            request.set_host_configuration_request.port = port;

            proto.Response response = SendRequest(request);

            if (response == null)
            {
                throw new Exception("failed to get response for  SetHostConfig request");
            }
            if (response.set_host_configuration_response.result.error)
            {
                throw new Exception("ERROR: " + response.set_host_configuration_response.result.error_text);
            }

            // Returns true or throws; there is no false result.
            return true;
        }


        public proto.GetHostConfigurationResponse GetHostConfig()
        {
            proto.Request request = new proto.Request();
            request.get_host_configuration_request = new GetHostConfigurationRequest();

            proto.Response response = SendRequest(request);

            if (response == null)
            {
                throw new Exception("failed to get response for  GetHostConfig request");
            }
            if (response.get_host_configuration_response.result.error)
            {
                throw new Exception("ERROR: " + response.get_host_configuration_response.result.error_text);
            }

            return response.get_host_configuration_response;
        }


        public string LauncherPackageName
        {
            get
            {
                // On API level 0 the getter returns an empty string without asking the device.
                if (GetApiLevel().api_level >= 1)
                {
                    proto.Request request = new proto.Request();
                    request.get_launcher_packagename_request = new GetLauncherPackagenameRequest();
                    // This second call is answered from the _apiLevel cache, so it does not cost
                    // another round trip.
                    var apiLevel = GetApiLevel().api_level;
                    // The version field is filled only from level 2 on, and it carries the API
                    // level itself.
                    if (apiLevel >= 2) { request.get_launcher_packagename_request.version = apiLevel; }
                    proto.Response response = SendRequest(request);
                    if (response == null)
                    {
                        throw new Exception("failed to get response for GetLauncherPackagename request");
                    }
                    if (response.get_launcher_packagename_response.result.error)
                    {
                        throw new Exception("ERROR: " + response.get_launcher_packagename_response.result.error_text);
                    }
                    return response.get_launcher_packagename_response.package_name;
                }
                return "";
            }
            set
            {
                // Unlike the getter, the setter does no API level check before sending.
                proto.Request request = new proto.Request();
                request.set_launcher_packagename_request = new SetLauncherPackagenameRequest();
                request.set_launcher_packagename_request.package_name = value;

                proto.Response response = SendRequest(request);

                if (response == null)
                {
                    throw new Exception("failed to get response for SetLauncherPackagename request");
                }
                if (response.set_launcher_packagename_response.result.error)
                {
                    throw new Exception("ERROR: " + response.set_launcher_packagename_response.result.error_text);
                }
            }
        }


        public void FactoryReset()
        {
            proto.Request request = new proto.Request();
            request.factory_reset_request = new FactoryResetRequest();

            proto.Response response = SendRequest(request);

            if (response == null)
            {
                throw new Exception("failed to get response for FactoryReset request");
            }
            if (response.factory_reset_response.result.error)
            {
                throw new Exception("ERROR: " + response.factory_reset_response.result.error_text);
            }
        }


        public int StartMsrSession(int sessionsStartTime)
        {
            proto.Request request = new proto.Request();
            request.start_msr_session_request = new StartMsrSessionRequest();
            request.start_msr_session_request.session_start_time = sessionsStartTime;
            // Sessions are always requested with encrypted set to true; the caller cannot choose
            // this.
            request.start_msr_session_request.encrypted = true;

            proto.Response response = SendRequest(request);

            if (response == null)
            {
                throw new Exception("failed to get response for StartMSRSession request");
            }
            if (response.start_msr_session_response.result.error)
            {
                throw new Exception("Error: " + response.start_msr_session_response.result.error_text);
            }
            // The returned id is the sessionID that StartMsrAuth, StartHostAuth and StartMsrRead
            // take.
            return response.start_msr_session_response.session_id;
        }

        public bool StartMsrAuth(int sessionID, byte[] randomA, out byte[] snrHHT, out byte[] randomB, out byte[] hashHHT)
        {
            // Out parameters must be assigned before any normal return, so they start as null and
            // are filled only after every check below has passed.
            randomB = snrHHT = hashHHT = null;

            proto.Request request = new proto.Request();
            request.start_msr_auth_request = new StartMsrAuthRequest();
            request.start_msr_auth_request.session_id = sessionID;
            request.start_msr_auth_request.random_a = randomA;

            proto.Response response = SendRequest(request);

            if (response == null)
            {
                throw new Exception("failed to get response for StartMsrAuth request");
            }
            if (response.start_msr_auth_response.result.error)
            {
                throw new Exception("Error: " + response.start_msr_auth_response.result.error_text);
            }

            // The echo must have randomA's length and match it byte by byte.
            if (response.start_msr_auth_response.random_a == null || response.start_msr_auth_response.random_a.Length != randomA.Length)
            {
                throw new Exception("Error: Received wrong randomA from handheld");
            }
            for (int i = 0; i < randomA.Length; ++i)
            {
                if (!response.start_msr_auth_response.random_a[i].Equals(randomA[i]))
                {
                    throw new Exception("Error: Received wrong randomA from handheld");
                }
            }

            // Passed on exactly as received; their lengths and contents are not checked here.
            randomB = response.start_msr_auth_response.random_b;
            snrHHT = response.start_msr_auth_response.snr_hht;
            hashHHT = response.start_msr_auth_response.hash_hht;

            return true;
        }


        public bool StartHostAuth(int sessionID, byte[] randomB, byte[] hashHost)
        {
            proto.Request request = new proto.Request();
            request.start_host_auth_request = new StartHostAuthRequest();
            request.start_host_auth_request.session_id = sessionID;
            request.start_host_auth_request.random_b = randomB;
            request.start_host_auth_request.hash_host = hashHost;

            proto.Response response = SendRequest(request);

            if (response == null)
            {
                throw new Exception("failed to get response for StartHostAuth request");
            }
            if (response.start_host_auth_response.result.error)
            {
                throw new Exception("Error: " + response.start_host_auth_response.result.error_text);
            }

            // Returns true or throws; there is no false result.
            return true;
        }


        public bool StartMsrRead(int sessionID, out byte[] track1, out byte[] track2, out byte[] track3, out int direction)
        {
            // Set up front so that every out parameter has a value; the real values are copied
            // only after the error checks.
            track3 = track1 = track2 = null;
            direction = 0;

            proto.Request request = new proto.Request();
            request.start_msr_read_request = new StartMsrReadRequest();
            request.start_msr_read_request.session_id = sessionID;

            proto.Response response = SendRequest(request);

            if (response == null)
            {
                throw new Exception("failed to get response for StartMsrRead request");
            }
            if (response.start_msr_read_response.result.error)
            {
                throw new Exception("Error: " + response.start_msr_read_response.result.error_text);
            }

            track1 = response.start_msr_read_response.track1;
            track2 = response.start_msr_read_response.track2;
            track3 = response.start_msr_read_response.track3;
            // direction is passed through as the integer received; this method gives it no
            // meaning.
            direction = response.start_msr_read_response.direction;

            return true;
        }

        #endregion


        /// <summary>
        /// Assigned once in the constructor and never replaced, since the setter is private.
        /// </summary>
        public ScaFileIO Files
        {
            get;
            private set;
        }

        public Mode RadioMode
        {
            get
            {
                // On API level 0 the getter returns Mode.UNDEFINED without asking the device.
                if (GetApiLevel().api_level >= 1)
                {
                    proto.Request request = new proto.Request();
                    request.get_current_radio_mode_request = new GetCurrentRadioModeRequest();
                    proto.Response response = SendRequest(request);
                    if (response == null)
                    {
                        throw new Exception("failed to get response for GetCurrentRadioMode request");
                    }
                    if (response.get_current_radio_mode_response.result.error)
                    {
                        throw new Exception("Error: " + response.get_current_radio_mode_response.result.error_text);
                    }
                    return response.get_current_radio_mode_response.current_mode;
                }
                return Mode.UNDEFINED;
            }
            set
            {
                if (GetApiLevel().api_level >= 1)
                {
                    proto.Request request = new proto.Request();
                    request.update_radio_request = new UpdateRadioRequest();
                    request.update_radio_request.mode = value;
                    // Radio changes get 60 s to connect and send and 10 minutes to reply, far
                    // longer than the 120 s default receive timeout.
                    proto.Response response = SendRequest(_clientAddress, request, null, connectTimout: 60000, sendTimeout: 60000, receiveTimeout: 10 * 60000);
                    if (response == null)
                    {
                        throw new Exception("failed to get response for UpdateRadio request");
                    }
                    if (response.update_radio_response.result.error)
                    {
                        throw new Exception("Error: " + response.update_radio_response.result.error_text);
                    }
                }
                else { throw new NotSupportedException("Setting radio mode is only supported with API level >= 1; please upgrade"); }
            }
        }


        public Band RadioBand
        {
            get
            {
                // Needs API level 7; below that the getter returns Band.BAND_UNDEFINED without
                // asking the device.
                if (GetApiLevel().api_level >= 7)
                {
                    proto.Request request = new proto.Request();
                    request.get_radio_band_request = new GetRadioBandRequest();
                    proto.Response response = SendRequest(request);
                    if (response == null)
                    {
                        throw new Exception("failed to get response for GetRadioBand request");
                    }
                    if (response.get_radio_band_response.result.error)
                    {
                        throw new Exception("Error: " + response.get_radio_band_response.result.error_text);
                    }
                    return response.get_radio_band_response.radio_band;
                }
                return Band.BAND_UNDEFINED;
            }
            set
            {
                if (GetApiLevel().api_level >= 7)
                {
                    proto.Request request = new proto.Request();
                    request.set_radio_band_request = new SetRadioBandRequest();
                    request.set_radio_band_request.radio_band = value;
                    // Same long timeouts as the radio mode setter: 60 s to connect and send, 10
                    // minutes to reply.
                    proto.Response response = SendRequest(_clientAddress, request, null, connectTimout: 60000, sendTimeout: 60000, receiveTimeout: 10 * 60000);
                    if (response == null)
                    {
                        throw new Exception("failed to get response for SetRadioBand request");
                    }
                    if (response.set_radio_band_response.result.error)
                    {
                        throw new Exception("Error: " + response.set_radio_band_response.result.error_text);
                    }
                }
                else { throw new NotSupportedException("Setting radio bandis only supported with API level >= 7; please upgrade"); }
            }
        }


        public IList<uint> GetOsrFrequencies()
        {
            IList<uint> retval = new List<uint>();

            proto.Request request = new proto.Request();
            request.get_frequency_list_request = new GetFrequencyListRequest();
            proto.Response response = SendRequest(request);

            if (response == null)
            {
                throw new Exception("failed to get response for GetOsrFrequencies request");
            }

            if (response.get_frequency_list_response.result.error)
            {
                // An error whose text contains "no frequencies set", in any letter case, is not an
                // error here; it yields an empty list.
                if (!response.get_frequency_list_response.result.error_text.ToLower().Contains("no frequencies set"))
                {
                    throw new Exception("Error: " + response.get_frequency_list_response.result.error_text);
                }
            }
            else
            {
                // Entries that do not parse are skipped silently; "100, 200,x,300" gives 100, 200
                // and 300, since TryParse accepts surrounding spaces.
                foreach (var item in response.get_frequency_list_response.frequency_list.Split(','))
                {
                    uint number;
                    if(uint.TryParse(item, out number))
                    {
                        retval.Add(number);
                    }
                }
            }

            return retval;
        }


        public void SetOsrFrequencies(IList<uint> frequencies)
        {
            // Rejects null and empty input before anything is sent, so no request goes out with an
            // empty list.
            if (frequencies == null || frequencies.Count == 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            var builder = new StringBuilder();
            foreach (uint item in frequencies)
            {
                builder.Append(item);
                builder.Append(',');
            }
            // Drops the trailing comma; [5, 10] builds "5,10," and becomes "5,10". At least one
            // item is guaranteed, so the builder is never empty here.
            builder.Remove(builder.Length - 1, 1);
            string listString = builder.ToString();

            proto.Request request = new proto.Request();
            request.set_frequency_list_request = new SetFrequencyListRequest();
            request.set_frequency_list_request.frequency_list = listString;
            proto.Response response = SendRequest(request);

            if (response == null)
            {
                throw new Exception("failed to get response for SetOsrFrequencies request");
            }
            if (response.set_frequency_list_response.result.error)
            {
                throw new Exception("Error: " + response.set_frequency_list_response.result.error_text);
            }
        }


        /// <summary>
        /// Pumps a request and as well the response to the Handheld.
        /// </summary>
        /// <param name="request">The request to send to the Handheld.</param>
        /// <param name="handleResponse">A Handler routine, reading the received response.</param>
        /// <returns>Returns whether this handage did succeed or not.</returns>
        internal proto.Response SendRequest(proto.Request request, HandleScaResponseDelegate handleResponse = null)
        {
            // Targets _clientAddress and, through the next overload, uses the default 20/40/120 s
            // timeouts.
            return SendRequest(_clientAddress, request, handleResponse);
        }

        private static void StartDuration()
        {
            // Marks the start of the connect phase; the first PrintDuration call measures from
            // here.
            _start = DateTime.Now; // measure request time
        }


        private static void PrintDuration(TextWriter statisticTarget = null, double max = 1000, double med = 500)
        {
            // Elapsed milliseconds since the last mark, so successive calls give the connect, send
            // and receive times one after another.
            double duration = (DateTime.Now - _start).TotalMilliseconds;

            if (statisticTarget != null)
            {
                statisticTarget.Write(duration.ToString() + "\t");
            }

            // Moves the mark forward even when nothing is written, so each measurement covers only
            // one phase.
            _start = DateTime.Now; // measure request time
        }


        public IPEndPoint LocalEndpoint
        {
            get
            {
                // When no request has run yet, GetDeviceInfo() with its default requery makes a
                // round trip, and SendRequest sets the endpoint as a side effect.
                if (_localEndpoint == null)
                {
                    GetDeviceInfo();
                }
                // Still null when that request ends before SendRequest records the endpoint, for
                // example when the connect does not finish in time.
                return _localEndpoint;
            }
            private set
            {
                _localEndpoint = value;
            }
        }


        /// <summary>
        /// Pumps a request and as well the response to the Handheld.
        /// </summary>
        /// <param name="clientAddress">The network I.P. of the recepient.</param>
        /// <param name="request">The request to send to the Handheld.</param>
        /// <param name="handleResponse">A Handler routine, reading the received response.</param>
        /// <returns>Returns whether this handage did succeed or not.</returns>
        internal proto.Response SendRequest(IPAddress clientAddress, proto.Request request, HandleScaResponseDelegate handleResponse = null)
        {
            // Default timeouts: 20 s connect, 40 s send, 120 s receive, with no statistics output.
            return SendRequest(clientAddress, request, null, 20000, 40000, 120000, handleResponse);
        }

        /// <summary>
        /// Each call opens a new TCP connection to SYSTEM_CENTER_AGENT_PORT, writes one request and
        /// reads responses until done, then closes the socket. Both directions use protobuf
        /// messages, each framed with a Base128 varint length prefix. It returns null when the connect does not finish in
        /// time or the first response cannot be read. It throws if the connect itself raises an
        /// error.
        /// </summary>
        internal proto.Response SendRequest(IPAddress clientAddress, proto.Request request, TextWriter statisticTarget = null,
                                         int connectTimout = 20 * 1000, int sendTimeout = 40 * 1000, int receiveTimeout = 120 * 1000,
                                         HandleScaResponseDelegate handleResponse = null)
        {
            // Everything below therefore runs with HoldTCPConnection false: a new socket each
            // call, closed at the end.
            if (HoldTCPConnection)
            {
                throw new NotSupportedException("HoldTCPConnection is not yet stable");
            }

            if (statisticTarget != null)
            {
                // Statistics mode overrides all three caller timeouts with 5 minutes (300000 ms);
                // e.g. SendFile's 120 s receive becomes 5 minutes.
                int minutes = 5;
                connectTimout = minutes * 60 * 1000;
                sendTimeout = minutes * 60*1000;
                receiveTimeout = minutes * 60 * 1000; // 5 Minutes (charging or network related)
            }

            // The address family of the endpoint decides whether an IPv4 or an IPv6 socket is
            // created.
            IPEndPoint endpoint = new System.Net.IPEndPoint(clientAddress, SYSTEM_CENTER_AGENT_PORT);

            if ((HoldTCPConnection == false) || (_connectedSocket == null))
            {
                // With HoldTCPConnection false this condition is always true, so each call starts
                // from an unconnected socket.
                _connectedSocket = new Socket(endpoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            }

            // Started before connecting, so the first PrintDuration reports the connect time.
            StartDuration();

            proto.Response response = null;

            // Locks the socket object created for this call; only users of the same socket
            // instance are serialized by it.
            lock (_connectedSocket)
            {
                // These timeouts bound the blocking sends and receives done through the
                // NetworkStream below.
                _connectedSocket.ReceiveTimeout = receiveTimeout;
                _connectedSocket.SendTimeout = sendTimeout;


                if (!(_connectedSocket.Connected))
                {
                    try
                    {
                        IAsyncResult result = _connectedSocket.BeginConnect(endpoint, null, null);
                        // Waits at most connectTimout ms; false means the time ran out, and the
                        // pending connect is not waited for any further.
                        bool success = result.AsyncWaitHandle.WaitOne(connectTimout, true);
                        // Returning here skips the code below that closes the socket, so the
                        // unconnected socket is closed first. A later call replaces it, because
                        // HoldTCPConnection is false.
                        if (!success)
                        // Connect failed
                        {
                            _connectedSocket.Close();
                            return null;
                        }
                        if (_connectedSocket == null) { return null; }
                        // The wait can end with the attempt completed but the socket not
                        // connected; that case also closes the socket and yields null.
                        if (!_connectedSocket.Connected)
                        {
                            _connectedSocket.Close();
                            return null;
                        }
                    }
                    catch (Exception x)
                    {
                        // Wraps any exception from starting or waiting on the connect and keeps it
                        // as the inner exception.
                        throw new Exception("connection to SCA timmed out", x);
                    }
                }

                // The stream does not own the socket, which is the library default, so the socket
                // is closed separately at the end.
                NetworkStream stream = new NetworkStream(_connectedSocket);

                if (statisticTarget != null)
                {
                    // Records the connect time; the timing mark then restarts for the send phase.
                    PrintDuration(statisticTarget);
                }

                try
                {
                    // protobuf-net writes a Base128 varint length and then the message; the reader
                    // below expects the same framing.
                    ProtoBuf.Serializer.SerializeWithLengthPrefix(stream, request, ProtoBuf.PrefixStyle.Base128);
                }
                catch (Exception)
                {
                    // A failed send skips the close at the end, so the socket is closed here.
                    _connectedSocket.Close();
                    _connectedSocket = null;
                    throw;
                }

                if (statisticTarget != null)
                {
                    PrintDuration(statisticTarget);
                }

                // Without a handler, cont stays true and exactly one reply is read.
                bool cont = true;
                // With a handler, reading continues while it returns false; if it returns false
                // twice and then true, three replies are read and the third is returned.
                do
                {
                    try
                    {
                        response = ProtoBuf.Serializer.DeserializeWithLengthPrefix<proto.Response>(stream, ProtoBuf.PrefixStyle.Base128);
                    }
                    catch (Exception x)
                    {
                        // Any read failure ends the loop; response keeps the last reply read
                        // successfully, or stays null when the first read failed.
                        break;
                    }

                    if (handleResponse != null)
                    {
                        cont = handleResponse(response);
                    }
                } while (cont == false);
            }

            if (statisticTarget != null)
            {
                PrintDuration(statisticTarget);
                // Ends the statistics line; for SendFile one line then holds the percentage plus
                // the connect, send and receive times, tab-separated.
                statisticTarget.WriteLine();
            }

            if (_connectedSocket != null)
            {
                // Recorded from the socket used for this request, which is how LocalEndpoint gets
                // its value.
                LocalEndpoint = (IPEndPoint)(_connectedSocket.LocalEndPoint);
            }

            if ((_connectedSocket != null) && (HoldTCPConnection == false))
            {
                // Closed and cleared so that the next call builds a new socket.
                _connectedSocket.Close();
                _connectedSocket = null;
            }

            return response;
        }




        /// <summary>
        /// Returns a dump of the Handhelds network config.
        /// </summary>
        /// <param name="requery">Whether this request shall be posted to the Handheld,
        /// even if the property already did receive a config.</param>
        /// <returns>A dump of the network config.</returns>
        public proto.GetNetworkConfigResponse GetNetworkConfig(bool requery = false)
        {
            // requery defaults to false here, unlike GetDeviceInfo, so repeated calls reuse the
            // first config received.
            if (requery) { _netConfig = null; }
            // Below API level 4 nothing is sent and the result is null unless a config was cached
            // earlier.
            if ((_netConfig == null) && GetApiLevel().api_level >= 4)
            {
                proto.Request request = new proto.Request();
                request.get_network_config_request = new GetNetworkConfigRequest();

                proto.Response response = SendRequest(request);
                if (response == null)
                {
                    throw new Exception("ERROR: -unknown-");
                }
                if (response.get_network_config_response.result.error)
                {
                    throw new Exception("ERROR: " + response.get_network_config_response.result.error_text);
                }
                _netConfig = response.get_network_config_response;
            }
            return _netConfig;
        }


        public DeviceStatus GetDeviceStatus(bool requery = true)
        {
            // requery defaults to true, so by default every call on level 10 or above asks the
            // device.
            if (requery) { _deviceStatus = null; }
            if (_deviceStatus == null)
            {
                // Below API level 10 the device is not asked and IDLE is reported.
                if (GetApiLevel().api_level >= 10)
                {
                    proto.Request request = new proto.Request();
                    request.get_device_status_request = new GetDeviceStatusRequest();

                    proto.Response response = SendRequest(request);
                    if (response == null)
                    {
                        throw new Exception("failed to get response for GetCurrentRadioMode request");
                    }
                    if (response.get_device_status_response.result.error)
                    {
                        throw new Exception("Error: " + response.get_device_status_response.result.error_text);
                    }
                    // The received status is returned directly.
                    return response.get_device_status_response.status;
                }
                return DeviceStatus.IDLE;
            }
            return (DeviceStatus)_deviceStatus;
        }


        /// <summary>
        /// Parses fenvivia_release_version from the cached device info once, when it is constructed.
        /// Requery refreshes the device info but does not parse it again.
        /// </summary>
        internal class Version
        {
            /// <summary>
            /// The parent connection whose cached device info is parsed.
            /// </summary>
            protected ScaConnection SCA
            {
                get;
                private set;
            }


            public Version(ScaConnection parent)
            {
                this.SCA = parent;
                // Parsing happens only here; constructing a Version can cost a GetDeviceInfo round
                // trip when the parent's cache is empty.
                Parse();
            }


            public void Requery()
            {
                SCA.GetDeviceInfo(true);
            }


            private void Parse()
            {
                // Uses the cached device info (requery false), and splits the version string on
                // dots.
                string[] parts = SCA.GetDeviceInfo(false).fenvivia_release_version.Split('.');
                // -1 marks a number that is missing or not numeric; Build starts empty.
                Major = -1; Minor = -1; Revision = -1; Build = "";

                long parsedInt = 0;

                // Major, like Minor, is only taken when there are at least two parts, so a lone
                // "7" leaves every number at -1 and Build empty.
                if (parts.Length > 1)
                {
                    if (long.TryParse(parts[0], out parsedInt))
                    {
                        Major = parsedInt;
                    }
                }
                if (parts.Length >= 2)
                {
                    if (long.TryParse(parts[1], out parsedInt))
                    {
                        Minor = parsedInt;
                    }
                }
                if (parts.Length >= 3)
                {
                    if (long.TryParse(parts[2], out parsedInt))
                    {
                        Revision = parsedInt;
                    }
                }

                // Everything from the fourth part on is joined back with dots: "1.2.3.45.6" gives
                // Major 1, Minor 2, Revision 3 and Build "45.6".
                for (int i = 3; i < parts.Length; ++i)
                {
                    Build += parts[i];
                    if (parts.Length > i + 1) { Build += "."; }
                }
            }


            /// <summary>
            /// -1 when the first part is absent or not numeric.
            /// </summary>
            public long Major
            {
                get;
                private set;
            }


            /// <summary>
            /// -1 when the second part is absent or not numeric.
            /// </summary>
            public long Minor
            {
                get;
                private set;
            }


            /// <summary>
            /// -1 when the third part is absent or not numeric.
            /// </summary>
            public long Revision
            {
                get;
                private set;
            }


            /// <summary>
            /// Empty when the version has three parts or fewer.
            /// </summary>
            public string Build
            {
                get;
                private set;
            }
        }


        /// <summary>
        /// Called once per reply read by SendRequest; returning true stops reading, returning false
        /// reads another reply on the same connection.
        /// </summary>
        public delegate bool HandleScaResponseDelegate(proto.Response resp);


        public proto.GetApiLevelResponse GetApiLevel(bool requery = false)
        {
            if (requery)
            {
                // Clears only the API level; the device info used to decide whether to ask is
                // still taken from its own cache.
                _apiLevel = null;
            }
            if (_apiLevel == null)
            {
                // Parsing reads the cached device info, fetching it first when the cache is empty,
                // so this can be a round trip of its own.
                Version version = new Version(this);
                // Compared as one version number, so 1.0.4, 1.2.0 and 2.0.3 query the handheld,
                // while 1.0.3 and older are treated as level 0.
                if (version.Major > 1 || (version.Major == 1 && (version.Minor > 0 || version.Revision >= 4)))
                {
                    proto.Request request = new proto.Request();
                    request.get_api_level_request = new GetApiLevelRequest();

                    proto.Response response = SendRequest(request);
                    if (response == null)
                    {
                        throw new Exception("ERROR: -unknown-");
                    }
                    if (response.get_api_level_response.result.error)
                    {
                        throw new Exception("ERROR: " + response.get_api_level_response.result.error_text);
                    }
                    // Cached until GetApiLevel(true) is called.
                    _apiLevel = response.get_api_level_response;
                }
                else
                {
                    

                    // Old firmware gets a locally built level-0 answer, so gated getters return
                    // their defaults and gated setters throw without contacting the device.
                    _apiLevel = new proto.GetApiLevelResponse();
                    _apiLevel.api_level= 0;
                    _apiLevel.result = new Result();
                    _apiLevel.result.error=false;
                }
            }
            return _apiLevel;
        }
        
        /// <summary>
        /// Sends the same request as the Name setter, but returns the reply and leaves the
        /// _deviceInfo cache untouched.
        /// </summary>
        public proto.SetDeviceNameResponse SetDeviceName(string deviceName)
        {
            proto.Request request = new proto.Request();

            request.set_device_name_request = new SetDeviceNameRequest();
            request.set_device_name_request.device_name = deviceName;
            
            proto.Response response = SendRequest(request);

            if (response == null)
            {
                throw new Exception("ERROR: -unknown-");
            }
            if (response.set_device_name_response.result.error)
            {
                throw new Exception("ERROR: " + response.set_device_name_response.result.error_text);
            }
            return response.set_device_name_response;
        }

        public void SetWifiConfiguration(string essid, string passphrase)
        {
            // WPA personal with DHCP; the static address fields are sent as null.
            SetWifiConfiguration(essid, NetworkSecurity.SECURITY_WPA_PERSONAL, passphrase, IPv4AddressType.IPV4_DHCP, null, null, null);
        }

        public void SetWifiConfiguration(string essid, string passphrase, string IPv4Address, string IPv4Netmask, string IPv4Gateway)
        {
            // WPA personal with the given static address, netmask and gateway.
            SetWifiConfiguration(essid, NetworkSecurity.SECURITY_WPA_PERSONAL, passphrase, IPv4AddressType.IPV4_STATIC, IPv4Address, IPv4Netmask, IPv4Gateway);
        }
        
        /// <summary>
        /// Sends a set_wifi_configuration_request message to the Handheld.
        /// Message is only supported by Handhelds with API level 10 or above.
        /// Throws NotSupportedException otherwise.
        /// </summary>
        /// <param name="essid">Name of the network to connect to.</param>
        /// <param name="secType">Whether the network is protected using a
        /// shared passphrase (WPA or WEP), or using no passphrase (open) at all.</param>
        /// <param name="passphrase">The passphrase to be used.</param>
        /// <param name="addrType">Determines whether to use DHCP or statically assigned network configuration.</param>
        /// <param name="IPv4Address">If DHCP is not sellected (i.e. addrType=IP4_STATIC), this parameter specifies the
        /// address to assign to the device.</param>
        /// <param name="IPv4Netmask">If DHCP is not sellected (i.e. addrType=IP4_STATIC), this parameter specifies the
        /// netmask to assign to the device.</param>
        /// <param name="IPv4Gateway">If DHCP is not sellected (i.e. addrType=IP4_STATIC), this parameter specifies the
        /// gateway to assign to the device.</param>
        internal void SetWifiConfiguration(string essid, proto.NetworkSecurity secType, string passphrase,
            proto.IPv4AddressType addrType = proto.IPv4AddressType.IPV4_DHCP, string IPv4Address = null, string IPv4Netmask = null, string IPv4Gateway = null)
        {
            // The level check comes before the passphrase check, so older firmware reports
            // NotSupportedException even when the passphrase is also invalid.
            if (this.GetApiLevel().api_level < 10)
            {
                // Building this message calls GetDeviceInfo() with its default requery, which
                // costs another round trip before the throw.
                throw new NotSupportedException("The firmware of device " + this.GetDeviceInfo().ToString() + " does not support setting wifi configuration.");
            }
            // The length limits are inclusive: 7 characters are rejected, while 8 and 32 are
            // accepted; the rule applies whatever secType is.
            if (passphrase.Length < 8 || passphrase.Length > 32)
            {
                throw new ArgumentOutOfRangeException("passphrase", "Length must be 8...32 characters");
            }

            proto.Request request = new proto.Request();
            request.set_wifi_configuration_request = new proto.SetWiFiConfigurationRequest();

            request.set_wifi_configuration_request.essid = essid;
            request.set_wifi_configuration_request.passphrase = passphrase;
            request.set_wifi_configuration_request.security = secType;
            request.set_wifi_configuration_request.address_type = addrType;
            // The static fields are sent as passed; with DHCP they are normally null.
            request.set_wifi_configuration_request.ipv4_address = IPv4Address;
            request.set_wifi_configuration_request.ipv4_gateway = IPv4Gateway;
            request.set_wifi_configuration_request.ipv4_netmask = IPv4Netmask;
            

            proto.Response response = SendRequest(request);

            if (response == null)
            {
                throw new Exception("ERROR: -unknown-");
            }
            if (response.set_wifi_configuration_response.result.error)
            {
                throw new Exception("ERROR: " + response.set_wifi_configuration_response.result.error_text);
            }
        }


        public proto.GetWiFiConfigurationResponse GetWifiConfiguration()
        {
            // Same API level 10 requirement as setting the configuration; older firmware throws
            // before any request is sent.
            if (this.GetApiLevel().api_level < 10)
            {
                throw new NotSupportedException("The firmware of device " + this.GetDeviceInfo().ToString() + " does not support getting wifi configuration.");
            }

            proto.Request request = new proto.Request();
            request.get_wifi_configuration_request = new GetWiFiConfigurationRequest();
            proto.Response response = SendRequest(request);

            if (response == null)
            {
                throw new Exception("ERROR: -unknown-");
            }
            if (response.get_wifi_configuration_response.result.error)
            {
                throw new Exception("ERROR: " + response.get_wifi_configuration_response.result.error_text);
            }
            return response.get_wifi_configuration_response;
        }

        #endregion


    }
}
