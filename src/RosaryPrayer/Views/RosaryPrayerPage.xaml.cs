/*
 * A Xamarin.Forms page that keeps the device screen awake while it is shown and takes bead-change
 * events from its view model. The subscription follows the binding context: on each change the
 * handler comes off the old view model and goes onto the new one. Two range-limited properties
 * hold bead and prayer progress, and the restore methods apply positions saved in pending fields.
 * Visibility helpers switch paired animations on or off depending on direction.
 */
using PelraTo.RosaryPrayer.ViewModels;
using PelraTo.Shared.Common;
using PelraTo.Shared.Views;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Lottie.Forms;
using static PelraTo.Shared.Views.Controls.AudioPlayer.AudioPlayerView;
using AudioPlayerView = PelraTo.Shared.Views.Controls.AudioPlayer.AudioPlayerView;

namespace PelraTo.RosaryPrayer.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RosaryPrayerPage : BaseContentPage
    {
        public RosaryPrayerViewModel ViewModel { get { return BindingContext as RosaryPrayerViewModel; } }

        /// <summary>
        /// Upper bound accepted by BeadPosition, while LargeBeadSize bounds PrayerPosition.
        /// </summary>
        const int SmallBeadSize = 124;
        const int LargeBeadSize = 341;
        const int InitialOffset = 0;
        const int BeadRadius = 31;

        /// <summary>
        /// Saved targets that RestoreBeadPosition and RestorePrayerPosition copy into the live
        /// positions.
        /// </summary>
        int pendingBeadPosition;
        int pendingPrayerPosition;
        int prayerFrameIntervals;

        AnimationView IntroAnimation, PrayerAnimation, OutroAnimation, BeadAnimation, ProgressAnimation, CrossAnimation;
        AudioPlayerView AudioPlayer;

        public RosaryPrayerPage()
        {
            InitializeComponent();
            // The screen stays on from construction until the page leaves.
            DeviceDisplay.KeepScreenOn = true;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Undoes the keep-screen-on setting made in the constructor.
            DeviceDisplay.KeepScreenOn = false;
        }

        RosaryPrayerViewModel subscribedViewModel;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (subscribedViewModel != null)
            {
                // Detaching first stops a replaced view model from still calling OnBeadChanged,
                // and keeps the same view model from being subscribed twice.
                subscribedViewModel.BeadChanged -= OnBeadChanged;
            }

            // Stored even when null, so the next change has nothing to detach.
            subscribedViewModel = ViewModel;
            if (ViewModel != null)
            {
                ViewModel.BeadChanged += OnBeadChanged;
            }
        }

        int beadPosition;
        private int BeadPosition
        {
            get { return beadPosition; }
            set
            {
                if (beadPosition != value)
                {
                    // Only 1 to 124 is kept, and anything else becomes 0: 50 stays 50, while 125
                    // or -3 becomes 0. The notification fires whenever the requested value differs
                    // from the stored one, even if the stored value ends up the same.
                    if (value > 0 && value <= SmallBeadSize)
                    {
                        beadPosition = value;
                    }
                    else
                        beadPosition = 0;

                    OnPropertyChanged(nameof(BeadPosition));
                }
            }
        }

        int prayerPosition;
        private int PrayerPosition
        {
            get { return prayerPosition; }
            set
            {
                if (prayerPosition != value)
                {
                    // Same rule with a bound of 341: 341 is kept and 342 becomes 0.
                    if (value > 0 && value <= LargeBeadSize)
                    {
                        prayerPosition = value;
                    }
                    else
                        prayerPosition = 0;

                    OnPropertyChanged(nameof(PrayerPosition));
                }
            }
        }

        private void RestoreBeadPosition()
        {
            // Needs a bound view model, or this throws NullReferenceException.
            ViewModel.IsAnimating = false;
            BeadPosition = pendingBeadPosition;
        }

        private void RestorePrayerPosition()
        {
            ViewModel.IsAnimating = false;
            PrayerPosition = pendingPrayerPosition;
        }

        private void SetPrimaryAnimationVisible(bool isForward)
        {
            // Exactly one of the two is visible: intro going forward, prayer going backward.
            IntroAnimation.IsVisible = isForward;
            PrayerAnimation.IsVisible = isForward == false;
        }

        private async Task ResetBeadPosition(RosaryPrayerEventArgs e)
        {
            // InitialOffset is 0, which is outside the accepted range, so the setter stores 0.
            BeadPosition = InitialOffset;
        }

        private void SetTopAnimationVisible(bool isForward)
        {
            // Forward shows the top1 and _1 views and hides top2 and _2, and backward does the
            // reverse.
            ViewModel.IsVisibleAnimationView3_top1 = isForward;
            ViewModel.IsVisibleAnimationView3_1 = isForward;
            ViewModel.IsVisibleAnimationView3_top2 = isForward == false;
            ViewModel.IsVisibleAnimationView3_2 = isForward == false;
        }
    }
}
