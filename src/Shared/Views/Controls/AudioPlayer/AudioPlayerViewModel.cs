/*
 * Wraps an injected IAudioPlayer for data binding. Setting Prayer loads that prayer's audio
 * through URLMapper and then raises notifications for the reader text, the position and both
 * icons. Play starts a 100 ms CancellableTimer whose ticks re-raise WhoReads, PlayIcon and
 * Position, so a bound progress view follows playback; pause, stop, playback end and Dispose
 * cancel that timer. Icon choice depends on the loaded state, the player's playing and muted
 * flags, and IsFullTextExpanded, which also switches between the light and dark color schemes. The
 * player's PlaybackEnded is forwarded to subscribers only while a prayer is still reachable.
 */
using PelraTo.Shared.Commands;
using PelraTo.Shared.Common;
using PelraTo.Shared.Models;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using static PelraTo.Models.GlobalConstants.Services;

namespace PelraTo.Shared.Views.Controls.AudioPlayer
{
	public class AudioPlayerViewModel : BindableObject, IDisposable
	{
		#region Fields

		private readonly IAudioPlayer audioPlayer;
		/// <summary>
		/// Held weakly so this view model does not keep the prayer alive; once the prayer is
		/// collected, Prayer reads null.
		/// </summary>
		private WeakReference<PrayerModel> prayerReference;
		private CancellableTimer positionTimer;
		/// <summary>
		/// Milliseconds, so the position refreshes about ten times per second.
		/// </summary>
		private const int positionTimerRefreshInterval = 100;
		private bool isFullTextExpanded;
		private bool isAudioFileLoaded;
		private string muteIcon;
		private string playIcon;

		#endregion

		#region Properties

		public PrayerModel Prayer
		{
			get
			{
				PrayerModel prayerModel = null;

				prayerReference?.TryGetTarget(out prayerModel);

				return prayerModel;
			}

			set
			{
				// Compares against the current target, so assigning the same prayer again does not
				// reload the audio.
				if (Equals(Prayer, value))
				{
					return;
				}

				prayerReference = new WeakReference<PrayerModel>(value);

				// Cleared before loading so that a null value or a failed load does not keep the
				// previous prayer's loaded state.
				FileIsLoaded = false;

				// Only a load that returns true marks the file as loaded; the notifications below
				// still run after a failed or null load so the view clears its text and icons.
				if (value != null && audioPlayer.Load(URLMapper.ToAbsoluteUrl(value))==true)
				{
					FileIsLoaded = true;
				}

				OnNotifyWhoReadsChanged();

				UpdatePlayIcon();

				OnPropertyChanged(nameof(Position));

				UpdateMuteIcon();
			}
		}

		public bool FileIsLoaded
		{
			get { return isAudioFileLoaded; }

			set
			{
				if (isAudioFileLoaded == value)
				{
					return;
				}

				isAudioFileLoaded = value;

				OnPropertyChanged();

				// Raised by name so that any bindings to these names re-evaluate whenever the
				// loaded state flips.
				OnPropertyChanged("MuteVisible");
				OnPropertyChanged("PlayVisible");
				OnPropertyChanged("VolumeStackVisible");
				OnPropertyChanged("PositionVisible");
			}
		}

		public string MuteIcon
		{
			get { return muteIcon; }

			set
			{
				if (string.Equals(muteIcon, value, StringComparison.Ordinal))
				{
					return;
				}

				muteIcon = value;

				OnPropertyChanged();
			}
		}

		public string PlayIcon
		{
			get { return playIcon; }

			set
			{
				if (string.Equals(playIcon, value, StringComparison.Ordinal))
				{
					return;
				}

				playIcon = value;

				OnPropertyChanged();
			}
		}

		public string WhoReads
		{
			get
			{
				// Gives empty text while nothing is loaded, so no reader label shows.
				if (!FileIsLoaded || (audioPlayer == null) || Prayer == null)
				{
					return string.Empty;
				}

				return "Čte:" + Prayer?.WhoReads;
			}
		}

		public double Position
		{
			get
			{
				if (!FileIsLoaded || (audioPlayer == null))
				{
					return 0;
				}

				double prayerPositionMilisecond = audioPlayer.CurrentPosition;
				double prayerDurationMiliseconds = audioPlayer.Duration;

				// Fraction of playback done: a CurrentPosition of 30000 and a Duration of 120000
				// give 0.25. A zero Duration gives NaN or infinity here rather than an exception,
				// because this is floating-point division.
				return (float)(prayerPositionMilisecond / prayerDurationMiliseconds);
			}
		}

		public bool IsFullTextExpanded
		{
			get { return isFullTextExpanded; }

			set
			{
				if (isFullTextExpanded == value)
				{
					return;
				}

				isFullTextExpanded = value;

				OnPropertyChanged();

				OnPropertyChanged(nameof(TextColor));
				OnPropertyChanged(nameof(BackgroundColor));

				// Icons are re-picked because the expanded state uses the black icon variants.
				UpdatePlayIcon();

				UpdateMuteIcon();
			}
		}

		public Color BackgroundColor
		{
			get
			{
				if (IsFullTextExpanded)
					return Color.White;
				else
					return Color.Transparent;
			}
		}

		public Color TextColor
		{
			get
			{
				// Dark text goes with the white background used when expanded.
				if (IsFullTextExpanded)
					return Color.FromRgb(43, 51, 68);
				else
					return Color.White;
			}
		}

		#endregion
		#region Events

		public event EventHandler PlaybackEnded;

		/// <summary>
		/// Drops every subscriber at once.
		/// </summary>
		public void ClearPlaybackEnded()
        {
			PlaybackEnded = null;
        }


		#endregion

		#region Commands

		/// <summary>
		/// Each read creates a new RelayCommand around one of the Task-returning actions below.
		/// </summary>
		public ICommand ToggleMuteCommand =>
			new RelayCommand(ToggleMute);

		public ICommand TogglePlayCommand =>
			new RelayCommand(TogglePlay);

		public ICommand PlayCommand =>
			new RelayCommand(Play);

		public ICommand PauseCommand =>
			new RelayCommand(Pause);

		public ICommand StopCommand =>
			new RelayCommand(Stop);

		#endregion

		#region Constructors

		public AudioPlayerViewModel(IAudioPlayer audioPlayer)
		{
			this.audioPlayer = audioPlayer;

			if (this.audioPlayer != null)
			{
				this.audioPlayer.PlaybackEnded -= OnPlaybackEnded;
				this.audioPlayer.PlaybackEnded += OnPlaybackEnded;
				audioPlayer.PlayerPrepared -= OnPlayerPrepared;
				audioPlayer.PlayerPrepared += OnPlayerPrepared;
			}
		}

		#endregion

		#region Actions

		private Task TogglePlay()
		{
			if (audioPlayer.IsPlaying == true)
			{
				Pause();
			}
			else
			{
				Play();
			}

			// Every action runs synchronously and returns an already completed task.
			return Task.FromResult(0);
		}

		private Task Play()
		{
			audioPlayer?.Play();

			StartPositionTimer();

			return Task.FromResult(0);
		}

		private void StartPositionTimer()
		{
			// The old timer is cancelled before it is replaced, so repeated Play calls never leave
			// two timers ticking.
			if (positionTimer != null)
			{
				positionTimer.Cancel();
			}

			positionTimer = new CancellableTimer(System.TimeSpan.FromMilliseconds(positionTimerRefreshInterval),OnPositionTimerTick);

			positionTimer.Start();
		}

		/// <summary>
		/// Shared refresh used by timer ticks, player events, pause and stop; it updates the reader
		/// text, the play icon and the position together.
		/// </summary>
		private void OnNotifyWhoReadsChanged()
		{
			OnPropertyChanged(nameof(WhoReads));

			UpdatePlayIcon();

			OnPropertyChanged(nameof(Position));
		}

		private void OnPlaybackEnded(object sender,EventArgs e)
		{
			if (positionTimer != null)
			{
				positionTimer.Cancel();
			}

			OnNotifyWhoReadsChanged();

			UpdateMuteIcon();

			// The event is forwarded only while the weakly held prayer is still alive.
			if (Prayer == null)
			{
				return;
			}

			PlaybackEnded?.Invoke(sender,e);
		}

		private void OnPlayerPrepared(object sender,EventArgs e)
		{
			OnNotifyWhoReadsChanged();

			this.UpdateMuteIcon();
		}

		private Task Pause()
		{
			// Pause does nothing when no file is loaded; Stop has no such check.
			if (FileIsLoaded==false)
			{
				return Task.FromResult(0);
			}

			if (audioPlayer == null)
			{
				return Task.FromResult(0);
			}

			audioPlayer?.Pause();

			if (positionTimer != null)
			{
				positionTimer.Cancel();
			}

			OnNotifyWhoReadsChanged();

			return Task.FromResult(0);
		}

		private Task Stop()
		{
			if (audioPlayer == null)
			{
				return Task.FromResult(0);
			}

			audioPlayer?.Stop();

			if (positionTimer != null)
			{
				positionTimer.Cancel();
			}

			OnNotifyWhoReadsChanged();

			return Task.FromResult(0);
		}

		private void UpdatePlayIcon()
		{
			if (FileIsLoaded==false || audioPlayer == null)
			{
				// An empty icon leaves the play button without an image while nothing is loaded.
				PlayIcon = string.Empty;

				return;
			}

			// For example, when playing and expanded this picks SvgIconPauseBlack; when paused and
			// collapsed it picks SvgIconPlay.
			PlayIcon =

				(audioPlayer?.IsPlaying == true)
				? (IsFullTextExpanded
				? App.Images.SvgIconPauseBlack
				: App.Images.SvgIconPause)

				: (IsFullTextExpanded
				? App.Images.SvgIconPlayBlack
				: App.Images.SvgIconPlay);
		}

		private Task ToggleMute()
		{
			if (FileIsLoaded == false)
			{
                return Task.FromResult(0);
            }

            // Passes the opposite of the current state: when the player is unmuted this calls
            // ToggleMute(true).
            audioPlayer?.ToggleMute(audioPlayer.IsMuted == false);

			UpdateMuteIcon();

			return Task.FromResult(0);
		}

		private void UpdateMuteIcon()
		{
			if (FileIsLoaded==false || audioPlayer == null)
			{
				MuteIcon = App.Images.SvgIconVolumeOff;

				return;
			}

			MuteIcon =

				(audioPlayer?.IsMuted == true)
				? (IsFullTextExpanded
				? App.Images.SvgIconVolumeOffBlack
				: App.Images.SvgIconVolumeOff)

				: (IsFullTextExpanded
				? App.Images.SvgIconVolumeOnBlack
				: App.Images.SvgIconVolumeOn);
		}

		public void Dispose()
		{
			// Set first so the bound controls report unloaded before the player is stopped and
			// disposed.
			FileIsLoaded = false;

			if (audioPlayer != null)
			{
				audioPlayer?.Stop();
			}

			if (positionTimer != null)
			{
				positionTimer.Cancel();
			}

			positionTimer = null;

			if (audioPlayer != null)
			{
				// Unsubscribed so the player no longer calls back into this disposed view model.
				audioPlayer.PlaybackEnded -= OnPlaybackEnded;
				audioPlayer.PlayerPrepared -= OnPlayerPrepared;
			}

			audioPlayer?.Dispose();
		}

		private void OnPositionTimerTick()
		{
			OnNotifyWhoReadsChanged();
		}
		#endregion
	}
}
