/*
 * Answers CEF's handler lookups for a browser with the context-menu, display and download handlers
 * given to the constructor. It also defines the two minimal handlers that WebBrowser creates.
 */
using Xilium.CefGlue;
using Xilium.CefGlue.WindowsForms;

namespace SystemCenter.Client.Cef {

    class WebClient : CefWebClient {

        // Cef
        private CefContextMenuHandler _contextMenuHandler;
        private CefDisplayHandler _displayHandler;
        private CefRequestHandler _requestHandler;
        private CefDownloadHandler _downloadHandler;

        public WebClient(CefWebBrowser core, CefContextMenuHandler contextMenuHandler, CefDisplayHandler displayHandler, CefDownloadHandler downloadHandler) : base(core) {
            _contextMenuHandler = contextMenuHandler;
            _displayHandler = displayHandler;
            _downloadHandler = downloadHandler;
        }

        protected override CefContextMenuHandler GetContextMenuHandler() {
            return _contextMenuHandler;
        }

        protected override CefDisplayHandler GetDisplayHandler() {
            return _displayHandler;
        }

        protected override CefDownloadHandler GetDownloadHandler() {
            return _downloadHandler;
        }
    }

    class ContextMenuHandler : CefContextMenuHandler {
        /// <summary>
        /// The body is empty and leaves the menu model unchanged, so CEF shows its default context
        /// menu items.
        /// </summary>
        protected override void OnBeforeContextMenu(CefBrowser browser, CefFrame frame, CefContextMenuParams state, CefMenuModel model) {

        }
    }

    class DisplayHandler : CefDisplayHandler {
        protected override bool OnConsoleMessage(CefBrowser browser, string message, string source, int line) {
            // Returning true marks every console message as handled, which stops CEF from writing
            // it to its own console output.
            return true;
        }
    }
}
