/*
 * A content view that exposes an AudioPlayerViewModel through a bindable SourceModel property, so
 * pages can bind or assign the model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelraTo.Shared.Views.Controls.AudioPlayer
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AudioPlayerView : ContentView
    {
        /// <summary>
        /// The default is null, so SourceModel stays null until a binding or assignment supplies a
        /// model.
        /// </summary>
        public static readonly BindableProperty SourceModelProperty = BindableProperty.Create("SourceModel", typeof(AudioPlayerViewModel), typeof(AudioPlayerView), null);

        #region Properties
        public AudioPlayerViewModel SourceModel
        {
            get { return (AudioPlayerViewModel) GetValue(SourceModelProperty); }
            set
            {
                // Assigning the model already held skips SetValue and the extra notification;
                // bindings write through SetValue directly and bypass this check.
                if (!Equals(SourceModel, value))
                {
                    SetValue(SourceModelProperty, value);
                    OnPropertyChanged();
                }
            }
        }

        #endregion
        public AudioPlayerView()
        {
            // This builds the child elements declared in the compiled XAML.
            InitializeComponent();
        }
    }
}
