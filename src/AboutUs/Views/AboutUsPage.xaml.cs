/*
 * Xamarin.Forms content page whose constructor just builds its XAML-declared layout.
 */
using Xamarin.Forms;

namespace PelraTo.AboutUs.Views
{
    public partial class AboutUsPage : ContentPage
    {
        public AboutUsPage()
        {
            // Without this call the page would show none of its markup.
            InitializeComponent();
        }
    }
}
