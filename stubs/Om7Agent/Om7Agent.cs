// Stand-in of an OM7 handheld's System Center Agent (SCA): no handheld can be had here. It listens
// on TCP port 7005 and answers the requests that GALVONIA.Devices.OM7 sends, one Request per
// connection, each message framed with a Base128 length prefix as ScaConnection frames them. Its
// state lives in memory, and a folder on disk stands for the handheld's file system.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GALVONIA.Devices.OM7.SCA.proto;
using ProtoBuf;
using FileInfo = GALVONIA.Devices.OM7.SCA.proto.FileInfo;

namespace Om7Agent
{
    public class Agent : IDisposable
    {
        public const int Port = 7005;
        private const int ChunkSize = 1048576;
        private const string DefaultDeviceName = "OM7 stand-in";
        private const string DefaultLauncher = "com.galvonia.priletor.maxclient";

        private readonly TcpListener _listener;
        private readonly Thread _thread;
        private readonly object _lock = new object();
        private readonly List<string> _log = new List<string>();

        private string _deviceName;
        private string _launcher;
        private Mode _radioMode;
        private bool _logging;

        /// <param name="root">the folder that stands for the handheld's file system</param>
        public Agent(string root, IPAddress address = null, int port = Port)
        {
            Root = Path.GetFullPath(root);
            SerialNumber = "OM7SIM0001";
            ReleaseVersion = "1.0.4";
            ApiLevel = 13;
            InCradle = true;
            Directory.CreateDirectory(Root);
            RestoreDefaults();

            _listener = new TcpListener(address ?? IPAddress.Loopback, port);
            _listener.Start();
            _thread = new Thread(Accept) { IsBackground = true };
            _thread.Start();
        }

        public string Root { get; private set; }
        public string SerialNumber { get; set; }
        public string ReleaseVersion { get; set; }
        public int ApiLevel { get; set; }
        /// <summary>Out of its cradle, the handheld answers the cradle-info request with an error.</summary>
        public bool InCradle { get; set; }

        /// <summary>What the agent has done, one line per request.</summary>
        public string[] Log
        {
            get { lock (_lock) return _log.ToArray(); }
        }

        private void RestoreDefaults()
        {
            _deviceName = DefaultDeviceName;
            _launcher = DefaultLauncher;
            _radioMode = Mode.MAX;
            _logging = false;
        }

        private void Record(string format, params object[] args)
        {
            string line = string.Format(format, args);
            Console.WriteLine(line);
            lock (_lock)
                _log.Add(DateTime.Now.ToString("s") + " " + line);
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    // A connection closed without a request (a port probe) reads as null.
                    var request = Serializer.DeserializeWithLengthPrefix<Request>(stream, PrefixStyle.Base128);
                    if (request == null)
                        return;

                    foreach (var response in Handle(request))
                        Serializer.SerializeWithLengthPrefix(stream, response, PrefixStyle.Base128);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("om7 agent: connection dropped: " + ex.Message);
                }
            }
        }

        private static Result Ok()
        {
            return new Result();
        }

        private static Result Error(string text)
        {
            return new Result { error = true, error_text = text };
        }

        /// <summary>Maps a path on the handheld below the root folder.</summary>
        private string Local(string remotePath)
        {
            return Path.Combine(Root, (remotePath ?? "").TrimStart('/'));
        }

        private IEnumerable<Response> Handle(Request request)
        {
            if (request.get_file_request != null)
                return GetFile(request.get_file_request.URI);

            var response = new Response();
            lock (_lock)
            {
                if (request.get_device_info_request != null)
                {
                    Record("get_device_info");
                    response.get_device_info_response = new GetDeviceInfoResponse
                    {
                        device_name = _deviceName,
                        fenvivia_release_version = ReleaseVersion,
                        serial_number = SerialNumber,
                        system_center_agent_version = ReleaseVersion,
                        deviceType = DeviceType.STANDARD
                    };
                }
                else if (request.get_api_level_request != null)
                {
                    Record("get_api_level: {0}", ApiLevel);
                    response.get_api_level_response = new GetApiLevelResponse { result = Ok(), api_level = ApiLevel };
                }
                else if (request.get_launcher_packagename_request != null)
                {
                    Record("get_launcher_packagename: {0}", _launcher);
                    response.get_launcher_packagename_response = new GetLauncherPackagenameResponse { result = Ok(), package_name = _launcher };
                }
                else if (request.get_current_radio_mode_request != null)
                {
                    Record("get_current_radio_mode: {0}", _radioMode);
                    response.get_current_radio_mode_response = new GetCurrentRadioModeResponse { result = Ok(), current_mode = _radioMode };
                }
                else if (request.get_cradle_info_request != null)
                {
                    Record("get_cradle_info: {0}", InCradle ? "in cradle" : "not in cradle");
                    response.get_cradle_info_response = new GetCradleInfoResponse { result = InCradle ? Ok() : Error("not in cradle") };
                }
                else if (request.reboot_handheld_request != null)
                {
                    // Nothing restarts here: the request is only logged and answered with success.
                    // The in-memory state and the root folder stay as they were, and the listener
                    // keeps accepting connections.
                    Record("reboot_handheld");
                    response.reboot_handheld_response = new RebootHandheldResponse { result = Ok() };
                }
                else if (request.factory_reset_request != null)
                {
                    Record("factory_reset");
                    foreach (var dir in Directory.GetDirectories(Root))
                        Directory.Delete(dir, true);
                    foreach (var file in Directory.GetFiles(Root))
                        File.Delete(file);
                    RestoreDefaults();
                    response.factory_reset_response = new FactoryResetResponse { result = Ok() };
                }
                else if (request.get_logging_status_request != null)
                {
                    Record("get_logging_status: {0}", _logging);
                    response.get_logging_status_response = new GetLoggingStatusResponse { result = Ok(), logging_enabled = _logging };
                }
                else if (request.set_logging_status_request != null)
                {
                    _logging = request.set_logging_status_request.logging_enabled;
                    Record("set_logging_status: {0}", _logging);
                    response.set_logging_status_response = new SetLoggingStatusResponse { result = Ok() };
                }
                else if (request.show_screen_request != null)
                {
                    // No screen exists here: the header and text, or the closing of the screen,
                    // only go into the log.
                    var screen = request.show_screen_request;
                    if (screen.close_screen)
                        Record("show_screen: screen closed");
                    else
                        Record("show_screen: {0} | {1}", screen.header, screen.text);
                    response.show_screen_response = new ShowScreenResponse { result = Ok() };
                }
                else if (request.set_date_time_request != null)
                {
                    // The clock is not set: the timestamp, read as milliseconds since 1970 UTC,
                    // and the time zone code are only logged.
                    var time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(request.set_date_time_request.unix_timestamp);
                    Record("set_date_time: {0:s} {1}", time, request.set_date_time_request.timezone_code);
                    response.set_date_time_response = new SetDateTimeResponse { result = Ok() };
                }
                else if (request.list_directory_or_file_request != null)
                    response.list_directory_or_file_response = ListDirectoryOrFile(request.list_directory_or_file_request.path);
                else if (request.create_directory_request != null)
                    response.create_directory_response = new CreateDirectoryResponse { result = CreateDirectory(request.create_directory_request) };
                else if (request.remove_directory_or_file_request != null)
                    response.remove_directory_or_file_response = new RemoveDirectoryOrFileResponse { result = Remove(request.remove_directory_or_file_request.path) };
                else if (request.send_file_request != null)
                    response.send_file_response = new SendFileResponse { result = ReceiveChunk(request.send_file_request) };
                else if (request.upload_log_files_request != null)
                    response.upload_log_files_response = UploadLogFiles(request.upload_log_files_request.dont_upload);
                else
                    Record("unsupported request");
            }
            return new[] { response };
        }

        private ListDirectoryOrFileResponse ListDirectoryOrFile(string path)
        {
            Record("list_directory_or_file: {0}", path);
            var answer = new ListDirectoryOrFileResponse { result = Ok() };
            string local = Local(path);
            if (File.Exists(local))
            {
                answer.files.Add(new FileInfo { name = Path.GetFileName(local), length = new System.IO.FileInfo(local).Length });
            }
            else if (Directory.Exists(local))
            {
                foreach (var dir in Directory.GetDirectories(local))
                    answer.files.Add(new FileInfo { name = Path.GetFileName(dir), is_directory = true });
                foreach (var file in Directory.GetFiles(local))
                    answer.files.Add(new FileInfo { name = Path.GetFileName(file), length = new System.IO.FileInfo(file).Length });
            }
            else
            {
                answer.result = Error(path + ": No such file or directory");
            }
            return answer;
        }

        private Result CreateDirectory(CreateDirectoryRequest request)
        {
            Record("create_directory: {0} (parents: {1})", request.path, request.create_parents);
            string local = Local(request.path);
            if (!request.create_parents && !Directory.Exists(Path.GetDirectoryName(local.TrimEnd('/'))))
                return Error(request.path + ": No such file or directory");
            Directory.CreateDirectory(local);
            return Ok();
        }

        private Result Remove(string path)
        {
            Record("remove_directory_or_file: {0}", path);
            string local = Local(path);
            if (File.Exists(local))
                File.Delete(local);
            else if (Directory.Exists(local))
                Directory.Delete(local, true);
            else
                return Error(path + ": No such file or directory");
            return Ok();
        }

        private Result ReceiveChunk(SendFileRequest chunk)
        {
            Record("send_file: {0} {1} ({2} bytes)", chunk.destination_path, chunk.chunk_type, chunk.file_content == null ? 0 : chunk.file_content.Length);
            string local = Local(chunk.destination_path);
            if (!Directory.Exists(Path.GetDirectoryName(local)))
                return Error(chunk.destination_path + ": No such file or directory");

            FileMode mode;
            switch (chunk.chunk_type)
            {
                case ChunkType.CHUNK_FIRST:
                case ChunkType.CHUNK_SINGLE:
                    mode = FileMode.Create;
                    break;
                case ChunkType.CHUNK_OTHER:
                case ChunkType.CHUNK_LAST:
                    if (!File.Exists(local))
                        return Error(chunk.destination_path + ": transfer was not started");
                    mode = FileMode.Append;
                    break;
                default:
                    return Error("unknown chunk type");
            }

            using (var file = new FileStream(local, mode))
                if (chunk.file_content != null)
                    file.Write(chunk.file_content, 0, chunk.file_content.Length);
            return Ok();
        }

        private IEnumerable<Response> GetFile(string path)
        {
            Record("get_file: {0}", path);
            string local = Local(path);
            if (!File.Exists(local))
            {
                yield return new Response { get_file_response = new GetFileResponse { result = Error(path + ": No such file or directory") } };
                yield break;
            }

            byte[] data = File.ReadAllBytes(local);
            int chunks = Math.Max(1, (data.Length + ChunkSize - 1) / ChunkSize);
            for (int i = 0; i < chunks; i++)
            {
                int offset = i * ChunkSize;
                var content = new byte[Math.Min(ChunkSize, data.Length - offset)];
                Buffer.BlockCopy(data, offset, content, 0, content.Length);
                var chunk = new GetFileResponse
                {
                    result = Ok(),
                    file_content = content,
                    chunk_type = chunks == 1 ? ChunkType.CHUNK_SINGLE : i == 0 ? ChunkType.CHUNK_FIRST : i == chunks - 1 ? ChunkType.CHUNK_LAST : ChunkType.CHUNK_OTHER
                };
                yield return new Response { get_file_response = chunk };
            }
        }

        /// <summary>Writes what the agent has done into a zip archive on its file system.</summary>
        private UploadLogFilesResponse UploadLogFiles(bool dontUpload)
        {
            Record("upload_log_files (dont_upload: {0})", dontUpload);
            const string remote = "/data/logs/logs.zip";
            string local = Local(remote);
            Directory.CreateDirectory(Path.GetDirectoryName(local));

            using (var archive = ZipFile.Open(local, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(archive.CreateEntry("agent.log").Open(), Encoding.UTF8))
                foreach (var line in _log)
                    writer.WriteLine(line);

            var answer = new UploadLogFilesResponse { result = Ok() };
            if (dontUpload)
            {
                answer.filename = remote;
            }
            else
            {
                answer.logs = File.ReadAllBytes(local);
                File.Delete(local);
            }
            return answer;
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        /// <summary>Om7Agent FOLDER [API-LEVEL]: serves on 127.0.0.1:7005 until the process ends.</summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Usage: Om7Agent FOLDER [API-LEVEL, default 13]");
                return 1;
            }

            using (var agent = new Agent(args[0]))
            {
                if (args.Length > 1)
                    agent.ApiLevel = int.Parse(args[1]);
                Console.WriteLine("OM7 agent stand-in on 127.0.0.1:{0}, file system in {1}, API level {2}", Port, agent.Root, agent.ApiLevel);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
