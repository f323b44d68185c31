/*
 * Entry point that keeps one copy of the client running and hosts the CEF browser in the main
 * form. The first copy owns a named mutex, loads and initializes CEF, registers the om scheme,
 * runs the form and then shuts CEF down. A later copy broadcasts a registered window message and
 * exits. If ExecuteProcess returns an exit code, the process was started as a CEF subprocess and
 * ends with that code.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SystemCenter.Client.Cef;
using SystemCenter.Client.Cef.ResourceHandlers;
using Xilium.CefGlue;
using SystemCenter.Client.Views;

namespace SystemCenter.Client
{
    static class Program
    {
        /// <summary>
        /// Created with initial ownership requested, so the first process owns it from the start
        /// and its zero-timeout WaitOne succeeds, while a later process finds it owned and gets
        /// false at once.
        /// </summary>
        static Mutex  mutext = new Mutex(true, "{1CC2290C-55F0-4AC7-97A1-DC9A8C420D50}");
        [STAThread]
        static int Main(string[] args)
        {
            if (mutext.WaitOne(TimeSpan.Zero, true))
            {
                Logger.Log.Info("========================================================================");
                Logger.Log.Info("======== Galvonia System Center 2.0 Windows Client has started! ========");
                Logger.Log.Info("========================================================================");

                try
                {
                    // Load failures show a message and end with a distinct code: 1 for a missing
                    // native library, 2 for a CEF runtime error, 3 for anything else.
                    CefRuntime.Load();
                }
                catch (DllNotFoundException ex)
                {
                    MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 1;
                }
                catch (CefRuntimeException ex)
                {
                    MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 2;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 3;
                }

                var mainArgs = new CefMainArgs(args);
                var app = new App();

                // Execute the secondary process, if any.
                var exitCode = CefRuntime.ExecuteProcess(mainArgs, app, IntPtr.Zero);
                // -1 marks the browser process; any other value is a subprocess result to return.
                if (exitCode != -1)
                    return exitCode;

                var settings = new CefSettings()
                {
                    SingleProcess = false,
                    MultiThreadedMessageLoop = true,
                    LogSeverity = CefLogSeverity.Default,
                    LogFile = "CefGlue.log",
                    BrowserSubprocessPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cefclient.exe"),
                };

                // Initialize CEF.
                CefRuntime.Initialize(mainArgs, settings, app, IntPtr.Zero);
                CefRuntime.RegisterSchemeHandlerFactory("om", null, new DemoAppSchemeHandlerFactory());
                // Create the main window and run it.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // MultiThreadedMessageLoop is true above, so this idle pump is not attached; it is
                // only needed when CEF runs its loop on this thread.
                if (!settings.MultiThreadedMessageLoop)
                {
                    Application.Idle += (sender, e) => CefRuntime.DoMessageLoopWork();
                }
                Application.Run(new MainForm());
                CefRuntime.Shutdown();
                mutext.ReleaseMutex();
                return 0;
            }
            else
            {
                // HWND_BROADCAST posts the registered message to every top-level window, so the
                // running copy's window can react; this copy then exits with 0.
                NativeMethods.PostMessage((IntPtr)NativeMethods.HWND_BROADCAST, NativeMethods.WM_SHOWS_SYSTEMCENTER_CLIENT, IntPtr.Zero, IntPtr.Zero);
                return 0;    
            }
            
        }
    }

    internal sealed class DemoAppSchemeHandlerFactory : CefSchemeHandlerFactory
    {
        /// <summary>
        /// Ignores browser, frame, scheme and request, returning a new handler for each request.
        /// </summary>
        protected override CefResourceHandler Create(CefBrowser browser, CefFrame frame, string schemeName, CefRequest request)
        {
            return new EmbeddedResourceHandler();
        }
    }
}
