/*
 * Builds the view model behind a share popup, holding a fixed list of three menu entries that each
 * pair an icon and a translated title with a command. It also exposes commands that open and close
 * the popup through the navigation service. Opening requests a popup for ShareViewModel, and
 * closing navigates back out of the popup. The menu list is built once in the constructor, and the
 * readonly field keeps it from being replaced later.
 */
using PelraTo.Shared.Navigation;
using System;
using PelraTo.Shared.ViewModels;
using PelraTo.Shared.Providers;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using System.Threading.Tasks;
using PelraTo.Shared.Commands;
using Xamarin.Essentials;
using AppStrings = PelraTo.Shared.Translations.PelraTo;

namespace PelraTo.Shared.Views.Controls.ShareView
{
    public class ShareViewModel : ExtendedBaseViewModel
    {
        #region Commands
        public Command DisplayShareMenuCommand
        {
            get
            {
                // Creates the command on first read and caches it in the field, so every binding
                // shares one instance; the RelayCommand also receives the navigation service.
                return this.displayMenuCommand ?? (this.displayMenuCommand = new RelayCommand(async () => await DisplayShareMenu(), NavigationService));
            }
        }
        public Command HideShareMenuCommand
        {
            get
            {
                // Uses the same lazy caching as the display command, so repeated reads return the
                // same instance.
                return this.hideMenuCommand ?? (this.hideMenuCommand = new RelayCommand(async () => await HideShareMenu(), NavigationService));
            }
        }
        #endregion
        #region private members
        private Command displayMenuCommand;
        private Command hideMenuCommand;
        private readonly ObservableCollection<ShareMenuModel> menuItems;
        #endregion
        #region Public Properties
        public ObservableCollection<ShareMenuModel> MenuItems => menuItems;
        #endregion
        #region Constructor
        public ShareViewModel(INavigationService navigationService, IServiceProvider provider, IRosaryData data)
            : base(navigationService, provider, data)
        {
            // Filled here so MenuItems is ready before any binding reads it.
            this.menuItems = GetShareMenuItems();
        }
        #endregion

        private async Task HideShareMenu()
        {
            await NavigationService.NavigateBackPopupAsync();
        }

        private async Task DisplayShareMenu()
        {
            await NavigationService.NavigateToPopupAsync<ShareViewModel>();
        }

        #region Methods
        private ObservableCollection<ShareMenuModel> GetShareMenuItems()
        {
            // Each entry takes its icon from App.Images and its title from the translated
            // AppStrings resources.
            return new ObservableCollection<ShareMenuModel> {
                new ShareMenuModel
                {
                    Icon = App.Images.SvgIconSendPrayer,
                    Title = AppStrings.ShareView_SendPrayer,
                    SelectCommand = new Command(() => { })
                },
                new ShareMenuModel
                {
                    Icon = App.Images.SvgIconRequestPrayer,
                    Title = AppStrings.ShareView_RequestPrayer,
                    SelectCommand = new Command(() => { })
                },
                new ShareMenuModel
                {
                    Icon = App.Images.SvgIconInvite,
                    Title = AppStrings.ShareView_Invite,
                    SelectCommand = new Command(InviteAFriend)
                }
            };
        }


        /// <summary>
        /// Declared async void so it fits the Action that Command expects, which means the command
        /// cannot await it or observe its exceptions.
        /// </summary>
        async void InviteAFriend()
        {
            await PelraTo.Resources.AppResources.InviteAFriend(this);
        }
        #endregion
    }
}
