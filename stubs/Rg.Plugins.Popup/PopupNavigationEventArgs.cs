// Stand-in for the Rg.Plugins.Popup package (not served by this machine's NuGet registry): only the members the app calls.
using System;
using Rg.Plugins.Popup.Pages;

namespace Rg.Plugins.Popup.Events
{
    public class PopupNavigationEventArgs : EventArgs
    {
        public PopupNavigationEventArgs(PopupPage page)
        {
            Page = page;
        }

        public PopupPage Page { get; }
    }
}
