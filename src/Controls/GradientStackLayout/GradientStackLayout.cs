using Xamarin.Forms;

namespace PelraTo.Controls.GradientStackLayout
{
    /// <summary>
    /// This class is a special container for child controls which are displayed in either a vertical or horizontal row.
    /// </summary>
    public class GradientStackLayout : StackLayout
    {
        /// <summary>
        /// Plain fields rather than bindable properties, so these cannot be targets of XAML
        /// bindings or styles.
        /// </summary>
        Color _startColor, _endColor;

        public Color StartColor
        {
            get => _startColor;

            set
            {
                // Skipping equal values avoids raising PropertyChanged when nothing changed.
                if (_startColor == value)
                    return;

                _startColor = value;
                // Raised so a renderer listening for this name can redraw the gradient.
                OnPropertyChanged(nameof(StartColor));
            }
        }
        public Color EndColor
        {
            get => _endColor;

            set
            {
                if (_endColor == value)
                    return;

                _endColor = value;
                OnPropertyChanged(nameof(EndColor));
            }
        }
    }
}
