/*
 * Runs the splash screen's start-up step. When the view model is initialized, it hands control to
 * the navigation service's start routine and marks itself busy while that routine runs.
 */
using System;
using System.Threading.Tasks;
using PelraTo.Shared.Constants;
using PelraTo.Shared.Navigation;
using PelraTo.Shared.Providers;
using PelraTo.Shared.ViewModels;

namespace PelraTo.SplashView.ViewModels
{
    public class SplashViewModel : ExtendedBaseViewModel
    {
        #region Constructor
        public SplashViewModel(INavigationService navigation, IServiceProvider provider, IRosaryData data) : base(navigation, provider, data)
        {
        }
        #endregion

        #region Initialization Methods

        /// <summary>
        /// Initializes this viewmodel.
        /// </summary>
        /// <param name="navigationData">Navigation data.</param>
        public override async Task InitializeAsync(object navigationData)
        {
            // The navigation data is not used here. IsBusy goes back to false only when StartAsync
            // completes normally, and stays true if it throws.
            IsBusy = true;
            await NavigationService.StartAsync();
            IsBusy = false;
        }
        #endregion
    }
}
