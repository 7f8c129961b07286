/*
 * Exercises the Settings section in one run: choosing background music, scheduling a daily
 * reminder and deleting it, and the paths taken when notifications are not allowed. Every step
 * uses the same host, so each depends on the state left by the ones before it. The chosen music
 * must reach a freshly built BackgroundAudioPlayerViewModel, and the reminder added here is the
 * one the close icon later removes.
 */
using System;
using PelraTo.Host;
using PelraTo.Settings.ViewModels;
using PelraTo.Settings.Views;
using PelraTo.Shared.Views.Controls.AudioPlayer;
using Rg.Plugins.Popup.Services;
using Xunit;

namespace PelraTo.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void MusicChoiceIsKeptAndDailyReminderIsSavedAndRemoved()
        {
            var host = TestSupport.StartApp();
            host.OpenSection("Settings");
            var music = ((SettingsViewModel)host.CurrentViewModel).MusicItems;
            // The music list has a fixed order, None, Ave Maria, Nature, and None is selected at
            // first.
            Assert.Equal(new[] { "None", "Ave Maria", "Nature" }, Array.ConvertAll(new[] { 0, 1, 2 }, i => music[i].Name));
            Assert.Equal(new[] { true, false, false }, Array.ConvertAll(new[] { 0, 1, 2 }, i => music[i].IsSelected));

            host.Tap("Nature");
            Assert.Equal(new[] { false, false, true }, Array.ConvertAll(new[] { 0, 1, 2 }, i => music[i].IsSelected));
            // Reopening Settings builds a new view model, so a kept selection shows the choice was
            // stored and not only held by the old instance.
            host.OpenSection("Settings");
            var reopened = ((SettingsViewModel)host.CurrentViewModel).MusicItems;
            Assert.Equal(new[] { false, false, true }, Array.ConvertAll(new[] { 0, 1, 2 }, i => reopened[i].IsSelected));

            // A new background player reads the stored choice: Nature maps to nature_music.mp3,
            // and the file is loaded.
            var background = host.Invoke(() => new BackgroundAudioPlayerViewModel(new HostAudioPlayer()));
            Assert.Equal("nature_music.mp3", background.BackgroundMusicFile);
            Assert.True(background.FileIsLoaded);
            host.Invoke(() => background.Dispose());

            host.TapImage("AddIcon");
            // Picking 7:30 means NotifyTime must be today plus 7.5 hours.
            host.PickTime(new TimeSpan(7, 30, 0));
            host.Tap("Save");
            var reminder = host.Notifications.Scheduled[0];
            Assert.Equal(DateTime.Today.AddHours(7.5), reminder.NotifyTime);
            Assert.Equal(("Rosary Reminder", "It's time to pray the rosary."), (reminder.Title, reminder.Body));
            Assert.IsType<SettingsAlertPopupPage>(PopupNavigation.Instance.PopupStack[0]);
            // While a reminder exists the add icon is hidden. The popup must then close by itself
            // within 3000 ms.
            Assert.DoesNotContain(TestSupport.ResourceFile("AddIcon"), host.Images);
            Assert.True(host.WaitUntil(() => PopupNavigation.Instance.PopupStack.Count == 0, 3000));

            host.TapImage("ic_close.png");
            // Cancel keeps the reminder under key 0; OK on the second try removes it and brings
            // the add icon back.
            host.Invoke(() => host.Dialogs.Tap("Cancel"));
            Assert.True(host.Notifications.Scheduled.ContainsKey(0));
            host.TapImage("ic_close.png");
            host.Invoke(() => host.Dialogs.Tap("OK"));
            Assert.Empty(host.Notifications.Scheduled);
            Assert.Contains(TestSupport.ResourceFile("AddIcon"), host.Images);

            // With notifications denied, tapping add must not show the time picker.
            host.Notifications.NotificationsAllowed = false;
            host.TapImage("AddIcon");
            Assert.False(((SettingsViewModel)host.CurrentViewModel).IsTimePickerVisible);

            host.Tap("None");
            // After choosing None, a new player has no file loaded and an empty file name.
            var none = host.Invoke(() => new BackgroundAudioPlayerViewModel(new HostAudioPlayer()));
            Assert.False(none.FileIsLoaded);
            Assert.Equal(string.Empty, none.BackgroundMusicFile);
            host.AssertNoErrors();
        }
    }
}
