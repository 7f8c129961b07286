/*
 * Turns a view model type into its page by a naming rule, creates both from the app's services,
 * and places the page by kind: as the application's main page, as a new detail root, pushed onto
 * the detail stack, or on the popup stack. Every navigation is wrapped in RunAsync, so
 * IsNavigating stays true while any of them is being awaited. Pages that leave a stack have their
 * view models disposed after the removal finishes, and a view model is initialized only after its
 * page has been placed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using PelraTo.Main.ViewModels;
using PelraTo.Main.Views;
using PelraTo.Shared.ViewModels;
using PelraTo.Shared.Views;
using PelraTo.SplashView.Views;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace PelraTo.Shared.Navigation
{
    /// <summary>
    /// View-model-first navigation: X.ViewModels.YViewModel shows X.Views.YPage (or YPopupPage, or
    /// YView beside the view model). The splash and main pages become the application's main page;
    /// the menu's sections become the root of the main page's detail, and every other page is
    /// pushed onto that detail.
    /// </summary>
    public class NavigationService : INavigationService
    {
        /// <summary>
        /// Tried in this order; the first existing type that derives from Page wins, so a YPage
        /// hides a YPopupPage with the same stem.
        /// </summary>
        private static readonly string[] PageSuffixes = { "Page", "PopupPage", "View" };

        private readonly IServiceProvider _serviceProvider;
        /// <summary>
        /// A counter rather than a flag, so when two navigations overlap, the first to finish does
        /// not clear IsNavigating while the other still runs.
        /// </summary>
        private int _runningNavigations;

        public bool IsNavigating => _runningNavigations > 0;

        public NavigationService(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        /// <summary>
        /// Startup takes the normal path: MainViewModel's page replaces the application's main page
        /// when it is a MainPage.
        /// </summary>
        public Task StartAsync() => NavigateToAsync<MainViewModel>();

        public Task NavigateToAsync<TViewModel>(object parameter = null, bool clearNavigationPageStack = false)
            where TViewModel : BaseViewModel =>
            NavigateToAsync(typeof(TViewModel), parameter, clearNavigationPageStack);

        public Task NavigateToAsync(Type viewModelType, object parameter = null, bool clearNavigationPageStack = false) =>
            RunAsync(async () =>
            {
                var page = CreatePage(viewModelType, parameter);

                // When the main page is not a MasterDetailPage and the page is neither splash nor
                // main, the page is never shown, but its view model is still initialized below.
                if (page is SplashPage || page is MainPage)
                {
                    Application.Current.MainPage = page;
                }
                else if (Application.Current.MainPage is MasterDetailPage mainPage)
                {
                    // A type listed in the menu, or a detail that is not a MainNavigationPage,
                    // gets a fresh detail root instead of a push.
                    if (mainPage.Detail is MainNavigationPage navigationPage && !IsMenuSection(mainPage, viewModelType))
                    {
                        if (clearNavigationPageStack)
                        {
                            // Snapshot the stack before the push, because the push changes it;
                            // afterwards only pages that actually left the stack are disposed, so
                            // pages still on it keep their view models.
                            var removed = navigationPage.Navigation.NavigationStack.ToList();
                            await navigationPage.Navigation.PushAsyncWithoutBackStack(page, true);
                            DisposeViewModels(removed.Where(p => !navigationPage.Navigation.NavigationStack.Contains(p)));
                        }
                        else
                        {
                            await navigationPage.PushAsync(page, true);
                        }
                    }
                    else
                    {
                        // Null when the old detail is not a NavigationPage, which
                        // DisposeViewModels accepts; otherwise the whole replaced stack is
                        // disposed.
                        var previousPages = (mainPage.Detail as NavigationPage)?.Navigation.NavigationStack.ToList();
                        mainPage.Detail = new MainNavigationPage(page);
                        DisposeViewModels(previousPages);
                    }

                    mainPage.IsPresented = false;
                }

                // Receives the same parameter even when a constructor already took it. With the
                // Type overload, a type that is not a BaseViewModel fails this cast only after the
                // page is shown.
                await ((BaseViewModel)page.BindingContext).InitializeAsync(parameter);
            });

        public Task NavigateBackAsync() =>
            RunAsync(async () =>
            {
                var navigation = GetDetailNavigation();
                // With only the root page left there is nothing to pop, and the call returns
                // quietly.
                if (navigation == null || navigation.NavigationStack.Count <= 1)
                    return;

                DisposeViewModels(new[] { await navigation.PopAsync(true) });
            });

        public Task NavigateBackAsync<TViewModel>(object parameter = null) where TViewModel : BaseViewModel =>
            RunAsync(async () =>
            {
                var navigation = GetDetailNavigation();
                if (navigation == null)
                    return;

                var removed = navigation.NavigationStack.ToList();
                // The target page is always built fresh; an existing page of that view model on
                // the stack is not reused.
                var page = CreatePage(typeof(TViewModel), parameter);
                await navigation.PopAsyncWithoutBackStack(page, true);
                DisposeViewModels(removed.Where(p => !navigation.NavigationStack.Contains(p)));

                await ((BaseViewModel)page.BindingContext).InitializeAsync(parameter);
            });

        public void TryToggleMasterDetailExpanded(bool? expanded = null)
        {
            // A null argument toggles the menu, for example open becomes closed, while true or
            // false sets it directly.
            if (Application.Current.MainPage is MasterDetailPage mainPage)
                mainPage.IsPresented = expanded ?? !mainPage.IsPresented;
        }

        public Task NavigateToPopupAsync<TViewModel>(bool animate = true) where TViewModel : BaseViewModel =>
            NavigateToPopupAsync<TViewModel>(null, animate);

        public Task NavigateToPopupAsync<TViewModel>(object parameter, bool animate = true) where TViewModel : BaseViewModel =>
            RunAsync(async () =>
            {
                // Throws InvalidCastException when the naming rule resolves to a page that is not
                // a PopupPage.
                var page = (PopupPage)CreatePage(typeof(TViewModel), parameter);
                await PopupNavigation.Instance.PushAsync(page, animate);
                await ((BaseViewModel)page.BindingContext).InitializeAsync(parameter);
            });

        public Task NavigateBackPopupAsync(bool animate = true) =>
            RunAsync(async () =>
            {
                var popups = PopupNavigation.Instance.PopupStack;
                if (popups.Count == 0)
                    return;

                // The top popup is the last element; it is captured before popping so its view
                // model can still be disposed afterwards.
                var page = popups[popups.Count - 1];
                await PopupNavigation.Instance.PopAsync(animate);
                DisposeViewModels(new Page[] { page });
            });

        public Task NavigateBackAllPopupAsync(bool animate = true) =>
            RunAsync(async () =>
            {
                // Copied into a list because PopAllAsync empties the live stack.
                var pages = PopupNavigation.Instance.PopupStack.ToList();
                if (pages.Count == 0)
                    return;

                await PopupNavigation.Instance.PopAllAsync(animate);
                DisposeViewModels(pages);
            });

        public async Task<bool> ClearNavigationStack()
        {
            var navigation = GetDetailNavigation();
            if (navigation == null || navigation.NavigationStack.Count <= 1)
                return false;

            // Skip(1) keeps the root page and its view model alive. Only the pop runs inside
            // RunAsync, so disposal happens while IsNavigating is already false.
            var removed = navigation.NavigationStack.Skip(1).ToList();
            await RunAsync(() => navigation.PopToRootAsync(true));
            DisposeViewModels(removed);
            return true;
        }

        private async Task RunAsync(Func<Task> navigation)
        {
            _runningNavigations++;
            try
            {
                // Decrementing in finally keeps the counter balanced when a navigation throws, and
                // the exception still reaches the caller.
                await navigation();
            }
            finally
            {
                _runningNavigations--;
            }
        }

        /// <summary>
        /// Makes the page of the view model type and its view model, from the app's services;
        /// the navigation parameter goes to a view model constructor that asks for it.
        /// </summary>
        private Page CreatePage(Type viewModelType, object parameter)
        {
            var pageType = GetPageType(viewModelType);
            // True when any constructor has a parameter whose type accepts the value;
            // ActivatorUtilities then passes it and resolves the rest from services. For example,
            // a string parameter matches a (service, string) constructor. Otherwise the value
            // reaches the view model only through InitializeAsync.
            var takesParameter = parameter != null && viewModelType.GetConstructors()
                .Any(c => c.GetParameters().Any(p => p.ParameterType.IsInstanceOfType(parameter)));

            var viewModel = takesParameter
                ? ActivatorUtilities.CreateInstance(_serviceProvider, viewModelType, parameter)
                : ActivatorUtilities.CreateInstance(_serviceProvider, viewModelType);

            // Pages are made with their parameterless constructor, not from services.
            var page = (Page)Activator.CreateInstance(pageType);
            page.BindingContext = viewModel;
            return page;
        }

        private static Type GetPageType(Type viewModelType)
        {
            // For example, PelraTo.RosaryPrayer.ViewModels.RosaryPrayerViewModel becomes
            // PelraTo.RosaryPrayer.Views.RosaryPrayer, and RosaryPrayerPage is tried first. Nine
            // characters are always cut, and lookup is limited to the view model's assembly.
            var name = viewModelType.FullName.Replace(".ViewModels.", ".Views.");
            name = name.Substring(0, name.Length - "ViewModel".Length);

            return PageSuffixes.Select(suffix => viewModelType.Assembly.GetType(name + suffix))
                       .FirstOrDefault(type => type != null && typeof(Page).IsAssignableFrom(type))
                   ?? throw new InvalidOperationException($"No page for {viewModelType.FullName}.");
        }

        /// <summary>
        /// Compares exact types; when the main page's binding context is not a MainViewModel,
        /// nothing counts as a menu section.
        /// </summary>
        private static bool IsMenuSection(MasterDetailPage mainPage, Type viewModelType) =>
            mainPage.BindingContext is MainViewModel mainViewModel &&
            mainViewModel.MenuViewModel.MenuItems.Any(item => item.ViewModelType == viewModelType);

        /// <summary>
        /// Null when the main page is not a MasterDetailPage or its detail is not a NavigationPage.
        /// </summary>
        private static INavigation GetDetailNavigation() =>
            ((Application.Current.MainPage as MasterDetailPage)?.Detail as NavigationPage)?.Navigation;

        /// <summary>
        /// A closed page's view model releases what it holds.
        /// </summary>
        private static void DisposeViewModels(IEnumerable<Page> pages)
        {
            // Accepts a null sequence and null pages, and skips binding contexts that are not
            // IDisposable.
            foreach (var page in pages ?? Enumerable.Empty<Page>())
                (page?.BindingContext as IDisposable)?.Dispose();
        }
    }
}
