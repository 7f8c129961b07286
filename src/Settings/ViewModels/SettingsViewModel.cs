/*
 * Backs a settings screen that chooses one background music option and schedules or cancels a
 * single daily reminder notification. The music choices are three fixed models whose selection
 * flags are read from and written back to Preferences, each under its own key. Reminder UI state
 * is held in two Preferences-backed flags, and the IsTimePickerVisible setter also writes the
 * opposite value to the button flag. Saving schedules a notification with id 0 at today's date
 * plus the picked time when the picker is showing, then opens an alert popup; removing asks for
 * confirmation and cancels id 0.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using PelraTo.Settings.Models;
using PelraTo.Shared.Commands;
using PelraTo.Shared.Constants;
using PelraTo.Shared.Navigation;
using PelraTo.Shared.PlatformServices;
using PelraTo.Shared.Providers;
using PelraTo.Shared.ViewModels;
using PelraToResources = PelraTo.Shared.Translations.PelraTo;



namespace PelraTo.Settings.ViewModels
{
    public class SettingsViewModel : ExtendedBaseViewModel
    {
        #region Fields
        private readonly ILocalNotificationService _localNotificationService;
        private readonly IPopupService _popupService;
        /// <summary>
        /// These command fields stay null until their property below is first read, which then
        /// creates and caches them.
        /// </summary>
        protected Command<BackgroundMusicModel> musicItemSelectedCommand;
        protected Command addReminderCommand;
        protected Command removeReminderCommand;
        protected Command saveSettingsCommand;
        private readonly ObservableCollection<BackgroundMusicModel> _backgroundMusics;
        private TimeSpan _selectedTime;
        #endregion


        #region Public Properties
        public ObservableCollection<BackgroundMusicModel> MusicItems => _backgroundMusics;

        public TimeSpan SelectedTime
        {
            get => _selectedTime;

            set
            {
                if (_selectedTime == value)
                    return;

                _selectedTime = value;
                OnPropertyChanged();
            }
        }

        public bool IsAddReminderButtonVisible
        {
            // Stored in Preferences so it survives app restarts; it reads as true when no value
            // has been stored yet.
            get => Preferences.Get(nameof(IsAddReminderButtonVisible), true);
            set
            {
                // Compares against the stored value, so setting the same value again writes
                // nothing and raises no notification.
                if (IsAddReminderButtonVisible == value)
                    return;

                Preferences.Set(nameof(IsAddReminderButtonVisible), value);
                OnPropertyChanged();
            }
        }

        public bool IsTimePickerVisible
        {
            get => Preferences.Get(nameof(IsTimePickerVisible), false);
            set
            {
                if (IsTimePickerVisible == value)
                    return;

                Preferences.Set(nameof(IsTimePickerVisible), value);
                // The button flag is written straight to Preferences rather than through its
                // setter, so both change notifications are raised here. For example, setting true
                // stores picker true and button false.
                Preferences.Set(nameof(IsAddReminderButtonVisible), !value);
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsAddReminderButtonVisible));
            }
        }

        /// <summary>
        /// GetBackgroundMusic reads this property during construction, which creates the command
        /// there, so all three models share this one cached instance.
        /// </summary>
        public Command<BackgroundMusicModel> MusicItemSelectedCommand =>
            musicItemSelectedCommand ?? (musicItemSelectedCommand =
                new Command<BackgroundMusicModel>(MusicItemSelected));

        public Command AddReminderCommand => addReminderCommand ?? (addReminderCommand = new Command(ShowTimePicker));

        public Command RemoveReminderCommand =>
            removeReminderCommand ?? (removeReminderCommand = new Command(RemovePickerTime));

        public Command SaveSettingsCommand =>
            saveSettingsCommand ?? (saveSettingsCommand = new RelayCommand(async () => await SaveSettingsAsync(), NavigationService));
        #endregion

        #region Constructor
        public SettingsViewModel(INavigationService navigation, IServiceProvider provider, IRosaryData data,
            ILocalNotificationService localNotificationService, IPopupService popupService)
            : base(navigation, provider, data)
        {
            _localNotificationService = localNotificationService;
            _popupService = popupService;
            // Built once; the collection and its three models are the same objects for the life of
            // the view model.
            _backgroundMusics = GetBackgroundMusic();
        }
        #endregion


        #region Private Helpers
        private ObservableCollection<BackgroundMusicModel> GetBackgroundMusic()
        {
            // Items are None, AveMaria and Nature in that order. With nothing stored, None reads
            // as selected and the other two as not selected.
            return new ObservableCollection<BackgroundMusicModel>
            {
                new BackgroundMusicModel
                {
                    Name = PelraToResources.SettingsPageMusicType_None,
                    BackgroundMusicType = BackgroundMusicEnum.None,
                    Description = string.Empty,
                    SelectCommand = MusicItemSelectedCommand,
                    IsSelected = Preferences.Get(SettingsBackgroundMusicConsts.IsNoneSelected, true)
                },
                new BackgroundMusicModel
                {
                    Name = PelraToResources.SettingsPageMusicType_AveMaria,
                    BackgroundMusicType = BackgroundMusicEnum.AveMaria,
                    Description = string.Empty,
                    SelectCommand = MusicItemSelectedCommand,
                    IsSelected = Preferences.Get(SettingsBackgroundMusicConsts.IsAveMariaSelected, false)
                },
                new BackgroundMusicModel
                {
                    Name = PelraToResources.SettingsPageMusicType_Nature,
                    BackgroundMusicType = BackgroundMusicEnum.Nature,
                    Description = string.Empty,
                    SelectCommand = MusicItemSelectedCommand,
                    IsSelected = Preferences.Get(SettingsBackgroundMusicConsts.IsNatureSelected, false)
                }
            };
        }

        /// <summary>
        /// Selection uses reference equality, so the passed item must be one of the MusicItems
        /// instances. In that case it ends as the only stored true flag; an item from outside the
        /// list leaves all three keys false.
        /// </summary>
        private void MusicItemSelected(BackgroundMusicModel item)
        {
            var isSelected = false;
            var musicTypeKey = string.Empty;

            // A null parameter returns early, leaving both the models and Preferences unchanged.
            if (item == null)
                return;

            for (var i = 0; i < MusicItems.Count; i++)
            {
                var musicItem = MusicItems[i];

                isSelected = musicItem == item;
                musicItem.IsSelected = isSelected;
                OnPropertyChanged(nameof(MusicItems));

                musicTypeKey = string.Empty;

                if (musicItem.BackgroundMusicType == BackgroundMusicEnum.None)
                {
                    musicTypeKey = SettingsBackgroundMusicConsts.IsNoneSelected;
                }
                else if (musicItem.BackgroundMusicType == BackgroundMusicEnum.AveMaria)
                {
                    musicTypeKey = SettingsBackgroundMusicConsts.IsAveMariaSelected;
                }
                else if (musicItem.BackgroundMusicType == BackgroundMusicEnum.Nature)
                {
                    musicTypeKey = SettingsBackgroundMusicConsts.IsNatureSelected;
                }

                // A music type other than the three mapped ones leaves the key empty, so nothing
                // is stored for that item.
                if (!string.IsNullOrEmpty(musicTypeKey))
                {
                    Preferences.Set(musicTypeKey, isSelected);
                }
            }
        }

        private void ShowTimePicker() => SetReminder();

        /// <summary>
        /// The picker is toggled only when the permission check returns true. If the check throws,
        /// the error is traced and false is returned, leaving the UI unchanged.
        /// </summary>
        private bool SetReminder()
        {
            try
            {
                if (_localNotificationService.CheckPermission())
                {
                    // Because this toggles, tapping add a second time hides the picker, and the
                    // setter shows the add button again.
                    IsTimePickerVisible = !IsTimePickerVisible;
                    return true;
                }
            }
            catch(Exception ex)
            {
                Trace.WriteLine($"Error {nameof(SetReminder)} - {ex}");
            }

            return false;
        }

        private void RemovePickerTime()
        {
            // The title is empty. Accepting runs ReminderRemoved, while rejecting runs an empty
            // action and keeps the reminder.
            _popupService.Show(string.Empty, PelraToResources.PopupDailyReminder_Message, PelraToResources.PopupDailyReminder_AcceptButton,
                ReminderRemoved, PelraToResources.PopupDailyReminder_RejectButton, () => { });
        }

        private async Task SaveSettingsAsync()
        {
            // A reminder is scheduled only while the picker is showing; otherwise saving just
            // opens the alert popup.
            if (IsTimePickerVisible)
                AddReminder();

            await NavigationService.NavigateToPopupAsync<SettingsAlertViewModel>();
        }

        private void AddReminder()
        {
            try
            {
                DateTime combinedTimeSelected = GetCombinedTimeSelected();

                // Id 0 is the same id that ReminderRemoved cancels, so there is a single reminder
                // slot, and scheduling again targets that id.
                _localNotificationService.LocalNotification(
                    PelraToResources.LocalNotificationDailyReminder_Title,
                    PelraToResources.LocalNotificationDailyReminder_Body,
                    0,
                    combinedTimeSelected);

                // Only the add button flag changes here; the picker stays visible. Any failure
                // above is traced, and this line is skipped.
                IsAddReminderButtonVisible = false;
            }
            catch(Exception ex)
            {
                Trace.WriteLine($"Error {nameof(AddReminder)} - {ex}");
            }
        }

        /// <summary>
        /// Builds today's date as "MM/dd/yyyy" and SelectedTime as a 12-hour "hh:mm tt" string,
        /// then parses them together with the invariant culture. For example, a SelectedTime of
        /// 14:30:45 becomes "02:30 PM", giving today at 14:30 with the seconds dropped.
        /// </summary>
        private DateTime GetCombinedTimeSelected()
        {
            string[] datesArranged =
            {
                DateTime.Now.Month.ToString("d2"), "/",
                DateTime.Now.Day.ToString("d2"), "/",
                DateTime.Now.Year.ToString()
            };

            string todayDate = string.Concat(datesArranged);

            string pickedTime = Convert.ToDateTime(SelectedTime.ToString())
                .ToString("hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);

            return DateTime.ParseExact($"{todayDate} {pickedTime}", "MM/dd/yyyy hh:mm tt",
                System.Globalization.CultureInfo.InvariantCulture);
        }

        private void ReminderRemoved()
        {
            // Cancels the notification that AddReminder scheduled under id 0.
            _localNotificationService.Cancel(0);
            // Setting the picker flag to false also stores the button flag as true, so the next
            // line finds no change and returns early.
            IsTimePickerVisible = false;
            IsAddReminderButtonVisible = true;
        }
        #endregion

    }
}
