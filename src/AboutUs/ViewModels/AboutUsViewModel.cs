/*
 * Backs the about page. The constructor creates a data provider and copies its items into an
 * observable collection. It then sets the first item's read-more action to open a details page for
 * the tapped item, and the last item's to open the feedback page. Link taps open the URL in the
 * system browser, and any exception from that launch is shown in a popup rather than rethrown.
 * Both tap commands are created on first access and reused afterwards.
 */
using PelraTo.Shared.Providers;
using PelraTo.Shared.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using PelraTo.Shared.Navigation;
using PelraTo.Shared.Models;
using PelraTo.Shared.Commands;
using PelraTo.Shared.PlatformServices;
using PelraToResources = PelraTo.Shared.Translations.PelraTo;

namespace PelraTo.AboutUs.ViewModels
{
    public class AboutUsViewModel: ExtendedBaseViewModel
    {
        #region Private Fields

        private readonly IAboutUsDataProvider _aboutUsData;
        protected Command<string> openBrowserTappedCommand;
        protected Command readMoreTappedCommand;
        #endregion

        #region Public Fields
        private ObservableCollection<AboutUsModel> items;
        public ObservableCollection<AboutUsModel> Items
        {
            get => items;
            set
            {
                // Assigning the collection that is already held returns early, so no change
                // notification is raised.
                if (Equals(Items, value))
                    return;

                items = value;
                OnPropertyChanged(nameof(Items));
            }
        }
        public Command<string> OpenBrowserTappedCommand
        {
            get
            {
                if (openBrowserTappedCommand is null)
                {
                    // Built once on first read, so every binding that reads this property gets the
                    // same command instance.
                    openBrowserTappedCommand = new Command<string>((s) => OpenBrowser(s));
                }

                return openBrowserTappedCommand;
            }
        }
        public Command ReadMoreTappedCommand
        {
            get
            {
                if (readMoreTappedCommand is null)
                {
                    readMoreTappedCommand = new RelayCommand(async (t) => await OpenReadMore(t), NavigationService);
                }

                return readMoreTappedCommand;
            }
        }
        #endregion

        #region Constructor
        public AboutUsViewModel(INavigationService navigationService, IServiceProvider provider, IRosaryData rosaryData)
            : base(navigationService, provider, rosaryData)
        {
            // Initialize reads _aboutUsData.Items, so this assignment has to come before that
            // call.
            _aboutUsData = new AboutUsDataProvider();
            Initialize();
        }
        #endregion

        #region Private Methods
        private void Initialize()
        {
            Items = new ObservableCollection<AboutUsModel>(_aboutUsData.Items);

            // Without this check an empty list would make FirstOrDefault return null and the
            // assignment would throw. With exactly one item, first and last are the same object,
            // so the feedback command below replaces the details command.
            if (Items.Count > 0)
            {
                Items.FirstOrDefault().ReadMoreCommand = ReadMoreTappedCommand;
                Items.LastOrDefault().ReadMoreCommand = new Command(async (w) => await NavigationService.NavigateToAsync<FeedbackViewModel>(null));
            }
        }

        /// <summary>
        /// The tapped item passed to the command goes to the details page unchanged as its
        /// navigation parameter.
        /// </summary>
        private async Task OpenReadMore(object item)
        {
            await NavigationService.NavigateToAsync<AboutUsDetailsViewModel>(item);
        }

        private async void OpenBrowser(string url)
        {
            try
            {
                await Browser.OpenAsync(url, new BrowserLaunchOptions
                {
                    LaunchMode = BrowserLaunchMode.SystemPreferred,
                    TitleMode = BrowserTitleMode.Default,
                });
            }
            catch (Exception exception)
            {
                // Any failure to launch the browser is caught here and shown to the user, so it
                // does not escape the async void method.
                await DisplayException(exception);
            }
        }

        private Task DisplayException(Exception exception)
        {
            var popup = ServiceProvider.GetService(typeof(IPopupService)) as IPopupService;
            // The title is empty and the message is the exception text. Both button callbacks are
            // empty, so neither button triggers any further action.
            popup.Show(string.Empty, exception.Message, PelraToResources.PopupDailyReminder_AcceptButton, () => { },
                PelraToResources.Close, () => { });
            // Show is called synchronously, so the returned task is already complete.
            return Task.CompletedTask;
        }
        #endregion
    }
}
