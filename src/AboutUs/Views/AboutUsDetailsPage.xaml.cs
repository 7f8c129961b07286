/*
 * Code-behind for a Xamarin.Forms page whose content is defined in XAML.
 */
namespace PelraTo.AboutUs.Views
{
    using Xamarin.Forms;

    public partial class AboutUsDetailsPage : ContentPage
    {
        public AboutUsDetailsPage()
        {
            // Builds the XAML-declared controls; named elements are null before this runs.
            InitializeComponent();
        }
    }
}
