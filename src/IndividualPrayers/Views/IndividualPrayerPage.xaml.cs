/*
 * Code-behind for a compiled XAML page that keeps the device screen awake from the page's
 * construction until it disappears.
 */
using PelraTo.IndividualPrayers.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelraTo.IndividualPrayers.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IndividualPrayerPage : Shared.Views.BaseContentPage
    {
        public IndividualPrayerPage()
        {
            InitializeComponent();

            //Keep screen on
            DeviceDisplay.KeepScreenOn = true;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Clears the app-wide flag set in the constructor so other screens return to the
            // normal display timeout.
            DeviceDisplay.KeepScreenOn = false;
        }
    }
}
