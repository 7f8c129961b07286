using PelraTo.Shared.ViewModels;

namespace App.Embedded
{
    /// <summary>
    /// Tells the page's view model that its page is appearing (BaseContentPage.OnAppearing).
    /// </summary>
    internal static class AppearingNotifier
    {
        public static void Invoke(BaseViewModel viewModel) => viewModel.OnAppearing();
    }
}
