/*
 * Adds the view models for the app's screens and controls to the module's own service collection
 * as transient registrations. Each resolution therefore builds a new view model with its
 * dependencies injected. The base module constructor calls Register, so these registrations exist
 * as soon as the module is created. RegisterModule later copies them into the app's collection.
 */
using PelraTo.AboutUs.ViewModels;
using PelraTo.HowToPray.ViewModels;
using PelraTo.IndividualPrayers.ViewModels;
using PelraTo.Main.ViewModels;
using PelraTo.PrayTheRosary.ViewModels;
using PelraTo.RosaryPrayer.ViewModels;
using PelraTo.Settings.ViewModels;
using PelraTo.Shared.DependencyInjection.Core;
using PelraTo.Shared.Views.Controls.ShareView;
using PelraTo.SplashView.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace App.Embedded
{
    /// <summary>
    /// View models module
    /// </summary>
    /// <seealso cref="DependencyInjectionModule" />
    internal class ViewModelModule : DependencyInjectionModule
    {
        /// <summary>
        /// Registers the specified service collection.
        /// </summary>
        /// <param name="serviceCollection">The service collection.</param>
        public override void Register(IServiceCollection serviceCollection)
        {
            // With a transient lifetime, view model state lives only as long as the instance that
            // was resolved. Making one of these a singleton would share its state with every
            // screen that resolves it.
            serviceCollection.AddTransient<SplashViewModel>();
            serviceCollection.AddTransient<MainViewModel>();
            serviceCollection.AddTransient<MenuViewModel>();
            serviceCollection.AddTransient<PrayTheRosaryViewModel>();
            serviceCollection.AddTransient<SettingsViewModel>();
            serviceCollection.AddTransient<SettingsAlertViewModel>();
            serviceCollection.AddTransient<IndividualPrayersViewModel>();
            serviceCollection.AddTransient<RosaryPrayerViewModel>();
            serviceCollection.AddTransient<HowToPrayViewModel>();
            serviceCollection.AddTransient<IndividualPrayerViewModel>();
            serviceCollection.AddTransient<AboutUsViewModel>();
            serviceCollection.AddTransient<AboutUsDetailsViewModel>();
            serviceCollection.AddTransient<FeedbackViewModel>();
            serviceCollection.AddTransient<ShareViewModel>();
        }
    }
}
