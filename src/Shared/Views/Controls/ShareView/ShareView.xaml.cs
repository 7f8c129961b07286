using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace PelraTo.Shared.Views.Controls.ShareView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShareView : PopupPage
    {
        #region Constructor

        /// <summary>
        /// Create a new instance of share view
        /// </summary>
        public ShareView()
        {
            // Builds the XAML tree only. No BindingContext is set here, so ShareItems and
            // CloseCommand stay unbound until whoever shows this page assigns one.
            InitializeComponent();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Called when the back button is pressed
        /// </summary>
        protected override bool OnBackButtonPressed() => false;

        /// <summary>
        /// Called when the background is clicked
        /// </summary>
        protected override bool OnBackgroundClicked() => true;
        #endregion
    }
}
