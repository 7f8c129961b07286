/*
 * Code-behind for a Xamarin.Forms page that loads its compiled XAML layout, then clears each
 * prayer-list selection right away so no row stays selected.
 */
using PelraTo.Shared.Helpers.Translations;
using PelraTo.Shared.Views.Controls.NavigationBar;
using Microsoft.Extensions.DependencyInjection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelraTo.PrayTheRosary.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrayTheRosaryPage : ContentPage
    {
        public PrayTheRosaryPage()
        {
            InitializeComponent();
            PrayerList.ItemSelected += OnItemSelected;
        }

        void OnItemSelected(object sender, SelectedItemChangedEventArgs args)
        {
            // Clearing raises ItemSelected again with a null item; setting null a second time
            // changes nothing, so the handler does not loop.
            PrayerList.SelectedItem = null;
        }
    }
}
