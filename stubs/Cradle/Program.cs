// Stand-in of a cradle's REST interface: no cradle can be had here. It answers the two calls that
// GALVONIA.Devices.OM7.Network.RESTService makes (GET /api/info, POST /api/firmware) and keeps the
// firmware it receives as a file in its folder. It installs nothing.
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Threading;
using StandIns;

namespace Cradle
{
    /// <summary>
    /// The firmware is only kept as a file in FirmwarePath, replacing the one before, and is never
    /// installed; GET /api/info then reports the MD5 of that file as the cradle's firmware, or an
    /// empty string before any upload.
    /// </summary>
    public class CradleServer : HttpStandIn
    {
        public const string DefaultPrefix = "http://127.0.0.1:80/";

        public CradleServer(string folder, string prefix = DefaultPrefix)
            : base(prefix)
        {
            Directory.CreateDirectory(folder);
            FirmwarePath = Path.Combine(folder, "firmware.bin");
        }

        /// <summary>Where the firmware last received is kept.</summary>
        public string FirmwarePath { get; private set; }

        protected override void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            string path = request.Url.AbsolutePath.TrimEnd('/');

            if (request.HttpMethod == "GET" && path == "/api/info")
            {
                string firmware = File.Exists(FirmwarePath) ? Md5(File.ReadAllBytes(FirmwarePath)) : "";
                Answer(context, 200, "application/json", string.Format("{{\"name\":\"cradle stand-in\",\"firmware_md5\":\"{0}\"}}", firmware));
            }
            else if (request.HttpMethod == "POST" && path == "/api/firmware")
            {
                var body = new MemoryStream();
                request.InputStream.CopyTo(body);
                if (body.Length == 0)
                {
                    Answer(context, 400, "application/json", "{\"error\":\"no firmware in the request body\"}");
                    return;
                }

                byte[] firmware = body.ToArray();
                File.WriteAllBytes(FirmwarePath, firmware);
                Answer(context, 200, "application/json", string.Format("{{\"bytes\":{0},\"md5\":\"{1}\"}}", firmware.Length, Md5(firmware)));
            }
            else
            {
                Answer(context, 404, "application/json", "{\"error\":\"not found\"}");
            }
        }

        private static string Md5(byte[] data)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "").ToLower();
        }

        /// <summary>Cradle FOLDER [PREFIX]: serves until the process ends.</summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Usage: Cradle FOLDER [PREFIX, default {0}]", DefaultPrefix);
                return 1;
            }

            using (new CradleServer(args[0], args.Length > 1 ? args[1] : DefaultPrefix))
            {
                Console.WriteLine("cradle stand-in listening on {0}, firmware kept in {1}", args.Length > 1 ? args[1] : DefaultPrefix, args[0]);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
