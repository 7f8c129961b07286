using PelraTo.Shared.ViewModels;

namespace App.Embedded
{
    /// <summary>
    /// Tells the page's view model that its page is disappearing (BaseContentPage.OnDisappearing).
    /// </summary>
    internal static class DisappearingNotifier
    {
        public static void Invoke(BaseViewModel viewModel) => viewModel.OnDisappearing();
    }
}
