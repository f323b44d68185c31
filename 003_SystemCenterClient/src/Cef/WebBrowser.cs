/*
 * Windows Forms CEF browser control that wires its own context-menu, display and download handlers
 * into a WebClient. It loads URLs and raises download progress again as the DownloadStatusChanged
 * event.
 */
using System;
using Xilium.CefGlue.WindowsForms;

namespace SystemCenter.Client.Cef {
    class WebBrowser : CefWebBrowser {
        private object lck = new object();

        protected override CefWebClient CreateWebClient() {
            var contextMenuHandler = new ContextMenuHandler();
            var displayHandler = new DisplayHandler();
            var downloadHandler = new DownloadHandler(this);

            return new WebClient(this, contextMenuHandler, displayHandler, downloadHandler);
        }

        public void NavigateTo(string url) {
            url = url.TrimStart();
            lock(lck) {
                // Until the native browser exists, the URL is stored as StartUrl instead of being
                // loaded. The lock keeps the check and the load or assignment together when
                // callers run concurrently.
                if( Browser != null ) {
                    Browser.StopLoad();
                    Browser.GetMainFrame().LoadUrl(url);
                } else {
                    StartUrl = url;
                }
            }
        }

        public event EventHandler<DownloadEventArgs> DownloadStatusChanged;

        public void OnDownloadStatusChanged(DownloadEventArgs args) {
            if( DownloadStatusChanged != null ) DownloadStatusChanged(this, args);
        }

    }
}
