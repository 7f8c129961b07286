/*
 * Builds the app's side-menu entries and routes each tap to page navigation, a donation popup or
 * the system browser. The constructor fills MenuItems once from LoadMenu. The tap command passes
 * the tapped item to SelectItem, which branches on the item's ViewModelType. Social-media links
 * travel as strings through a second command to OpenSocialMediaAsync. Both command handlers are
 * async void wrappers, so they match the Command callback signature while still awaiting the
 * task-returning methods.
 */
using PelraTo.AboutUs.ViewModels;
using PelraTo.HowToPray.ViewModels;
using PelraTo.IndividualPrayers.ViewModels;
using PelraTo.Main.Models;
using PelraTo.MakeDonation.ViewModels;
using PelraTo.PrayTheRosary.ViewModels;
using PelraTo.RosaryPrayer.Views;
using PelraTo.Settings.ViewModels;
using PelraTo.Shared;
using PelraTo.Shared.Navigation;
using PelraTo.Shared.PlatformServices;
using PelraTo.Shared.Providers;
using AppResources = PelraTo.Shared.Translations.PelraTo;
using PelraTo.Shared.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace PelraTo.Main.ViewModels
{
    public class MenuViewModel : ExtendedBaseViewModel
    {
        /// <summary>
        /// Filled once in the constructor and never changed afterwards, so the ObservableCollection
        /// raises no change notifications after construction.
        /// </summary>
        public ObservableCollection<MainMenuItem> MenuItems { get; }

        protected Command<MainMenuItem> menuItemTappedCommand;
        public Command<MainMenuItem> MenuItemTappedCommand
        {
            // Creates the command on first access and caches it in the field, so every binding
            // that reads this property gets the same instance.
            get => menuItemTappedCommand ?? (menuItemTappedCommand = new Command<MainMenuItem>(OnMenuItemTapped));
        }

        protected Command<string> socialMediaTappedCommand;
        public Command<string> SocialMediaTappedCommand
        {
            get => socialMediaTappedCommand ?? new Command<string>(GoToSocialMedia);
        }

        public MenuViewModel(INavigationService navigation, IServiceProvider provider, IRosaryData data) : base(navigation, provider, data)
        {
            // Runs LoadMenu inside the constructor, so the icon lookups need Application.Current
            // and its resources to exist before this view model is created.
            MenuItems = new ObservableCollection<MainMenuItem>(LoadMenu());
        }

        /// <summary>
        /// The list order is the order in which the entries appear in the menu.
        /// </summary>
        IList<MainMenuItem> LoadMenu()
        {
            return new List<MainMenuItem>
            {
                new MainMenuItem
                {
                    // Looks up the glyph by key in the application's resource dictionary and
                    // converts it to a string; if a key is missing, the lookup fails and the whole
                    // menu build fails with it.
                    Icon = Application.Current.Resources[IconsFont.Praying].ToString(),
                    Title = AppResources.MainPageTitle,
                    MenuItemType = MenuItemType.PrayTheRosary,
                    ViewModelType = typeof(PrayTheRosaryViewModel)
                },

                new MainMenuItem
                {
                    Icon = Application.Current.Resources[IconsFont.ChurchBell].ToString(),
                    Title = AppResources.MasterPageDetail_How_To_Pray,
                    MenuItemType = MenuItemType.HowToPray,
                    ViewModelType = typeof(HowToPrayViewModel)
                },

                new MainMenuItem
                {
                    Icon = Application.Current.Resources[IconsFont.Bookmark].ToString(),
                    Title = AppResources.MasterPageDetail_Individual_Prayers,
                    MenuItemType = MenuItemType.IndividualPrayers,
                    ViewModelType = typeof(IndividualPrayersViewModel)
                },

                new MainMenuItem
                {
                    Icon = Application.Current.Resources[IconsFont.Info].ToString(),
                    Title = AppResources.MasterPageDetail_About_Us,
                    MenuItemType = MenuItemType.AboutUs,
                    ViewModelType = typeof(AboutUsViewModel)
                },

                new MainMenuItem
                {
                    Icon = Application.Current.Resources[IconsFont.ParCoeur].ToString(),
                    Title = AppResources.MasterPageDetail_Make_A_Donation,
                    MenuItemType = MenuItemType.MakeADonation,
                    ViewModelType = typeof(DonationViewModel)
                },

                new MainMenuItem
                {
                    Icon = Application.Current.Resources[IconsFont.SettingsOutline].ToString(),
                    Title = AppResources.MasterPageDetail_Settings,
                    MenuItemType = MenuItemType.Settings,
                    ViewModelType = typeof(SettingsViewModel)
                }
            };
        }

        /// <summary>
        /// Example: an item whose type is HowToPrayViewModel is navigated to directly, while
        /// DonationViewModel is never navigated to and shows a popup instead. The item itself must
        /// not be null, because ViewModelType is read before any check.
        /// </summary>
        public async Task SelectItem(MainMenuItem item)
        {
            if (item.ViewModelType == null)
            {
                // Waits 250 ms before asking the navigation service to toggle the master-detail
                // pane with false, when the item has no target view model.
                await Task.Delay(250);
                NavigationService.TryToggleMasterDetailExpanded(false);
            }
            else if (item.ViewModelType == typeof(DonationViewModel))
                GoToDonationPage();
            else
                await NavigationService.NavigateToAsync(item.ViewModelType);
        }

        /// <summary>
        /// Opens the link in an external browser rather than an in-app view, with the page title
        /// shown.
        /// </summary>
        async Task OpenSocialMediaAsync(string url)
        {
            await Browser.OpenAsync(url, new BrowserLaunchOptions
            {
                LaunchMode = BrowserLaunchMode.External,
                TitleMode = BrowserTitleMode.Show
            });
        }

        void GoToDonationPage()
        {
            // The cast yields null unless an IPopupService is registered, so the Show call below
            // depends on that registration.
            var popup = ServiceProvider.GetService(typeof(IPopupService)) as IPopupService;

            // The message is empty, so the popup shows only the title and the two buttons.
            popup.Show(message: string.Empty,
                       title: AppResources.MasterPageDetail_Make_A_Donation,
                       accept: AppResources.MasterPageDetail_Make_A_Donation,
                       acceptAction: async () =>
                       {
                           // Runs only when the accept button is chosen; it opens the fixed
                           // donation address with the same browser options as the social-media
                           // links.
                           await Browser.OpenAsync("https://paypal.me/Ellerex?locale.x=fr_FR&country.x=FR", new BrowserLaunchOptions
                           {
                               LaunchMode = BrowserLaunchMode.External,
                               TitleMode = BrowserTitleMode.Show
                           });
                       },
                       cancel: AppResources.Close,
                       cancelAction: () => { }
                    );
        }

        /// <summary>
        /// The async void wrapper lets the Command run SelectItem; because of async void, any
        /// exception from SelectItem surfaces on the synchronization context and never reaches the
        /// caller.
        /// </summary>
        async void OnMenuItemTapped(MainMenuItem item) =>
            await SelectItem(item);

        /// <summary>
        /// Same wrapper pattern as OnMenuItemTapped, passing the command parameter straight through
        /// as the URL.
        /// </summary>
        async void GoToSocialMedia(string link) =>
            await OpenSocialMediaAsync(link);
    }
}
