using System;
using System.IO;
using System.Net;

namespace GALVONIA.Devices.OM7.Network
{
    /// <summary>
    /// Talks to the REST interface of a cradle: Init finds the cradle, Update sends it a new
    /// firmware file. Both report failure by returning false.
    /// </summary>
    public class RESTService
    {
        private const int TIMEOUT_MS = 10000;
        private const int CHUNK_SIZE = 65536;

        private Uri _baseUri;

        /// <summary>
        /// Keeps the cradle's base address and asks it GET api/info; true when it answers 200.
        /// </summary>
        public bool Init(IPAddress address)
        {
            // UriBuilder puts an IPv6 address in brackets.
            _baseUri = new UriBuilder(Uri.UriSchemeHttp, address.ToString()).Uri;

            try
            {
                var request = (HttpWebRequest)WebRequest.Create(new Uri(_baseUri, "api/info"));
                request.Timeout = TIMEOUT_MS;
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the firmware file with POST api/firmware, writing the upload progress in percent
        /// and then the cradle's answer to progress; true only when the cradle answers 200.
        /// </summary>
        public bool Update(string firmwarePath, TextWriter progress)
        {
            if (_baseUri == null)
                return false;

            try
            {
                var request = (HttpWebRequest)WebRequest.Create(new Uri(_baseUri, "api/firmware"));
                request.Method = "POST";
                request.ContentType = "application/octet-stream";
                request.Timeout = TIMEOUT_MS;
                // Not buffered, so the progress follows what really goes out.
                request.AllowWriteStreamBuffering = false;

                using (var file = File.OpenRead(firmwarePath))
                {
                    request.ContentLength = file.Length;
                    using (var body = request.GetRequestStream())
                    {
                        var buffer = new byte[CHUNK_SIZE];
                        long sent = 0;
                        int lastPercent = -1;
                        int read;
                        while ((read = file.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            body.Write(buffer, 0, read);
                            sent += read;
                            int percent = (int)(sent * 100 / file.Length);
                            if (percent != lastPercent)
                            {
                                progress.WriteLine("{0}%", percent);
                                lastPercent = percent;
                            }
                        }
                    }
                }

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    WriteAnswer(response, progress);
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (WebException ex)
            {
                var response = ex.Response as HttpWebResponse;
                if (response != null)
                {
                    WriteAnswer(response, progress);
                    response.Close();
                }
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }

        private static void WriteAnswer(HttpWebResponse response, TextWriter progress)
        {
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                progress.WriteLine("{0} {1}", (int)response.StatusCode, reader.ReadToEnd());
            }
        }
    }
}
