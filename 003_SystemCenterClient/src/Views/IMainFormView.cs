/*
 * The one call the presenter makes on the window: navigating its browser.
 */
using System;

namespace SystemCenter.Client.Views
{
    internal interface IMainFormView
    {
        void SetBrowserUrl(Uri url);
    }
}
