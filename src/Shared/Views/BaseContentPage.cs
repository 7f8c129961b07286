/*
 * Passes the page's view model to lifecycle helpers on appearing, disappearing and back press,
 * doing nothing when the binding context isn't a BaseViewModel.
 */
using App.Embedded;
using PelraTo.Shared.ViewModels;
using Xamarin.Forms;

namespace PelraTo.Shared.Views
{
    public class BaseContentPage : ContentPage
    {
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            if (!(BindingContext is BaseViewModel vm))
                return;

            DisappearingNotifier.Invoke(vm);
        }

        protected override void OnAppearing()
        {
            if (!(BindingContext is BaseViewModel vm))
                return;

            AppearingNotifier.Invoke(vm);
        }

        protected override bool OnBackButtonPressed()
        {
            if (BindingContext is BaseViewModel vm)
                SingletonHolder117.Invoke(vm);

            // True marks the back press handled, so Xamarin.Forms skips its default pop.
            return ArrayData.GetInt(0) != 0;
        }
    }
}
