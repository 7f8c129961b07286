/*
 * Each time it appears, shows or hides the current page's navigation bar depending on whether
 * ArrayData.GetInt(0) is nonzero.
 */
using App.Embedded;
using Xamarin.Forms;

namespace PelraTo.Shared.Views
{
    public class MainNavigationPage : NavigationPage
    {
        public MainNavigationPage(Page root) : base(root)
        {
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            NavigationPage.SetHasNavigationBar(CurrentPage, ArrayData.GetInt(0) != 0);
        }
    }
}
