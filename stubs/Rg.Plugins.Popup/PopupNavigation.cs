// Stand-in for the Rg.Plugins.Popup package (not served by this machine's NuGet registry): only the members the app calls.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupStackNavigation();
    }

    /// <summary>
    /// Keeps the popup pages in a stack. It does not send Appearing/Disappearing: whoever hosts
    /// the pages does that, as a phone's renderer would.
    /// </summary>
    internal class PopupStackNavigation : IPopupNavigation
    {
        private readonly List<PopupPage> stack = new List<PopupPage>();

        // A copy, so callers can remove pages while looping over it.
        public IReadOnlyList<PopupPage> PopupStack => stack.ToArray();

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            if (page == null)
            {
                throw new ArgumentNullException(nameof(page));
            }

            if (stack.Contains(page))
            {
                throw new InvalidOperationException("The page is already in the popup stack.");
            }

            // Parenting to the application lets the page find application resources and MainPage.
            if (Application.Current != null)
            {
                page.Parent = Application.Current;
            }

            stack.Add(page);
            return Task.CompletedTask;
        }

        public Task PopAsync(bool animate = true)
        {
            if (stack.Count == 0)
            {
                throw new InvalidOperationException("The popup stack is empty.");
            }

            Remove(stack[stack.Count - 1]);
            return Task.CompletedTask;
        }

        public Task PopAllAsync(bool animate = true)
        {
            if (stack.Count == 0)
            {
                throw new InvalidOperationException("The popup stack is empty.");
            }

            while (stack.Count > 0)
            {
                Remove(stack[stack.Count - 1]);
            }

            return Task.CompletedTask;
        }

        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (page == null)
            {
                throw new ArgumentNullException(nameof(page));
            }

            if (!stack.Contains(page))
            {
                throw new InvalidOperationException("The page is not in the popup stack.");
            }

            Remove(page);
            return Task.CompletedTask;
        }

        private void Remove(PopupPage page)
        {
            stack.Remove(page);
            if (page.Parent == Application.Current)
            {
                page.Parent = null;
            }
        }
    }
}
