// Stand-in of Xilium.CefGlue, the Chromium Embedded Framework for .NET: no browser engine can be had
// here, and none is rebuilt. It holds exactly the types and members that SystemCenterClient uses.
// The runtime keeps the registered schemes and their handler factories, so that a frame can fetch a
// page through them; nothing is rendered.
using System;
using System.Collections.Generic;

namespace Xilium.CefGlue
{
    public class CefRuntimeException : Exception
    {
        public CefRuntimeException(string message)
            : base(message)
        {
        }
    }

    public enum CefLogSeverity
    {
        Default,
        Verbose,
        Info,
        Warning,
        Error,
        Disable = 99
    }

    public sealed class CefMainArgs
    {
        public CefMainArgs(string[] args)
        {
            Args = args;
        }

        public string[] Args { get; private set; }
    }

    public sealed class CefSettings
    {
        public bool SingleProcess { get; set; }
        public bool MultiThreadedMessageLoop { get; set; }
        public CefLogSeverity LogSeverity { get; set; }
        public string LogFile { get; set; }
        public string BrowserSubprocessPath { get; set; }
    }

    public abstract class CefApp
    {
        protected internal virtual CefRenderProcessHandler GetRenderProcessHandler()
        {
            return null;
        }

        protected internal virtual void OnRegisterCustomSchemes(CefSchemeRegistrar registrar)
        {
        }
    }

    public abstract class CefRenderProcessHandler
    {
    }

    public sealed class CefSchemeRegistrar
    {
        public bool AddCustomScheme(string schemeName, bool isStandard, bool isLocal, bool isDisplayIsolated)
        {
            CefRuntime.CustomSchemes.Add(schemeName);
            return true;
        }
    }

    public static class CefRuntime
    {
        internal static readonly HashSet<string> CustomSchemes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, CefSchemeHandlerFactory> Factories = new Dictionary<string, CefSchemeHandlerFactory>(StringComparer.OrdinalIgnoreCase);

        /// <summary>There is no native library to load.</summary>
        public static void Load()
        {
        }

        /// <summary>There are no subprocesses: this is always the main browser process.</summary>
        public static int ExecuteProcess(CefMainArgs args, CefApp application, IntPtr windowsSandboxInfo)
        {
            return -1;
        }

        public static void Initialize(CefMainArgs args, CefSettings settings, CefApp application, IntPtr windowsSandboxInfo)
        {
            if (application != null)
                application.OnRegisterCustomSchemes(new CefSchemeRegistrar());
        }

        public static bool RegisterSchemeHandlerFactory(string schemeName, string domainName, CefSchemeHandlerFactory factory)
        {
            lock (Factories)
                Factories[schemeName] = factory;
            return true;
        }

        internal static CefSchemeHandlerFactory FindFactory(string schemeName)
        {
            CefSchemeHandlerFactory factory;
            lock (Factories)
                return Factories.TryGetValue(schemeName, out factory) ? factory : null;
        }

        /// <summary>There is no message loop of the engine to pump.</summary>
        public static void DoMessageLoopWork()
        {
        }

        public static void Shutdown()
        {
            lock (Factories)
                Factories.Clear();
            CustomSchemes.Clear();
        }
    }
}
