/*
 * Code-behind for a Xamarin.Forms settings page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelraTo.Settings.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : ContentPage
    {

        public SettingsPage()
        {
            // Builds the controls declared in the page's XAML; they are unset before this call.
            InitializeComponent();
        }
    }
}
