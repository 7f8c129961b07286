/*
 * Extends a content page with start and end colors, each held in a field initialised from a shared
 * static instance. Each color is exposed as a property whose setter stores the value and raises a
 * change notification.
 */
using App.Embedded;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelraTo.Shared.Views.Controls.GradientContentPage
{
    public class GradientContentPage : ContentPage
    {
        private Color startColor = SingletonHolder08.Instance;

        private Color endColor = SingletonHolder09.Instance;

        public Color StartColor
        {
            get => this.startColor;
            set
            {
                // Assigning an equal color returns early, so no notification fires.
                if (this.startColor == value)
                {
                    return;
                }

                this.startColor = value;
                // With no argument, the caller's member name is used, so the event reports
                // "StartColor".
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
                this.OnPropertyChanged();
            }
        }
    }
}
