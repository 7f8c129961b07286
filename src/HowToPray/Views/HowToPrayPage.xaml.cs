/*
 * Code-behind for a page whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelraTo.HowToPray.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HowToPrayPage
    {
        public HowToPrayPage()
        {
	        // Builds the controls declared in XAML; without this call the page stays empty.
	        this.InitializeComponent();
        }
    }
}
