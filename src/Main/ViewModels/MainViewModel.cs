/*
 * View model for the main screen that holds an injected menu view model; initializing it starts
 * the menu's own initialization with the same navigation data, together with navigation to the
 * rosary prayer page.
 */
using PelraTo.PrayTheRosary.ViewModels;
using PelraTo.Shared.Navigation;
using PelraTo.Shared.Providers;
using PelraTo.Shared.ViewModels;
using System;
using System.Threading.Tasks;

namespace PelraTo.Main.ViewModels
{
    public class MainViewModel : ExtendedBaseViewModel
    {
        private readonly MenuViewModel menuViewModel;
        public MenuViewModel MenuViewModel { get => menuViewModel; }

        public MainViewModel(INavigationService navigation, IServiceProvider provider, MenuViewModel menuViewModel, IRosaryData data) : base(navigation, provider, data)
        {
            this.menuViewModel = menuViewModel;
        }

        public override Task InitializeAsync(object navigationData)
        {
            // The two tasks run side by side rather than in order, and the returned task completes
            // only after both finish.
            return Task.WhenAll
            (
                MenuViewModel?.InitializeAsync(navigationData),
                NavigationService?.NavigateToAsync<PrayTheRosaryViewModel>()
            );
        }
    }
}
