/*
 * Sends each browser download to the user's Downloads folder and passes progress updates to the
 * owning WebBrowser as DownloadEventArgs, which carry the item's full path, its in-progress flag
 * and its percent complete.
 */
using System;
using System.IO;
using Xilium.CefGlue;

namespace SystemCenter.Client.Cef {
    class DownloadHandler : CefDownloadHandler {
        readonly WebBrowser _webBrowser;

        public DownloadHandler(WebBrowser webBrowser) {
            _webBrowser = webBrowser;
        }

        protected override void OnBeforeDownload(CefBrowser browser, CefDownloadItem downloadItem, string suggestedName, CefBeforeDownloadCallback callback) {
            string path = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.Personal)) + "\\Downloads\\" + suggestedName;
            callback.Continue(path, true);
        }

        protected override void OnDownloadUpdated(CefBrowser browser, CefDownloadItem downloadItem, CefDownloadItemCallback callback) {
            if( _webBrowser != null ) {
                _webBrowser.OnDownloadStatusChanged(new DownloadEventArgs {
                    FileName = downloadItem.FullPath,
                    IsInProgress = downloadItem.IsInProgress,
                    Progress = downloadItem.PercentComplete
                });
            }
        }
    }

    class DownloadEventArgs : EventArgs {
        public int Progress { get; set; }
        public bool IsInProgress { get; set; }
        public string FileName { get; set; }
    }
}
