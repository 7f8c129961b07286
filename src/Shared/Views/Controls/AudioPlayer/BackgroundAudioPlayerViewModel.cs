/*
 * Wraps an IAudioPlayer as bindable background music. The constructor subscribes to the player's
 * events and then reads the stored music choice; setting the file stops playback, loads the new
 * file and records whether the load succeeded. The play, pause and stop commands act on the
 * player, and the player starts playing whenever it reports that it is prepared. Dispose stops the
 * player, detaches both handlers and disposes the player.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

using PelraTo.Shared.Commands;
using PelraTo.Shared.Constants;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace PelraTo.Shared.Views.Controls.AudioPlayer
{
  public class BackgroundAudioPlayerViewModel : BindableObject, IDisposable
  {
    private readonly IAudioPlayer audioPlayer;
    private string backgroundMusicFile;
    private bool fileIsLoaded;
    private BackgroundMusicEnum backgroundMusicType;

    public BackgroundMusicEnum BackgroundMusicType
    {
      get => this.backgroundMusicType;
      set
      {
        if (this.backgroundMusicType == value)
          return;

        this.backgroundMusicType = value;
        this.OnPropertyChanged(nameof(this.BackgroundMusicType));
        this.OnPropertyChanged(nameof(this.BackgroundMusicFile));
      }
    }

    public string BackgroundMusicFile
    {
      get => this.backgroundMusicFile;
      set
      {
        if (string.Equals(this.backgroundMusicFile, value, StringComparison.Ordinal))
          return;

        // Clearing the flag and stopping before the swap means an empty or failed load leaves a
        // silent player. For example, setting an empty string stops playback, FileIsLoaded stays
        // false, and Play then does nothing.
        this.FileIsLoaded = false;
        this.DoStop();
        this.backgroundMusicFile = value;
        this.OnPropertyChanged(nameof(this.BackgroundMusicFile));

        if (!string.IsNullOrWhiteSpace(value) && this.audioPlayer.Load(value))
        {
          this.FileIsLoaded = true;
        }

        // The parameterless call takes the caller's name, BackgroundMusicFile, so bindings are
        // notified again once the load result is known.
        this.OnPropertyChanged();
      }
    }

    public bool FileIsLoaded
    {
      get => this.fileIsLoaded;
      set
      {
        if (this.fileIsLoaded == value)
          return;

        this.fileIsLoaded = value;
        // Each command getter builds a new RelayCommand, so these notifications make bindings
        // fetch fresh commands after the load state changes.
        this.OnPropertyChanged(nameof(this.PlayCommand));
        this.OnPropertyChanged(nameof(this.PauseCommand));
        this.OnPropertyChanged(nameof(this.StopCommand));
      }
    }

    public event EventHandler PlaybackEnded;

    public void ClearPlaybackEnded()
    {
      this.PlaybackEnded = null;
    }

    /// <summary>
    /// Nothing is checked before execution; DoPlay itself decides whether playing is allowed.
    /// </summary>
    public ICommand PlayCommand => new RelayCommand(this.DoPlay);

    public ICommand StopCommand => new RelayCommand(this.DoStop);

    public ICommand PauseCommand => new RelayCommand(this.DoPause);

    public BackgroundAudioPlayerViewModel(IAudioPlayer audioPlayer)
    {
      this.audioPlayer = audioPlayer;
      if (audioPlayer != null) {
        // Removing each handler before adding it keeps a single subscription per handler on this
        // player.
        audioPlayer.PlaybackEnded -= this.OnPlaybackEnded;
        audioPlayer.PlaybackEnded += this.OnPlaybackEnded;
        audioPlayer.PlayerPrepared -= this.OnPlayerPrepared;
        audioPlayer.PlayerPrepared += this.OnPlayerPrepared;
      }

      this.LoadSettings();
    }

    private void LoadSettings()
    {
      // Reads the choice that Settings stores; with nothing saved the music type is None and no
      // file loads.
      if (Preferences.Get(SettingsBackgroundMusicConsts.IsAveMariaSelected, false))
      {
        BackgroundMusicType = BackgroundMusicEnum.AveMaria;
        BackgroundMusicFile = SettingsBackgroundMusicConsts.File_AveMaria;
      }
      else if (Preferences.Get(SettingsBackgroundMusicConsts.IsNatureSelected, false))
      {
        BackgroundMusicType = BackgroundMusicEnum.Nature;
        BackgroundMusicFile = SettingsBackgroundMusicConsts.File_Nature;
      }
      else
      {
        BackgroundMusicType = BackgroundMusicEnum.None;
        BackgroundMusicFile = string.Empty;
      }
    }

    private Task DoPlay()
    {
      if (this.CanPlay())
      {
        // CanPlay has already ruled out a null player, and this check keeps a track that is
        // already playing from being restarted.
        if (!this.audioPlayer.IsPlaying)
        {
          this.audioPlayer?.Play();
        }
      }

      return Task.FromResult(0);
    }

    private bool CanPlay()
    {
      // All three conditions plus a non-empty file are required. For example, Nature with a loaded
      // file returns true, while None with a loaded file returns false.
      if (this.audioPlayer != null && this.FileIsLoaded && this.BackgroundMusicType != BackgroundMusicEnum.None)
      {
        return !string.IsNullOrEmpty(this.BackgroundMusicFile);
      }

      return false;
    }

    private void OnPlayerPrepared(object sender, EventArgs e)
    {
      // This handler skips CanPlay, so a prepared player starts as soon as the event fires.
      this.audioPlayer?.Play();
    }

    private void OnPlaybackEnded(object sender, EventArgs e)
    {
      this.PlaybackEnded?.Invoke(sender, e);

      // Replaying on end loops the track; Play runs only while a file is loaded and music is not
      // None, so a stopped or cleared file ends the loop.
      this.PlayCommand.Execute(null);
    }

    private Task DoStop()
    {
      this.audioPlayer?.Stop();

      return Task.FromResult(0);
    }

    private Task DoPause()
    {
      if (this.FileIsLoaded && this.audioPlayer != null)
      {
        this.audioPlayer.Pause();
      }

      return Task.FromResult(0);
    }

    public void Dispose()
    {
      // Clearing the flag first means a PlaybackEnded that arrives during disposal runs a Play
      // that CanPlay refuses.
      this.FileIsLoaded = false;
      this.audioPlayer?.Stop();

      if (this.audioPlayer != null)
      {
        this.audioPlayer.PlaybackEnded -= this.OnPlaybackEnded;
        this.audioPlayer.PlayerPrepared -= this.OnPlayerPrepared;
      }

      this.audioPlayer?.Dispose();
    }
  }
}
