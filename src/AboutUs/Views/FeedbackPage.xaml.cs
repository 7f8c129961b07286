/*
 * Code-behind for a content page whose only job is building its markup-defined layout.
 */
using Xamarin.Forms;

namespace PelraTo.AboutUs.Views
{
    public partial class FeedbackPage : ContentPage
    {
        public FeedbackPage()
        {
            InitializeComponent();
        }
    }
}
