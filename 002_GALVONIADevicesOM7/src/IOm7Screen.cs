using System;
using System.IO;

namespace GALVONIA.Devices.OM7
{
    /// <summary>
    /// The message screen of a handheld.
    /// </summary>
    public interface IOm7Screen
    {
        void ShowScreen(String header, String text, bool disableSpinner = false, TextWriter statisticTarget = null);

        void HideScreen();
    }
}
