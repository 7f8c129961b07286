/*
 * Code-behind for a Xamarin.Forms page whose XAML layout, compiled at build time, is loaded in the
 * constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelraTo.IndividualPrayers.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IndividualPrayersPage : ContentPage
    {
        public IndividualPrayersPage()
        {
            InitializeComponent();
        }
    }
}
