using System;
using System.Runtime.InteropServices;

namespace SystemCenter.Client {
	class NativeMethods {
	    /// <summary>
	    /// Windows returns the same id for the same string in every process, so the running and the
	    /// newly started copy agree on it. Elsewhere user32 does not exist and the id stays 0.
	    /// </summary>
	    public static readonly int WM_SHOWS_SYSTEMCENTER_CLIENT = Environment.OSVersion.Platform == PlatformID.Win32NT ?
            RegisterWindowMessage("WM_SHOWS_SYSTEMCENTER_CLIENT") : 0;
        /// <summary>
        /// Posting to this handle reaches every top-level window.
        /// </summary>
        public const int HWND_BROADCAST = 0xffff;

		[DllImport("user32")]
		public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

        [DllImport("user32")]
        public static extern int RegisterWindowMessage(string message);
	}
}
