// Stand-in of Xilium.CefGlue: scheme handling. A frame asks the factory registered for a URL's
// scheme for a resource handler, which is asked to process the request, then for the response
// headers, and then to read the body in pieces.
using System.IO;
using System.Threading;

namespace Xilium.CefGlue
{
    public sealed class CefRequest
    {
        public string Url { get; set; }
    }

    public sealed class CefResponse
    {
        public int Status { get; set; }
        public string StatusText { get; set; }
        public string MimeType { get; set; }
    }

    /// <summary>Lets a handler say, from any thread, that its request may go on or is cancelled.</summary>
    public sealed class CefCallback
    {
        private readonly ManualResetEvent _done = new ManualResetEvent(false);

        internal bool Cancelled { get; private set; }

        public void Continue()
        {
            _done.Set();
        }

        public void Cancel()
        {
            Cancelled = true;
            _done.Set();
        }

        internal void Wait()
        {
            _done.WaitOne();
        }
    }

    public abstract class CefSchemeHandlerFactory
    {
        protected internal abstract CefResourceHandler Create(CefBrowser browser, CefFrame frame, string schemeName, CefRequest request);
    }

    public abstract class CefResourceHandler
    {
        /// <summary>Starts on the request; returns false to refuse it, else calls callback.Continue once the headers are known.</summary>
        protected internal abstract bool ProcessRequest(CefRequest request, CefCallback callback);

        /// <summary>Fills in status and MIME type; responseLength is the body's length, or -1 when unknown.</summary>
        protected internal abstract void GetResponseHeaders(CefResponse response, out long responseLength, out string redirectUrl);

        /// <summary>Writes at most bytesToRead bytes of the body; returns false once the body is complete.</summary>
        protected internal abstract bool ReadResponse(Stream response, int bytesToRead, out int bytesRead, CefCallback callback);
    }
}
