/*
 * Gives a popup page the same start and end colors as the gradient content page, with the same
 * shared default instances. Each setter updates its field and raises a change notification only
 * when the value really changes.
 */
using App.Embedded;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelraTo.Shared.Views.Controls.GradientPopupPage
{
    public class GradientPopupPage : PopupPage
    {
        private Color startColor = SingletonHolder08.Instance;

        private Color endColor = SingletonHolder09.Instance;

        public Color StartColor
        {
            get => this.startColor;
            set
            {
                if (this.startColor == value)
                {
                    return;
                }

                this.startColor = value;
                // The caller's name fills the property name, so bindings see "StartColor".
                this.OnPropertyChanged();
            }
        }

        public Color EndColor
        {
            get => this.endColor;
            set
            {
                if (this.endColor == value)
                {
                    return;
                }

                this.endColor = value;
                // This reports "EndColor" as the changed property.
                this.OnPropertyChanged();
            }
        }
    }
}
