// Stand-in of Xilium.CefGlue.WindowsForms: the browser control. When its handle is created it
// creates its CefBrowser, asks CreateWebClient for its client and loads StartUrl. A loaded page is
// shown as its URL and text in a read-only text box; nothing is rendered beyond that.
using System;
using System.Windows.Forms;

namespace Xilium.CefGlue.WindowsForms
{
    public class CefWebBrowser : Control
    {
        private readonly TextBox _page = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };

        public CefWebBrowser()
        {
            Controls.Add(_page);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            _page.Bounds = ClientRectangle;
        }

        public string StartUrl { get; set; }

        public CefBrowser Browser { get; private set; }

        internal CefWebClient Client { get; private set; }

        protected virtual CefWebClient CreateWebClient()
        {
            return new CefWebClient(this);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Client = CreateWebClient();
            Browser = new CefBrowser(ShowPage);
            if (!string.IsNullOrEmpty(StartUrl))
                Browser.GetMainFrame().LoadUrl(StartUrl);
        }

        /// <summary>Called from the frame's worker thread; moves to the control's thread.</summary>
        private void ShowPage(string url, string text)
        {
            if (IsDisposed || !IsHandleCreated)
                return;
            BeginInvoke((MethodInvoker)(() => _page.Text = url + Environment.NewLine + Environment.NewLine + text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine)));
        }
    }

    public class CefWebClient
    {
        public CefWebClient(CefWebBrowser core)
        {
            Core = core;
        }

        protected CefWebBrowser Core { get; private set; }

        protected virtual CefContextMenuHandler GetContextMenuHandler()
        {
            return null;
        }

        protected virtual CefDisplayHandler GetDisplayHandler()
        {
            return null;
        }

        protected virtual CefDownloadHandler GetDownloadHandler()
        {
            return null;
        }
    }
}
