/*
 * The main window: a browser filling the form, whose URL the presenter sets through IMainFormView.
 * The constructor builds one instance manager and hands it to the presenter and to both discovery
 * services, so instances found on localhost or by Bonjour end up in the same manager. WndProc
 * brings the window forward when a second copy posts the show message.
 */
using System;
using System.Windows.Forms;

namespace SystemCenter.Client.Views
{
    /// <summary>
    /// The main window: one browser that shows the System Center instance the presenter chooses.
    /// </summary>
    internal class MainForm : Form, IMainFormView
    {
        private readonly Cef.WebBrowser browser;
        private readonly MainFormPresenter presenter;
        private readonly LocalhostDiscoveryService localhostDiscovery;
        private readonly BonjourDiscoveryService bonjourDiscovery;

        /// <summary>
        /// The message a second copy posts; 0 where user32 does not exist, and no message is 0.
        /// </summary>
        private readonly int showMessage;

        public MainForm()
        {
            Text = "Galvonia System Center";
            Width = 1024;
            Height = 768;

            browser = new Cef.WebBrowser { Dock = DockStyle.Fill };
            Controls.Add(browser);

            var manager = new SystemCenterInstanceManager(new SystemCenterRequest(new HttpClient()));
            presenter = new MainFormPresenter(this, manager);
            localhostDiscovery = new LocalhostDiscoveryService(manager);
            bonjourDiscovery = new BonjourDiscoveryService(manager);

            showMessage = NativeMethods.WM_SHOWS_SYSTEMCENTER_CLIENT;
        }

        public void SetBrowserUrl(Uri url)
        {
            browser.NavigateTo(url.ToString());
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Called here rather than in the constructor, so the presenter starts only after the
            // window and its browser are on screen.
            presenter.ViewCreated();
        }

        protected override void WndProc(ref Message m)
        {
            if (showMessage != 0 && m.Msg == showMessage)
            {
                if (WindowState == FormWindowState.Minimized)
                    WindowState = FormWindowState.Normal;
                Activate();
            }
            // base.WndProc still runs for the show message too, so the form's normal message
            // handling is never skipped.
            base.WndProc(ref m);
        }
    }
}
