/*
 * Sets up the Xamarin.Forms application. The constructor creates the rosary data provider, builds
 * a dependency-injection container from the caller's modules plus the navigation and view-model
 * modules, and shows an empty ContentPage. GetPage finds the page on screen by looking through a
 * master-detail layout and a navigation stack. The lifecycle overrides record whether the app is
 * in the foreground.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading.Tasks;
using App.Embedded;
using PelraTo.Shared.DependencyInjection.Core;
using PelraTo.Shared.Navigation;
using PelraTo.Shared.Providers;
using PelraTo.SplashView.ViewModels;
using PelraTo.Shared.Views;
using Xamarin.Forms;

namespace PelraTo
{
    public partial class App : Application
    {
        /// <summary>
        /// Starts false; in this code only OnSleep and OnResume change it.
        /// </summary>
        public bool IsAppInForeground { get; private set; }
        public IServiceProvider ServiceProvider { get; }
        public IRosaryData RosaryData { get; }

        public static App? Instance => Current as App;

        public static Page GetPage()
        {
            if (Current is null)
            {
                if (Instance is not null)
                {
                    Current = Instance;
                }
            }

            // With a MasterDetailPage the detail pane is used, otherwise MainPage itself; a
            // MainNavigationPage then gives up its top page instead of the navigation container.
            var masterDetail = Current.MainPage as MasterDetailPage;
            var page = masterDetail is null ? Current.MainPage : masterDetail.Detail;
            if (page is MainNavigationPage mainNavigation)
            {
                return mainNavigation.CurrentPage;
            }

            return page;
        }

        public App(IDependencyInjectionModule[]? modules = null)
        {
            InitializeComponent();

            EmptyHook();
            // Must be created before BuildServices, which registers this same instance as a
            // singleton.
            RosaryData = new RosaryDataProvider();
            var services = BuildServices(modules);

            ServiceProvider = services.BuildServiceProvider();
            MainPage = new ContentPage();
        }

        private ServiceCollection BuildServices(IDependencyInjectionModule[]? modules)
        {
            var services = new ServiceCollection();

            services
                .AddHttpClient()
                .AddLogging();

            services.RegisterModules(modules);
            services.RegisterModule<NavigationServiceModule>();
            services.RegisterModule<ViewModelModule>();
            services.AddSingleton(RosaryData);

            return services;
        }

        private void EmptyHook()
        {
        }

        private Task NavigateToSplashAsync()
        {
            var navigationService = ServiceProvider.GetRequiredService<INavigationService>();
            return navigationService.NavigateToAsync<SplashViewModel>();
        }

        /// <summary>
        /// Xamarin.Forms calls this when the app goes to the background and OnResume when it comes
        /// back.
        /// </summary>
        protected override void OnSleep()
        {
            IsAppInForeground = false;
        }

        protected override void OnResume()
        {
            IsAppInForeground = true;
        }
    }
}
