// Stand-in of Xilium.CefGlue: the browser, its frame and the handlers SystemCenterClient supplies.
// The frame fetches a page through a registered scheme handler, or with a plain HTTP GET, and
// hands its text to the browser's host control; nothing is rendered.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Xilium.CefGlue
{
    public sealed class CefBrowser
    {
        private readonly CefFrame _mainFrame;
        private int _navigation;

        internal CefBrowser(Action<string, string> showPage)
        {
            _mainFrame = new CefFrame(this, showPage);
        }

        public CefFrame GetMainFrame()
        {
            return _mainFrame;
        }

        /// <summary>A page still loading is not shown any more.</summary>
        public void StopLoad()
        {
            Interlocked.Increment(ref _navigation);
        }

        internal int Navigation
        {
            get { return _navigation; }
        }
    }

    public sealed class CefFrame
    {
        private const int ReadSize = 4096;

        private readonly CefBrowser _browser;
        private readonly Action<string, string> _showPage;

        internal CefFrame(CefBrowser browser, Action<string, string> showPage)
        {
            _browser = browser;
            _showPage = showPage;
        }

        /// <summary>Fetches the page on a worker thread; may be called from any thread.</summary>
        public void LoadUrl(string url)
        {
            int navigation = _browser.Navigation;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                string text = Fetch(url);
                if (navigation == _browser.Navigation)
                    _showPage(url, text);
            });
        }

        private string Fetch(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
                return "Invalid URL";

            var factory = CefRuntime.FindFactory(uri.Scheme);
            if (factory != null)
                return FetchThroughHandler(factory, uri);

            try
            {
                using (var client = new WebClient())
                    return client.DownloadString(uri);
            }
            catch (WebException ex)
            {
                return ex.Message;
            }
        }

        private string FetchThroughHandler(CefSchemeHandlerFactory factory, Uri uri)
        {
            var request = new CefRequest { Url = uri.ToString() };
            var handler = factory.Create(_browser, this, uri.Scheme, request);
            var callback = new CefCallback();
            if (handler == null || !handler.ProcessRequest(request, callback))
                return "Request refused";
            callback.Wait();
            if (callback.Cancelled)
                return "Request cancelled";

            var response = new CefResponse();
            long length;
            string redirectUrl;
            // The length the handler reports is ignored in this stub; the body is simply read
            // until the handler stops.
            handler.GetResponseHeaders(response, out length, out redirectUrl);
            if (!string.IsNullOrEmpty(redirectUrl))
                return Fetch(redirectUrl);

            var body = new MemoryStream();
            int bytesRead;
            // In CEF a handler may return true with bytesRead 0 and later call the callback to
            // resume. This stub instead ends at the first empty read and never waits on the
            // callback it passes.
            while (handler.ReadResponse(body, ReadSize, out bytesRead, new CefCallback()) && bytesRead > 0)
            {
            }
            return string.Format("{0} {1} {2}\r\n{3}", response.Status, response.StatusText, response.MimeType, Encoding.UTF8.GetString(body.ToArray()));
        }
    }

    public abstract class CefRequestHandler
    {
    }

    public abstract class CefDisplayHandler
    {
        protected virtual bool OnConsoleMessage(CefBrowser browser, string message, string source, int line)
        {
            return false;
        }
    }

    public sealed class CefContextMenuParams
    {
    }

    public sealed class CefMenuModel
    {
    }

    public abstract class CefContextMenuHandler
    {
        protected virtual void OnBeforeContextMenu(CefBrowser browser, CefFrame frame, CefContextMenuParams state, CefMenuModel model)
        {
        }
    }

    public sealed class CefDownloadItem
    {
        public string FullPath { get; internal set; }
        public bool IsInProgress { get; internal set; }
        public int PercentComplete { get; internal set; }
    }

    public sealed class CefBeforeDownloadCallback
    {
        /// <summary>
        /// Empty in this stub; in CefGlue, Continue lets the download go ahead to downloadPath.
        /// </summary>
        public void Continue(string downloadPath, bool showDialog)
        {
        }
    }

    public sealed class CefDownloadItemCallback
    {
    }

    /// <summary>The stand-in browser starts no downloads, so these are never called.</summary>
    public abstract class CefDownloadHandler
    {
        protected virtual void OnBeforeDownload(CefBrowser browser, CefDownloadItem downloadItem, string suggestedName, CefBeforeDownloadCallback callback)
        {
        }

        protected virtual void OnDownloadUpdated(CefBrowser browser, CefDownloadItem downloadItem, CefDownloadItemCallback callback)
        {
        }
    }
}
