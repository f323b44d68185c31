// Stand-in of the System Center Service that runs on the user's PC (another program, not part of
// this repository). It answers what MaxMenuCardGui and SystemCenterClient ask of it: GET /api (the
// about document), POST /api/v2/maxmenucards (a menu card as multipart/form-data, kept in its
// store folder) and GET / (a small page naming the instance and listing the stored menu cards).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Bonjour;
using StandIns;

namespace SystemCenterService
{
    public class Service : HttpStandIn
    {
        public const int DefaultPort = 7004;
        public const string Product = "FENVIVIA Galvonia System Center Service";
        public const string Version = "2.0.0";

        // Latin-1 maps each byte to one char and back, so a binary body can be searched as text.
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        private DNSSDService _registration;

        public Service(string storeFolder, int port = DefaultPort, string name = null)
            : base("http://localhost:" + port + "/", "http://127.0.0.1:" + port + "/")
        {
            Store = Directory.CreateDirectory(storeFolder).FullName;
            Port = port;
            Name = name ?? Environment.MachineName;
        }

        public string Store { get; private set; }
        public int Port { get; private set; }
        public string Name { get; private set; }

        /// <summary>Registers the service through Bonjour as an HTTP service on localhost.</summary>
        public void Announce(string serviceName)
        {
            _registration = new DNSSDService().Register(0, 0, serviceName, "_http._tcp", null, "localhost", (ushort)Port, new TXTRecord(), new DNSSDEventManager());
        }

        protected override void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            string path = request.Url.AbsolutePath.TrimEnd('/');

            if (request.HttpMethod == "GET" && path == "/api")
            {
                Answer(context, 200, "application/json", string.Format(
                    "{{\"copyright\":\"stand-in\",\"instalationName\":\"{0}\",\"product\":\"{1}\",\"version\":\"{2}\"}}",
                    HttpUtility.JavaScriptStringEncode(Name), Product, Version));
            }
            else if (request.HttpMethod == "POST" && path == "/api/v2/maxmenucards")
            {
                string stored = StoreFilePart(request);
                if (stored == null)
                    Answer(context, 400, "text/plain", "no file part in the request");
                else
                    Answer(context, 200, "text/plain", "stored " + stored);
            }
            else if (request.HttpMethod == "GET" && path == "")
            {
                var cards = Directory.GetFiles(Store).Select(f => "<li>" + HttpUtility.HtmlEncode(Path.GetFileName(f)) + "</li>");
                Answer(context, 200, "text/html", string.Format(
                    "<html><head><title>System Center - {0}</title></head><body><h1>System Center - {0}</h1><h2>Menu cards</h2><ul>{1}</ul></body></html>",
                    HttpUtility.HtmlEncode(Name), string.Concat(cards)));
            }
            else
            {
                Answer(context, 404, "text/plain", "not found");
            }
        }

        /// <summary>Stores the first part of a multipart body that has a file name; returns that name, or null.</summary>
        private string StoreFilePart(HttpListenerRequest request)
        {
            var boundary = Regex.Match(request.ContentType ?? "", "boundary=\"?([^\";]+)\"?");
            if (!boundary.Success)
                return null;

            var buffer = new MemoryStream();
            request.InputStream.CopyTo(buffer);
            string body = Latin1.GetString(buffer.ToArray());

            foreach (var part in body.Split(new[] { "--" + boundary.Groups[1].Value }, StringSplitOptions.None))
            {
                int headersEnd = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (headersEnd < 0)
                    continue;
                var fileName = Regex.Match(part.Substring(0, headersEnd), "filename=\"([^\"]*)\"", RegexOptions.IgnoreCase);
                if (!fileName.Success || fileName.Groups[1].Value == "")
                    continue;

                // The content runs to the CRLF that precedes the next boundary.
                string content = part.Substring(headersEnd + 4);
                if (content.EndsWith("\r\n"))
                    content = content.Substring(0, content.Length - 2);

                string name = Path.GetFileName(fileName.Groups[1].Value);
                File.WriteAllBytes(Path.Combine(Store, name), Latin1.GetBytes(content));
                return name;
            }
            return null;
        }

        public override void Dispose()
        {
            if (_registration != null)
                _registration.Stop();
            base.Dispose();
        }

        /// <summary>
        /// SystemCenterService [--port PORT] [--name NAME] [--store FOLDER] [--announce NAME]:
        /// serves until the process ends or is interrupted.
        /// </summary>
        public static int Main(string[] args)
        {
            int port = DefaultPort;
            string name = null, announce = null;
            string store = Path.Combine(Path.GetTempPath(), "SystemCenterService", "maxmenucards");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--name": name = args[i + 1]; break;
                    case "--store": store = args[i + 1]; break;
                    case "--announce": announce = args[i + 1]; break;
                    default:
                        Console.WriteLine("Usage: SystemCenterService [--port PORT] [--name NAME] [--store FOLDER] [--announce NAME]");
                        return 1;
                }
            }

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            using (var service = new Service(store, port, name))
            {
                if (announce != null)
                    service.Announce(announce);
                Console.WriteLine("System Center Service stand-in '{0}' on http://localhost:{1}/, menu cards kept in {2}{3}",
                    service.Name, port, service.Store, announce != null ? ", announced as " + announce : "");
                stop.WaitOne();
            }
            return 0;
        }
    }
}
