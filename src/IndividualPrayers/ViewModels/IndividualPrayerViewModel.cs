/*
 * Backs the screen for one prayer, pairing the prayer with its own audio player view model and a
 * toggle for showing its full text. The constructor creates the player before the prayer is
 * assigned, because setting the prayer pushes it into that player. The expanded state is mirrored
 * into the player too. Playback is stopped when the page disappears, and the player is disposed
 * along with this view model.
 */
using System;

using System.Threading.Tasks;
using System.Windows.Input;
using System.Web;

using PelraTo.Shared.Commands;
using PelraTo.Shared.Navigation;
using PelraTo.Shared.ViewModels;
using PelraTo.Shared.Models;
using PelraTo.Shared.Providers;
using PelraTo.Shared.Views.Controls.AudioPlayer;

using Xamarin.Forms;
using XFGloss;


namespace PelraTo.IndividualPrayers.ViewModels
{
    public class IndividualPrayerViewModel : ExtendedBaseViewModel
    {
        #region Fields

        private PrayerModel _currentPrayer;
        private AudioPlayerViewModel _audioPlayerViewModel;
        private bool _isFullTextExpanded;

        #endregion

        #region Properties

        /// <summary>
        /// Replacing the player disposes the previous one before the new one is stored, then hooks
        /// the new one's PlaybackEnded event.
        /// </summary>
        public AudioPlayerViewModel AudioPlayerModel
        {
            get => _audioPlayerViewModel;
            private set
            {
                if (Equals(_audioPlayerViewModel, value))
                    return;
                if (_audioPlayerViewModel != null)
                    _audioPlayerViewModel.Dispose();
                _audioPlayerViewModel = value;
                _audioPlayerViewModel.PlaybackEnded += OnPlaybackEnded;
                OnPropertyChanged(nameof(AudioPlayerModel));
            }
        }

        /// <summary>
        /// Whenever the prayer changes, it is also handed to AudioPlayerModel, so the player must
        /// exist before this setter runs with a new value.
        /// </summary>
        public PrayerModel CurrentPrayer
        {
            get => _currentPrayer;
            private set
            {
                if (Equals(_currentPrayer, value))
                    return;
                _currentPrayer = value;
                AudioPlayerModel.Prayer = _currentPrayer;
                OnPropertyChanged(nameof(CurrentPrayer));
            }
        }

        public Gradient BackgroundGradient => App.Gradients.IndividualPrayerBackgroundGradient;

        public bool IsFullTextCollapsed => (IsFullTextExpanded == false);
        /// <summary>
        /// Expanding is refused for a prayer whose text is blank. For example, false set to true
        /// with Text " " becomes false, yet still notifies.
        /// </summary>
        public bool IsFullTextExpanded
        {
            get => _isFullTextExpanded;
            set
            {
                if (_isFullTextExpanded == value)
                    return;
                if (CurrentPrayer != null && string.IsNullOrWhiteSpace(CurrentPrayer.Text))
                    value = false;
                _isFullTextExpanded = value;
                // Keeps the player's copy of the expanded state in step with this one.
                if (AudioPlayerModel != null)
                    AudioPlayerModel.IsFullTextExpanded = _isFullTextExpanded;
                OnPropertyChanged(nameof(IsFullTextExpanded));
                // IsFullTextCollapsed is derived from this flag and has no setter, so its change
                // is raised here as well.
                OnPropertyChanged(nameof(IsFullTextCollapsed));
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Each read builds a new RelayCommand around the same handler.
        /// </summary>
        public ICommand ShowTextCommand { get => new RelayCommand(ShowTextAsync); }
        public ICommand HideTextCommand { get => new RelayCommand(HideTextAsync); }

        /// <summary>
        /// Completes synchronously; the Task return type only suits RelayCommand.
        /// </summary>
        private Task ShowTextAsync()
        {
            IsFullTextExpanded = true;
            return Task.FromResult(0);
        }

        private Task HideTextAsync()
        {
            IsFullTextExpanded = false;
            return Task.FromResult(0);
        }

        #endregion

        #region Constructors

        public IndividualPrayerViewModel(INavigationService navigation,
                                         IServiceProvider serviceProvider,
                                         IAudioPlayer audioPlayer,
                                         IRosaryData data,
                                         PrayerModel prayer)
        : base(navigation, serviceProvider, data)
        {
            // Must come before OnInitialize, since the CurrentPrayer setter writes into
            // AudioPlayerModel.
            AudioPlayerModel = new AudioPlayerViewModel(audioPlayer);

            OnInitialize(prayer);
        }

        #endregion

        #region Methods

        private void OnPlaybackEnded(object sender, EventArgs e)
        {

        }

        private void OnInitialize(PrayerModel prayer)
        {
            // Clearing first lets a repeat call with an equal prayer pass the Equals check and be
            // pushed to the player again. During construction the field is already null, so this
            // assignment returns early.
            CurrentPrayer = null;
            CurrentPrayer = prayer;
        }

        /// <summary>
        /// Leaving the page halts audio through the player's StopCommand, if that command is set.
        /// </summary>
        public override void OnDisappearing()
        {
            base.OnDisappearing();
            if (AudioPlayerModel == null)
                return;

            AudioPlayerModel.StopCommand?.Execute(null);
        }

        /// <summary>
        /// The base class is cleaned up first, then the player this view model created.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (AudioPlayerModel == null)
                return;

            AudioPlayerModel?.Dispose();
        }

        #endregion
    }
}
