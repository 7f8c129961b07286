/*
 * Drives a step-by-step rosary prayer screen. It tracks a position as a mystery, a part of the
 * rosary scheme (intro, mysteries or outro), a bead within that part and a prayer within that
 * bead. The previous and next commands move that position one prayer at a time, crossing bead,
 * part and mystery boundaries as needed. Each move hands the new prayer to the audio player view
 * model, re-raises change notifications so bound views refresh commands and layer visibility, and
 * raises BeadChanged when the bead changes. When playback ends, the auto-play next command runs,
 * so audio chains from prayer to prayer until the last outro prayer navigates to
 * PrayTheRosaryViewModel.
 */
using PelraTo.PrayTheRosary.ViewModels;
using PelraTo.Shared.Commands;
using PelraTo.Shared.Constants;
using PelraTo.Shared.Models;
using PelraTo.Shared.Navigation;
using PelraTo.Shared.Providers;
using PelraTo.Shared.ViewModels;
using PelraTo.Shared.Views.Controls.AudioPlayer;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using XFGloss;
using PelraTo.Shared.Common;

namespace PelraTo.RosaryPrayer.ViewModels
{
    /// <summary>
    /// Holds the navigation state and audio for one prayer session. The four position properties
    /// must stay consistent: the current bead belongs to the current part, and the current prayer
    /// is one of that bead's parts.
    /// </summary>
    public class RosaryPrayerViewModel : ExtendedBaseViewModel
    {
        #region Fields

        /// <summary>
        /// Backing fields for the navigation position; the index helpers below find each one's
        /// position inside its containing list.
        /// </summary>
        private MysteryModel _currentMystery;
        private RosarySchemeModel _rosaryScheme;
        private PrayerModel _currentPrayer;
        private RosarySchemePartModel _currentRosarySchemePart;
        private BeadPrayerModel _currentBeadPrayer;
        /// <summary>
        /// Both audio view models are owned here: each is disposed when its property is replaced
        /// and again in Dispose.
        /// </summary>
        private AudioPlayerViewModel _audioPlayerModel;
        private BackgroundAudioPlayerViewModel _backgroundAudioPlayerModel;
        private bool _isFulltextExpanded;

        /// <summary>
        /// Backing fields for animation visibility flags that the view binds to; this class only
        /// stores and announces them.
        /// </summary>
        private bool _isVisibleAnimationView3_top1;
        private bool _isVisibleAnimationView3_top2;
        private bool _IsVisibleAnimationView3_1;
        private bool _IsVisibleAnimationView3_2;
        private bool _IsAnimating;

        #endregion
        #region Public Properties

        public AudioPlayerViewModel AudioPlayerModel
        {
            get { return _audioPlayerModel; }
            // Private because replacing the player also re-subscribes playback end. A null value
            // is not handled here, since the subscription dereferences it. The old player is
            // disposed but not unsubscribed.
            private set
            {
                if (Equals(_audioPlayerModel, value))
                    return;

                _audioPlayerModel?.Dispose();
                _audioPlayerModel = value;
                // The command getters build a new RelayCommand on every read, so raising their
                // names makes bindings fetch fresh command instances.
                OnPropertyChanged(nameof(PreviousPrayerCommand));
                OnPropertyChanged(nameof(NextPrayerWithAutoPlayCommand));
                OnPropertyChanged(nameof(NextPrayerCommand));
                _audioPlayerModel.PlaybackEnded += OnAudioPlaybackEnded;
                OnPropertyChanged(nameof(AudioPlayerModel));
            }
        }
        public BackgroundAudioPlayerViewModel BackgroundAudioPlayerViewModel
        {
            get { return _backgroundAudioPlayerModel; }
            private set
            {
                if (Equals(_backgroundAudioPlayerModel, value))
                    return;

                _backgroundAudioPlayerModel?.Dispose();
                _backgroundAudioPlayerModel = value;

                OnPropertyChanged(nameof(BackgroundAudioPlayerViewModel));
            }
        }

        public MysteryModel CurrentMystery
        {
            get { return _currentMystery; }
            // Setting the mystery also updates the page title and rewrites the first mystery bead
            // through PropagateMystery, so RosaryScheme must be set before this setter runs.
            set
            {
                if (Equals(_currentMystery, value))
                    return;

                _currentMystery = value;
                OnPropertyChanged(nameof(PreviousPrayerCommand));
                OnPropertyChanged(nameof(NextPrayerWithAutoPlayCommand));
                OnPropertyChanged(nameof(NextPrayerCommand));
                Title = _currentMystery.FullName;

                // This rewrite must run before any navigation reads the first mystery bead, so
                // that its first prayer belongs to the new mystery.
                PropagateMystery(_currentMystery);
                OnPropertyChanged(nameof(CurrentMystery));
                OnPropertyChanged(nameof(BackgroundGradient));
                OnPropertyChanged(nameof(IsFirstMystery));
                OnPropertyChanged(nameof(IsLastMystery));
            }
        }

        public RosarySchemeModel RosaryScheme
        {
            get { return _rosaryScheme; }
            // Only announces the commands and IsIntroActive; the current part and bead are not
            // reset when the scheme is replaced.
            set
            {
                if (Equals(_rosaryScheme, value))
                    return;

                _rosaryScheme = value;
                OnPropertyChanged(nameof(NextPrayerWithAutoPlayCommand));
                OnPropertyChanged(nameof(NextPrayerCommand));
                OnPropertyChanged(nameof(PreviousPrayerCommand));
                OnPropertyChanged(nameof(IsIntroActive));
            }
        }

        public RosarySchemePartModel CurrentRosarySchemePart
        {
            get { return _currentRosarySchemePart; }
            // A part change affects which decorative layer shows (cross animation in the intro,
            // stained glass elsewhere), so both visibility flags are re-announced along with the
            // commands.
            set
            {
                if (Equals(_currentRosarySchemePart, value))
                    return;

                _currentRosarySchemePart = value;
                OnPropertyChanged(nameof(CurrentRosarySchemePart));
                OnPropertyChanged(nameof(NextPrayerWithAutoPlayCommand));
                OnPropertyChanged(nameof(NextPrayerCommand));
                OnPropertyChanged(nameof(PreviousPrayerCommand));
                OnPropertyChanged(nameof(IsIntroActive));
                OnPropertyChanged(nameof(CanShowCrossAnimation));
                OnPropertyChanged(nameof(CanShowStainedGlassLayer));
                OnPropertyChanged(nameof(IsFullTextExpanded));
            }
        }

        public BeadPrayerModel CurrentBeadPrayer
        {
            get { return _currentBeadPrayer; }
            set
            {
                if (Equals(_currentBeadPrayer, value))
                    return;

                _currentBeadPrayer = value;
                OnPropertyChanged(nameof(PreviousPrayerCommand));
                OnPropertyChanged(nameof(CanShowCrossAnimation));
                OnPropertyChanged(nameof(CurrentBeadPrayer));
                OnPropertyChanged(nameof(NextPrayerCommand));
            }
        }

        public PrayerModel CurrentPrayer
        {
            get { return _currentPrayer; }
            // Also pushes the prayer into the audio player, so AudioPlayerModel must already
            // exist. SetCurrentPrayer routes through here twice so that the same prayer can still
            // be re-announced.
            private set
            {
                if (Equals(_currentPrayer, value))
                    return;

                _currentPrayer = value;
                OnPropertyChanged(nameof(PreviousPrayerCommand));
                OnPropertyChanged(nameof(NextPrayerWithAutoPlayCommand));
                OnPropertyChanged(nameof(CurrentPrayer));
                AudioPlayerModel.Prayer = _currentPrayer;
                OnPropertyChanged(nameof(CanShowCrossAnimation));
            }
        }

        public Gradient BackgroundGradient
        {
            // Falls back to the sorrowful gradient when there is no mystery or rosary. Any rosary
            // type other than joyful, luminous or sorrowful gets the glorious gradient.
            get
            {
                var rosary = CurrentMystery?.Rosary;
                if (rosary == null || CurrentMystery == null)
                    return App.Gradients.SorrowfulBackgroundGradient;

                switch (rosary.RosaryType)
                {
                    case RosaryTypeEnum.Joyful:
                        return App.Gradients.JoyfulBackgroundGradient;
                    case RosaryTypeEnum.Luminous:
                        return App.Gradients.LuminousBackgroundGradient;
                    case RosaryTypeEnum.Sorrowful:
                        return App.Gradients.SorrowfulBackgroundGradient;
                    default:
                        return App.Gradients.GloriousBackgroundGradient;
                }
            }
        }

        /// <summary>
        /// Reads CurrentRosarySchemePart without a null check, so it is only meaningful after the
        /// constructor has set the intro part.
        /// </summary>
        public bool IsIntroActive => CurrentRosarySchemePart.RosarySchemePartType == RosarySchemePartTypeEnum.Intro;

        public bool IsFullTextExpanded
        {
            get { return _isFulltextExpanded; }
            // The early return compares the requested value with the stored one. The stored value
            // can still be forced to false below, for example when true is requested for a prayer
            // whose text is blank.
            set
            {
                if (_isFulltextExpanded == value)
                    return;

                var isExpanded = value;
                // A prayer with empty or whitespace text cannot be expanded. When there is no
                // current prayer, the requested value is kept.
                if (CurrentPrayer != null && string.IsNullOrWhiteSpace(CurrentPrayer.Text))
                    isExpanded = false;

                _isFulltextExpanded = isExpanded;
                // Mirrors the flag into the audio player so its own view matches.
                if (AudioPlayerModel != null)
                    AudioPlayerModel.IsFullTextExpanded = _isFulltextExpanded;
                OnPropertyChanged(nameof(IsFullTextExpanded));
                OnPropertyChanged(nameof(CanShowStainedGlassLayer));
                OnPropertyChanged(nameof(CanShowCrossAnimation));
            }
        }
        /// <summary>
        /// Not shown in the intro part or while the text is expanded.
        /// </summary>
        public bool CanShowStainedGlassLayer
        {
            get { return !IsIntroActive && !IsFullTextExpanded; }
        }
        /// <summary>
        /// Shown only in the intro part while the text is collapsed. When the text is collapsed,
        /// exactly one of the two layers is visible; when it is expanded, neither is.
        /// </summary>
        public bool CanShowCrossAnimation
        {
            get { return IsIntroActive && !IsFullTextExpanded; }
        }
        public bool IsFirstMystery => GetCurrentMysteryIndex() == 0;
        /// <summary>
        /// True when the mystery index equals the count minus one; for example, with five mysteries
        /// the index is 4.
        /// </summary>
        public bool IsLastMystery => GetCurrentMysteryIndex() == CurrentMystery.Rosary.Mysteries.Count() - 1;
        public bool IsVisibleAnimationView3_top1
        {
            get { return _isVisibleAnimationView3_top1; }
            set
            {
                if (_isVisibleAnimationView3_top1 == value)
                    return;

                _isVisibleAnimationView3_top1 = value;
                OnPropertyChanged(nameof(IsVisibleAnimationView3_top1));
            }
        }
        public bool IsVisibleAnimationView3_top2
        {
            get { return _isVisibleAnimationView3_top2; }
            set
            {
                if (_isVisibleAnimationView3_top2 == value)
                    return;

                _isVisibleAnimationView3_top2 = value;
                OnPropertyChanged(nameof(IsVisibleAnimationView3_top2));
            }
        }
        public bool IsVisibleAnimationView3_1
        {
            get { return _IsVisibleAnimationView3_1; }
            set
            {
                if (_IsVisibleAnimationView3_1 == value)
                    return;

                _IsVisibleAnimationView3_1 = value;
                OnPropertyChanged(nameof(IsVisibleAnimationView3_1));
            }
        }
        public bool IsVisibleAnimationView3_2
        {
            get { return _IsVisibleAnimationView3_2; }
            set
            {
                if (_IsVisibleAnimationView3_2 == value)
                    return;

                _IsVisibleAnimationView3_2 = value;
                OnPropertyChanged(nameof(IsVisibleAnimationView3_2));
            }
        }
        public bool IsLeftHanded { get; set; }
        public bool IsCrossMirrored { get; set; }
        /// <summary>
        /// Raised only when a move lands on a different bead, with the mystery, bead and prayer
        /// indexes taken after the move. The last argument is false for backward moves and true for
        /// forward ones.
        /// </summary>
        public event EventHandler<RosaryPrayerEventArgs> BeadChanged;

        #endregion
        #region Commands
        /// <summary>
        /// Each read creates a new command. ShowText and HideText still check IsAnimating
        /// themselves, because a bound command instance may be stale.
        /// </summary>
        public ICommand ShowTextCommand => new RelayCommand(ShowText);
        public ICommand HideTextCommand => new RelayCommand(HideText);
        public ICommand PreviousPrayerCommand => new RelayCommand(GoToPreviousPrayer);
        /// <summary>
        /// Both next commands share GoToNextPrayer. The auto-play variant also starts audio after
        /// moving, and it is the one the playback-ended handler runs.
        /// </summary>
        public ICommand NextPrayerWithAutoPlayCommand => new RelayCommand(() => GoToNextPrayer(true), NavigationService);
        public ICommand NextPrayerCommand => new RelayCommand(() => GoToNextPrayer(false), NavigationService);

        #endregion

        public bool IsAnimating
        {
            get { return _IsAnimating; }
            // Toggling animation re-announces every command, so bindings refresh them, and blocks
            // text toggling and navigation while it is true.
            set
            {
                if (_IsAnimating == value)
                    return;

                _IsAnimating = value;
                OnPropertyChanged(nameof(ShowTextCommand));
                OnPropertyChanged(nameof(HideTextCommand));
                OnPropertyChanged(nameof(PreviousPrayerCommand));
                OnPropertyChanged(nameof(NextPrayerWithAutoPlayCommand));
                OnPropertyChanged(nameof(NextPrayerCommand));
                OnPropertyChanged(nameof(IsAnimating));
            }
        }

        public RosaryPrayerViewModel(INavigationService navigation, IServiceProvider serviceProvider,
            IAudioPlayer audioPlayer, IRosaryData data,
            MysteryModel mystery)
            : base(navigation, serviceProvider, data)
        {
            // Order matters: the scheme must exist before the CurrentMystery setter reads
            // RosaryScheme.Mystery, and the audio player must exist before SetCurrentPrayer writes
            // to it.
            RosaryScheme = data.RosaryScheme;
            AudioPlayerModel = new AudioPlayerViewModel(audioPlayer);
            BackgroundAudioPlayerViewModel = new BackgroundAudioPlayerViewModel(AudioPlayerProvider.Instance);
            CurrentMystery = mystery;
            // Every session starts at the first prayer of the first intro bead. If the intro has
            // no beads, the current bead and prayer stay null.
            CurrentRosarySchemePart = RosaryScheme.Intro;
            CurrentBeadPrayer = CurrentRosarySchemePart.BeadPrayers.FirstOrDefault();

            SetCurrentPrayer(CurrentBeadPrayer?.BeadPrayerParts.FirstOrDefault());

            // Raised by string name so bindings under these names refresh once the initial
            // position is in place.
            OnPropertyChanged("CrossAnimationName");
            OnPropertyChanged("NextCrossAnimationName");
            OnPropertyChanged("NextImageResourceName");
            OnPropertyChanged("PreviousCrossAnimationName");
        }

        /// <summary>
        /// The explicit notifications below still fire when the setter returns early because the
        /// flag was already set.
        /// </summary>
        private Task ShowText()
        {
            if (!IsAnimating)
            {
                IsFullTextExpanded = true;

                OnPropertyChanged(nameof(CanShowStainedGlassLayer));
                OnPropertyChanged(nameof(CanShowCrossAnimation));
            }

            // Completed task for the Task-returning delegate that RelayCommand takes.
            return Task.FromResult(0);
        }

        private Task HideText()
        {
            if (!IsAnimating)
            {
                IsFullTextExpanded = false;

                OnPropertyChanged(nameof(CanShowStainedGlassLayer));
                OnPropertyChanged(nameof(CanShowCrossAnimation));
            }

            return Task.FromResult(0);
        }

        /// <summary>
        /// Steps back one prayer. Within a bead it moves to the previous prayer. At a bead's first
        /// prayer it moves to the last prayer of the previous bead, or, at the first bead of a
        /// part, to the last bead of the preceding mystery or part.
        /// </summary>
        private Task GoToPreviousPrayer()
        {
            if (!CanGoToPreviousPrayer())
                return Task.FromResult(0);

            var hasBeadChanged = false;

            var partType = CurrentRosarySchemePart.RosarySchemePartType;
            // Indexes are taken before any property changes, because the setters below move the
            // current bead and prayer.
            var currentBeadPrayerNumber = GetBeadNumber(CurrentBeadPrayer, CurrentRosarySchemePart);
            var prayerNumber = GetPrayerNumber(CurrentPrayer, CurrentBeadPrayer);

            switch (partType)
            {
                case RosarySchemePartTypeEnum.Intro:
                    {
                        // At prayer 0 of intro bead 0 nothing changes; CanGoToPreviousPrayer
                        // already blocks that position.
                        if (prayerNumber == 0)
                        {
                            if (currentBeadPrayerNumber != 0)
                            {
                                CurrentBeadPrayer = CurrentRosarySchemePart.BeadPrayers[currentBeadPrayerNumber - 1];
                                SetCurrentPrayer(CurrentBeadPrayer.BeadPrayerParts.LastOrDefault());
                                hasBeadChanged = true;
                            }
                        }
                        else
                        {
                            SetCurrentPrayer(CurrentBeadPrayer.BeadPrayerParts[prayerNumber - 1]);
                        }

                        break;
                    }
                case RosarySchemePartTypeEnum.Mysteries:
                    {
                        if (prayerNumber == 0)
                        {
                            if (currentBeadPrayerNumber == 0)
                            {
                                // Example: at the first prayer of the first bead of mystery index
                                // 2, the current mystery becomes index 1. Its setter rewrites the
                                // first mystery bead, and the position lands on the last prayer of
                                // the last mystery bead. From mystery index 0 the position returns
                                // to the last intro bead instead.
                                var mysteryNumber = GetCurrentMysteryIndex();
                                if (mysteryNumber == 0)
                                {
                                    CurrentRosarySchemePart = RosaryScheme.Intro;
                                }
                                else
                                {
                                    CurrentMystery = CurrentMystery.Rosary.Mysteries[mysteryNumber - 1];
                                }

                                CurrentBeadPrayer = CurrentRosarySchemePart.BeadPrayers.LastOrDefault();
                                SetCurrentPrayer(CurrentBeadPrayer.BeadPrayerParts.LastOrDefault());
                                hasBeadChanged = true;
                            }
                            else
                            {
                                CurrentBeadPrayer = CurrentRosarySchemePart.BeadPrayers[currentBeadPrayerNumber - 1];
                                SetCurrentPrayer(CurrentBeadPrayer.BeadPrayerParts.LastOrDefault());
                                hasBeadChanged = true;
                            }
                        }
                        else
                        {
                            SetCurrentPrayer(CurrentBeadPrayer.BeadPrayerParts[prayerNumber - 1]);
                        }

                        break;
                    }
                case RosarySchemePartTypeEnum.Outro:
                    {
                        if (prayerNumber == 0)
                        {
                            if (currentBeadPrayerNumber == 0)
                            {
                                // Leaving the outro backward re-enters the last mystery. The
                                // mystery is set before the part, so the first mystery bead
                                // already holds that mystery's prayer.
                                CurrentMystery = CurrentMystery.Rosary.Mysteries.LastOrDefault();

                                CurrentRosarySchemePart = RosaryScheme.Mystery;

                                CurrentBeadPrayer = CurrentRosarySchemePart.BeadPrayers.LastOrDefault();
                                SetCurrentPrayer(CurrentBeadPrayer.BeadPrayerParts.LastOrDefault());
                                hasBeadChanged = true;
                            }
                            else
                            {
                                CurrentBeadPrayer = CurrentRosarySchemePart.BeadPrayers[currentBeadPrayerNumber - 1];
                                SetCurrentPrayer(CurrentBeadPrayer.BeadPrayerParts.LastOrDefault());
                                hasBeadChanged = true;
                            }
                        }
                        else
                        {
                            SetCurrentPrayer(CurrentBeadPrayer.BeadPrayerParts[prayerNumber - 1]);
                        }

                        break;
                    }
            }

            if (hasBeadChanged)
            {
                // The audio for the old bead is stopped before listeners hear about the new
                // position.
                AudioPlayerModel?.StopCommand.Execute(null);

                BeadChanged?.Invoke(this, new RosaryPrayerEventArgs(GetCurrentMysteryIndex(),
                                            GetBeadNumber(), GetPrayerNumber(), false));
            }

            return Task.FromResult(0);
        }

        /// <summary>
        /// Steps forward one prayer, mirroring GoToPreviousPrayer. isPlayRequired starts audio on
        /// the new prayer once the move is done.
        /// </summary>
        private Task GoToNextPrayer(bool isPlayRequired)
        {
            if (!CanGoToNextPrayer())
                return Task.FromResult(0);

            bool hasDataTransferred = false;
            var hasBeadChanged = false;

            var partType = CurrentRosarySchemePart.RosarySchemePartType;
            var prayerNumber = GetPrayerNumber(CurrentPrayer, CurrentBeadPrayer);
            var currentBeadPrayerNumber = GetBeadNumber(CurrentBeadPrayer, CurrentRosarySchemePart);

            // Counts are read from the starting bead and part, before any move. Example: with 3
            // intro beads of 2 prayers each, bead 2 prayer 1 matches both last-index checks and
            // enters the mystery part.
            var beadsCount = CurrentRosarySchemePart.BeadPrayers.Count;
            var prayersCount = CurrentBeadPrayer.BeadPrayerParts.Count;

            switch (partType)
            {
                case RosarySchemePartTypeEnum.Intro:
                    {
                        // At the last prayer of the last intro bead, navigation moves into the
                        // mystery part.
                        if (prayerNumber == prayersCount - 1)
                        {
                            if (currentBeadPrayerNumber == beadsCount - 1)
                            {
                                CurrentRosarySchemePart = RosaryScheme.Mystery;

                                CurrentBeadPrayer = CurrentRosarySchemePart.BeadPrayers.FirstOrDefault();
                                // The first mystery bead's first prayer is the one
                                // PropagateMystery inserted for the current mystery.
                                SetCurrentPrayer(CurrentBeadPrayer?.BeadPrayerParts.FirstOrDefault());
                                hasBeadChanged = true;
                            }
                            else
                            {
                                CurrentBeadPrayer = CurrentRosarySchemePart.BeadPrayers[currentBeadPrayerNumber + 1];
                                SetCurrentPrayer(CurrentBeadPrayer.BeadPrayerParts.FirstOrDefault());
                                hasBeadChanged = true;
                            }
                        }
                        else
                        {
                            SetCurrentPrayer(CurrentBeadPrayer.BeadPrayerParts[prayerNumber + 1]);
                        }

                        hasDataTransferred = true;
                        break;
                    }
                case RosarySchemePartTypeEnum.Mysteries:
                    {
                        if (prayerNumber == prayersCount - 1)
                        {
                            if (currentBeadPrayerNumber == beadsCount - 1)
                            {
                                // At the last bead of the last mystery the part switches to the
                                // scheme's ending. Otherwise the next mystery is set, and its
                                // setter rewrites the first mystery bead. The bead is then taken
                                // from whichever part is current.
                                var mysteryNumber = GetCurrentMysteryIndex(CurrentMystery);
                                var mysteriesCount = CurrentMystery.Rosary.Mysteries.Count;
                                if (mysteryNumber == mysteriesCount - 1)
                                {
                                    CurrentRosarySchemePart = RosaryScheme.Ending;
                                }
                                else
                                {
                                    CurrentMystery = CurrentMystery.Rosary.Mysteries[mysteryNumber + 1];
                                }

                                CurrentBeadPrayer = CurrentRosarySchemePart.BeadPrayers.FirstOrDefault();
                            }
                            else
                            {
                                CurrentBeadPrayer = CurrentRosarySchemePart.BeadPrayers[currentBeadPrayerNumber + 1];
                            }

                            SetCurrentPrayer(CurrentBeadPrayer.BeadPrayerParts.FirstOrDefault());
                            hasBeadChanged = true;
                        }
                        else
                        {
                            SetCurrentPrayer(CurrentBeadPrayer.BeadPrayerParts[prayerNumber + 1]);
                        }

                        hasDataTransferred = true;
                        break;
                    }
                case RosarySchemePartTypeEnum.Outro:
                    {
                        if (prayerNumber == prayersCount - 1)
                        {
                            if (currentBeadPrayerNumber == beadsCount - 1)
                            {
                                // From the final outro position this returns the navigation task
                                // directly, so BeadChanged and auto-play are skipped.
                                return NavigationService.NavigateToAsync<PrayTheRosaryViewModel>(null, false);
                            }

                            CurrentBeadPrayer = CurrentRosarySchemePart.BeadPrayers[currentBeadPrayerNumber + 1];
                            SetCurrentPrayer(CurrentBeadPrayer.BeadPrayerParts.FirstOrDefault());
                            hasBeadChanged = true;
                        }
                        else
                        {
                            SetCurrentPrayer(CurrentBeadPrayer.BeadPrayerParts[prayerNumber + 1]);
                        }

                        hasDataTransferred = true;
                        break;
                    }
            }

            if (hasBeadChanged)
            {
                AudioPlayerModel?.StopCommand.Execute(null);

                BeadChanged?.Invoke(this, new RosaryPrayerEventArgs(GetCurrentMysteryIndex(),
                                            GetBeadNumber(), GetPrayerNumber(), true));
            }

            // hasDataTransferred is set by each of the three handled part types, so play is
            // skipped only for a part type that none of them matches.
            if (isPlayRequired && hasDataTransferred)
            {
                AudioPlayerModel?.PlayCommand.Execute(null);
            }

            return Task.FromResult(0);
        }

        /// <summary>
        /// Position of the bead in the part's bead list, by the list's own IndexOf lookup.
        /// </summary>
        private int GetBeadNumber(BeadPrayerModel currentBead, RosarySchemePartModel currentPart)
        {
            return currentPart.BeadPrayers.IndexOf(currentBead);
        }

        private int GetPrayerNumber(PrayerModel currentPrayer, BeadPrayerModel bead)
        {
            return bead.BeadPrayerParts.IndexOf(currentPrayer);
        }

        /// <summary>
        /// Index lookup in the given mystery's rosary list; the item searched for is the
        /// _currentMystery field.
        /// </summary>
        private int GetCurrentMysteryIndex(MysteryModel currentMystery)
        {
            return currentMystery.Rosary.Mysteries.IndexOf(_currentMystery);
        }

        /// <summary>
        /// The parameterless overloads read the current position properties, so they report the
        /// state after a move.
        /// </summary>
        private int GetBeadNumber()
        {
            return GetBeadNumber(CurrentBeadPrayer, CurrentRosarySchemePart);
        }

        private int GetPrayerNumber()
        {
            return GetPrayerNumber(CurrentPrayer, CurrentBeadPrayer);
        }

        private int GetCurrentMysteryIndex()
        {
            return GetCurrentMysteryIndex(CurrentMystery);
        }

        /// <summary>
        /// Blocks only the very first prayer of the first intro bead. Anywhere else, backward
        /// movement is allowed unless an animation is running.
        /// </summary>
        private bool CanGoToPreviousPrayer()
        {
            if (CurrentRosarySchemePart.RosarySchemePartType == RosarySchemePartTypeEnum.Intro)
            {
                var introBead = RosaryScheme.Intro.BeadPrayers.First();
                if (CurrentBeadPrayer == introBead)
                {
                    var firstPrayer = introBead.BeadPrayerParts.First();
                    if (CurrentPrayer == firstPrayer)
                        return false;
                }
            }
            return !IsAnimating;
        }

        /// <summary>
        /// In the outro part it refuses when the current bead and prayer match the last bead and
        /// last prayer looked up below. Otherwise it allows forward movement unless an animation is
        /// running.
        /// </summary>
        private bool CanGoToNextPrayer()
        {
            if (CurrentRosarySchemePart.RosarySchemePartType == RosarySchemePartTypeEnum.Outro)
            {
                var lastBead = RosaryScheme.Intro.BeadPrayers.Last();
                if (CurrentBeadPrayer == lastBead)
                {
                    var lastPrayer = lastBead.BeadPrayerParts.Last();
                    if (CurrentPrayer == lastPrayer)
                        return false;
                }
            }
            return !IsAnimating;
        }

        /// <summary>
        /// Mutates the shared scheme: the first mystery bead is treated as holding one mystery
        /// prayer in front of its other parts. When that bead has exactly two parts, the first is
        /// dropped, then the new mystery's prayer is inserted at the front. Example: [P] becomes
        /// [A, P] for mystery A, then [B, P] for mystery B. A bead of any other length only gains
        /// an element.
        /// </summary>
        private void PropagateMystery(MysteryModel mystery)
        {
            var firstMysteryBead = RosaryScheme.Mystery.BeadPrayers.First();

            var prayers = firstMysteryBead.BeadPrayerParts;
            if (prayers.Count == 2)
                prayers.RemoveAt(0);

            prayers.Insert(0, mystery.Prayer);
        }

        /// <summary>
        /// Chains playback: each finished prayer advances with auto-play, which plays the next one.
        /// </summary>
        private void OnAudioPlaybackEnded(object sender, EventArgs e)
        {
            NextPrayerWithAutoPlayCommand.Execute(null);
        }

        private void SetCurrentPrayer(PrayerModel prayerModel)
        {
            // Clearing first makes the setter run even when the same prayer is reassigned, so
            // notifications and the audio player's prayer are refreshed. The intermediate null
            // also passes through to AudioPlayerModel.Prayer.
            CurrentPrayer = null;
            CurrentPrayer = prayerModel;
        }
        public override void OnAppearing()
        {
            base.OnAppearing();

            // Background audio starts when the page appears and pauses when it disappears; prayer
            // audio is paused but not restarted on return.
            BackgroundAudioPlayerViewModel?.PlayCommand?.Execute(null);
        }
        public override void OnDisappearing()
        {
            base.OnDisappearing();
            AudioPlayerModel?.PauseCommand?.Execute(null);
            BackgroundAudioPlayerViewModel?.PauseCommand?.Execute(null);
        }

        /// <summary>
        /// Disposes both audio view models this class owns, after the base cleanup.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            AudioPlayerModel?.Dispose();
            BackgroundAudioPlayerViewModel?.Dispose();
        }
    }
}
