/*
 * A CEF resource handler that answers one request for a page compiled into the assembly.
 * ProcessRequest loads the whole page, or a small 404 page, into data, sets status, then lets CEF
 * go on. GetResponseHeaders reports that status and length, and ReadResponse hands out data in
 * pieces, keeping its place in offset. offset starts at zero and only grows, so an instance reads
 * its body once.
 */
using System;
using System.IO;
using System.Text;
using Xilium.CefGlue;

namespace SystemCenter.Client.Cef.ResourceHandlers
{
    /// <summary>
    /// Serves the page named by the URL's host (om://scnotfound) from the pages embedded in the
    /// assembly, as text/html; an unknown name answers 404.
    /// </summary>
    internal class EmbeddedResourceHandler : CefResourceHandler
    {
        private const string ResourcePrefix = "SystemCenter.Client.Pages.";

        private byte[] data;
        private int status;
        private int offset;

        protected override bool ProcessRequest(CefRequest request, CefCallback callback)
        {
            var name = new Uri(request.Url).Host;
            using (var page = typeof(EmbeddedResourceHandler).Assembly.GetManifestResourceStream(ResourcePrefix + name + ".html"))
            {
                if (page == null)
                {
                    status = 404;
                    data = Encoding.UTF8.GetBytes("<html><body>Page not found: " + name + "</body></html>");
                }
                else
                {
                    status = 200;
                    var buffer = new MemoryStream();
                    page.CopyTo(buffer);
                    data = buffer.ToArray();
                }
            }
            callback.Continue();
            return true;
        }

        protected override void GetResponseHeaders(CefResponse response, out long responseLength, out string redirectUrl)
        {
            response.Status = status;
            response.StatusText = status == 200 ? "OK" : "Not Found";
            response.MimeType = "text/html";
            responseLength = data.Length;
            redirectUrl = null;
        }

        protected override bool ReadResponse(Stream response, int bytesToRead, out int bytesRead, CefCallback callback)
        {
            // With a 10000-byte page and 4096-byte reads, this yields 4096, 4096, 1808, then 0.
            // The 0 makes ReadResponse return false, which ends the body.
            bytesRead = Math.Min(bytesToRead, data.Length - offset);
            response.Write(data, offset, bytesRead);
            offset += bytesRead;
            return bytesRead > 0;
        }
    }
}
