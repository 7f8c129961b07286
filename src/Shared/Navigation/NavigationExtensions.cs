/*
 * Wraps Xamarin.Forms navigation so that a push or a pop leaves just one page on the stack. Both
 * public methods use the private ClearBackStack helper to drop every page below the top.
 */
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PelraTo.Shared.Navigation
{
    public static class NavigationExtensions
    {
        public static async Task PopAsyncWithoutBackStack(this INavigation navigation, Page page, bool animated)
        {
            navigation.ClearBackStack();
            // After clearing, index 0 is the current page, so popping it leaves the inserted page
            // as the only page.
            navigation.InsertPageBefore(page, navigation.NavigationStack[0]);
            await navigation.PopAsync(animated);
        }

        public static async Task PushAsyncWithoutBackStack(this INavigation navigation, Page page, bool animated)
        {
            // The push comes first so that the new page is on top when the pages below it are
            // removed.
            await navigation.PushAsync(page, animated);
            navigation.ClearBackStack();
        }

        private static void ClearBackStack(this INavigation navigation)
        {
            var navStack = navigation.NavigationStack;
            // With zero or one page there is nothing below the top page to remove.
            if (navStack.Count <= 1)
                return;

            // Every page below the top one is removed, so only the top page is left.
            foreach (var page in navStack.Take(navStack.Count - 1).ToList())
                navigation.RemovePage(page);
        }
    }
}
