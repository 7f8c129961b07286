namespace PelraTo.Main.Views
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// Main menu page with navigation menu control.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuPage : ContentPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MenuPage"/> class.
        /// </summary>
        public MenuPage()
        {
            this.InitializeComponent();

            // Must follow InitializeComponent, which creates MenuListView.
            this.MenuListView.ItemSelected += this.OnItemSelected;
        }

        /// <summary>
        /// Clears the list selection once an item has been selected.
        /// </summary>
        private void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection lets the same entry be chosen again; navigation runs through
            // the tapped command behavior, so setting null here only re-raises ItemSelected.
            this.MenuListView.SelectedItem = null;
        }
    }
}
