// Stand-in for the Rg.Plugins.Popup package (not served by this machine's NuGet registry): only the members the app calls.
using System.Linq;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    /// <summary>
    /// A page shown above the others through <see cref="PopupNavigation"/>.
    /// </summary>
    public class PopupPage : ContentPage
    {
        /// <summary>
        /// How the page should move in and out; only held here, nothing animates.
        /// </summary>
        public MoveAnimation Animation { get; set; }

        /// <summary>
        /// Reports a tap outside the popup's content. When <see cref="OnBackgroundClicked"/>
        /// returns false the page is taken off the popup stack; true means the page handled it.
        /// </summary>
        public bool SendBackgroundClick()
        {
            bool handled = OnBackgroundClicked();
            if (!handled && PopupNavigation.Instance.PopupStack.Contains(this))
            {
                PopupNavigation.Instance.RemovePageAsync(this);
            }

            return handled;
        }

        /// <summary>
        /// Override and return true to keep the page open when the background is tapped.
        /// </summary>
        protected virtual bool OnBackgroundClicked()
        {
            return false;
        }
    }
}
