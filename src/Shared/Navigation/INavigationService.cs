/*
 * A navigation contract keyed by view model type rather than by page: callers name a BaseViewModel
 * type, with an optional parameter, to push pages, go back or open popups. IsNavigating reports
 * whether a navigation is under way.
 */
using System;
using System.Threading.Tasks;
using PelraTo.Shared.ViewModels;

namespace PelraTo.Shared.Navigation
{
    public interface INavigationService
    {
        bool IsNavigating { get; }

        Task StartAsync();

        /// <summary>
        /// The non-generic overload takes the view model type at run time, while the generic ones
        /// constrain it to BaseViewModel at compile time.
        /// </summary>
        Task NavigateToAsync(Type viewModelType, object parameter = null, bool clearNavigationPageStack = false);
        Task NavigateToAsync<TViewModel>(object parameter = null, bool clearNavigationPageStack = false) where TViewModel : BaseViewModel;
        Task NavigateBackAsync();
        void TryToggleMasterDetailExpanded(bool? expanded = null);
        /// <summary>
        /// Back navigation can also name a target view model type and pass it a parameter.
        /// </summary>
        Task NavigateBackAsync<TViewModel>(object parameter = null) where TViewModel : BaseViewModel;

        Task NavigateToPopupAsync<TViewModel>(bool animate = true) where TViewModel : BaseViewModel;
        Task NavigateToPopupAsync<TViewModel>(object parameter, bool animate = true) where TViewModel : BaseViewModel;
        Task NavigateBackPopupAsync(bool animate = true);
        Task NavigateBackAllPopupAsync(bool animate = true);
        Task<bool> ClearNavigationStack();
    }
}
