/*
 * Shows a popup that closes itself: once it appears, it waits one second and then asks the
 * navigation service from the app's service provider to go back from the popup.
 */
using System;
using System.Threading.Tasks;
using PelraTo.Shared.Helpers.Translations;
using PelraTo.Shared.Navigation;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace PelraTo.Settings.Views
{
    public partial class SettingsAlertPopupPage : PopupPage
    {
        public SettingsAlertPopupPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Keeps the popup on screen for one second before it is dismissed.
            await Task.Delay(1000);

            await (App.Instance.ServiceProvider
                .GetService(typeof(INavigationService)) as INavigationService)
                .NavigateBackPopupAsync(true);
        }

        protected override bool OnBackButtonPressed() => true;
        protected override bool OnBackgroundClicked() => true;
    }
}
