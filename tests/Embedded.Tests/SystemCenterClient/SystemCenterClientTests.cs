/*
 * Tests the SystemCenter.Client instance manager, Bonjour discovery and main window against the
 * Service on port 7004. It also tests the om: pages that the client serves itself. Forms are shown
 * for real. WaitFor pumps the WinForms message loop every 20 ms, for up to 15 seconds, until a
 * condition holds, because the page is filled in while messages are processed. PageShown reads the
 * form's single TextBox, which carries the address and text of the page the browser shows.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SystemCenter.Client;
using SystemCenter.Client.Views;
using Service = SystemCenterService.Service;
using Xilium.CefGlue;
using Xunit;

namespace Embedded.Tests.SystemCenterClient
{
    [Collection("SystemCenterService")]
    public class SystemCenterClientTests : IDisposable
    {
        /// <summary>
        /// Only a Service creates this folder, and some tests never start one. That is why Dispose
        /// checks that the folder exists before deleting it.
        /// </summary>
        private readonly string m_store = Path.Combine(Path.GetTempPath(), "scs-" + Guid.NewGuid().ToString("N"));

        public SystemCenterClientTests()
        {
            // As Program does before it opens the main window.
            CefRuntime.RegisterSchemeHandlerFactory("om", null, new DemoAppSchemeHandlerFactory());
        }

        public void Dispose()
        {
            if (Directory.Exists(m_store))
                Directory.Delete(m_store, true);
        }

        private static SystemCenterInstanceManager NewManager()
        {
            return new SystemCenterInstanceManager(new SystemCenterRequest(new HttpClient()));
        }

        private static bool WaitFor(Func<bool> condition)
        {
            // The condition is evaluated once more at the end, so a timeout returns false instead
            // of throwing.
            var until = DateTime.Now.AddSeconds(15);
            while (!condition() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>Shows the control in a window and returns the page its browser shows once it is at the URL.</summary>
        private static string PageShown(Form form, string url)
        {
            form.Show();
            // Single throws if the form holds no TextBox or more than one.
            var page = Descendants(form).OfType<TextBox>().Single();
            WaitFor(() => page.Text.StartsWith(url));
            return page.Text;
        }

        private static Control[] Descendants(Control control)
        {
            // Returns every nested control depth first, each parent before its children.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c))).ToArray();
        }

        [Fact]
        public void InstanceManager_AcceptsOnlySystemCenterInstances()
        {
            var manager = NewManager();
            int raised = 0;
            manager.NewService += (s, e) => raised++;

            using (new Service(m_store))
            {
                // The first add of a running instance returns Added and raises NewService. The
                // same name, port and host again return AllreadyAdded without raising it, so
                // raised stays 1.
                Assert.Equal(AddInstanceResult.Added, manager.AddInstance("Local SCS", 7004, "localhost"));
                Assert.Equal(AddInstanceResult.AllreadyAdded, manager.AddInstance("Local SCS", 7004, "localhost"));
            }
            Assert.Equal(1, raised);
            // About comes from GET /api, whose product field the Service fills from its Product
            // constant.
            Assert.Equal("FENVIVIA Galvonia System Center Service", manager.Services.Single().About.product);

            // Nothing listens on port 7009, so the instance is rejected.
            Assert.Equal(AddInstanceResult.NotSCInstance, manager.AddInstance("Nobody", 7009, "localhost"));

            // This listener on port 7015 answers one request with JSON naming another product. The
            // manager must reject it and raise nothing.
            using (var other = new HttpListener())
            {
                other.Prefixes.Add("http://localhost:7015/");
                other.Start();
                other.BeginGetContext(ar =>
                {
                    var context = other.EndGetContext(ar);
                    var body = Encoding.UTF8.GetBytes("{\"product\":\"Some Other Service\",\"version\":\"1.0\"}");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }, null);
                Assert.Equal(AddInstanceResult.NotSCInstance, manager.AddInstance("Other", 7015, "localhost"));
            }
            Assert.Equal(1, raised);
        }

        [Fact]
        public void MainForm_ShowsTheOnlyInstance()
        {
            // With one running instance that is not announced, the form goes straight to that
            // instance's page.
            using (new Service(m_store))
            using (var form = new MainForm())
                Assert.StartsWith("http://localhost:7004/", PageShown(form, "http://localhost:7004/"));
        }

        [Fact]
        public void MainForm_OffersSelectionWhenAlsoAnnounced()
        {
            using (var service = new Service(m_store))
            {
                service.Announce("Announced SCS");
                using (var form = new MainForm())
                    Assert.StartsWith("om://selectinstance", PageShown(form, "om://selectinstance"));
            }
        }

        [Fact]
        public void MainForm_WithoutInstance_ShowsNotFound()
        {
            using (var form = new MainForm())
                Assert.Contains("No System Center instance was found", PageShown(form, "om://scnotfound"));
        }

        [Fact]
        public void BonjourDiscovery_AddsAnnouncedService()
        {
            var manager = NewManager();
            using (var service = new Service(m_store))
            {
                service.Announce("Bonjour SCS");
                // The discovery object is not kept. It must add the announced service to the
                // manager while WaitFor pumps messages. Services is copied with ToArray before
                // each search.
                new BonjourDiscoveryService(manager);
                Assert.True(WaitFor(() => manager.Services.ToArray().Any(s => s.FullName == "Bonjour SCS")));
            }
            var found = manager.Services.Single(s => s.FullName == "Bonjour SCS");
            // The Url must be built from the registered host localhost and port 7004, with no
            // trailing slash.
            Assert.Equal(new Uri("http://localhost:7004"), found.Url);
        }

        [Fact]
        public void EmbeddedResourceHandler_ServesPagesAnd404()
        {
            using (var form = new Form())
            {
                // The assertions show that the TextBox text carries the status and content type,
                // such as 200 OK text/html, as well as the page body.
                var browser = new global::SystemCenter.Client.Cef.WebBrowser { Dock = DockStyle.Fill, StartUrl = "om://scnotfound" };
                form.Controls.Add(browser);

                var page = PageShown(form, "om://scnotfound");
                Assert.Contains("200 OK text/html", page);
                Assert.Contains("No System Center instance was found on this PC or on the network.", page);

                // An om: address that matches no page must answer 404 with an HTML page.
                browser.NavigateTo("om://nosuchpage");
                Assert.Contains("404 Not Found text/html", PageShown(form, "om://nosuchpage"));
            }
        }
    }
}
