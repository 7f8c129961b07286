// Part of the host that stands in for the phone: the device services that the app's interfaces
// name and that a phone's platform project implements (audio player, local notifications, native
// two-button dialog). They do their plain work on this machine and print what a person would
// see or hear.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using PelraTo.Shared.DependencyInjection.Core;
using PelraTo.Shared.PlatformServices;
using PelraTo.Shared.Views.Controls.AudioPlayer;
using Xamarin.Forms;

namespace PelraTo.Host
{
    /// <summary>
    /// Hands the device services to the app, as a phone's platform project does.
    /// </summary>
    public sealed class HostModule : DependencyInjectionModule
    {
        public override void Register(IServiceCollection serviceCollection)
        {
            serviceCollection.AddTransient<IAudioPlayer, HostAudioPlayer>();
            serviceCollection.AddSingleton<ILocalNotificationService, HostLocalNotificationService>();
            serviceCollection.AddSingleton<IPopupService, HostPopupService>();
        }
    }

    /// <summary>
    /// Plays a named file silently: its position moves while playing and it ends after Length.
    /// </summary>
    public sealed class HostAudioPlayer : IAudioPlayer
    {
        /// <summary>How long every recording lasts here; kept short.</summary>
        public static TimeSpan Length { get; set; } = TimeSpan.FromSeconds(3);

        private static readonly List<HostAudioPlayer> Players = new List<HostAudioPlayer>();
        private readonly Stopwatch _clock = new Stopwatch();
        private double _startPosition;
        private int _playSession;

        public event EventHandler PlaybackEnded;
        public event EventHandler PlayerPrepared;

        public HostAudioPlayer()
        {
            lock (Players)
                Players.Add(this);
        }

        /// <summary>The players that are sounding now, as a person would hear them.</summary>
        public static IList<HostAudioPlayer> Playing
        {
            get
            {
                lock (Players)
                    return Players.Where(player => player.IsPlaying).ToList();
            }
        }

        public string FileName { get; private set; }
        public double Duration { get; private set; }
        public double CurrentPosition => Math.Min(Duration, _startPosition + (IsPlaying ? _clock.Elapsed.TotalMilliseconds : 0));
        public double Volume { get; set; } = 1;
        public bool IsPlaying { get; private set; }
        public bool Loop { get; set; }
        public bool CanSeek => FileName != null;
        public bool IsMuted { get; private set; }

        public bool Load(string fileName)
        {
            Stop();
            FileName = string.IsNullOrWhiteSpace(fileName) ? null : fileName;
            Duration = FileName == null ? 0 : Length.TotalMilliseconds;
            if (FileName == null)
                return false;

            Console.WriteLine($"Audio: loaded {FileName}");
            PlayerPrepared?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public void Play()
        {
            if (FileName == null || IsPlaying)
                return;

            if (CurrentPosition >= Duration)
                _startPosition = 0;
            IsPlaying = true;
            _clock.Restart();
            var session = ++_playSession;
            Console.WriteLine($"Audio: playing {FileName}");
            Device.StartTimer(TimeSpan.FromMilliseconds(50), () =>
            {
                if (session != _playSession || !IsPlaying)
                    return false;
                if (CurrentPosition < Duration)
                    return true;

                Pause();
                _startPosition = Duration;
                Console.WriteLine($"Audio: ended {FileName}");
                PlaybackEnded?.Invoke(this, EventArgs.Empty);
                return false;
            });
        }

        public void Pause()
        {
            if (!IsPlaying)
                return;

            _startPosition = CurrentPosition;
            IsPlaying = false;
            _playSession++;
        }

        public void Stop()
        {
            Pause();
            _startPosition = 0;
        }

        public void Seek(double position) => _startPosition = Math.Max(0, Math.Min(Duration, position));

        public void ToggleMute(bool mute = false) => IsMuted = mute;

        public void ClearPlaybackEnded() => PlaybackEnded = null;

        public void Dispose() => Stop();
    }

    /// <summary>
    /// Keeps the scheduled notifications by id, as the phone's notification centre would.
    /// </summary>
    public sealed class HostLocalNotificationService : ILocalNotificationService
    {
        public sealed class Notification
        {
            public string Title { get; set; }
            public string Body { get; set; }
            public DateTime NotifyTime { get; set; }
        }

        public Dictionary<int, Notification> Scheduled { get; } = new Dictionary<int, Notification>();

        /// <summary>Whether the user allows the app's notifications.</summary>
        public bool NotificationsAllowed { get; set; } = true;

        public void LocalNotification(string title, string body, int id, DateTime notifyTime)
        {
            Scheduled[id] = new Notification { Title = title, Body = body, NotifyTime = notifyTime };
            Console.WriteLine($"Notification {id} scheduled at {notifyTime:yyyy-MM-dd HH:mm}: {title} | {body}");
        }

        public void Cancel(int id)
        {
            Scheduled.Remove(id);
            Console.WriteLine($"Notification {id} cancelled");
        }

        public bool CheckPermission() => NotificationsAllowed;
    }

    /// <summary>
    /// The native two-button dialog: shows a title, a text and two buttons; a tap on one runs its
    /// action and closes the dialog.
    /// </summary>
    public sealed class HostPopupService : IPopupService
    {
        public sealed class Dialog
        {
            public string Title { get; set; }
            public string Message { get; set; }
            public string Accept { get; set; }
            public string Cancel { get; set; }
            internal Action AcceptAction { get; set; }
            internal Action CancelAction { get; set; }
        }

        public Dialog Shown { get; private set; }

        public void Show(string title, string message, string accept, Action acceptAction, string cancel, Action cancelAction)
        {
            Shown = new Dialog
            {
                Title = title, Message = message, Accept = accept, Cancel = cancel,
                AcceptAction = acceptAction, CancelAction = cancelAction
            };
            Console.WriteLine($"Dialog: {title} | {message} [{accept}] [{cancel}]");
        }

        /// <summary>Taps the dialog's button with the given text.</summary>
        public void Tap(string button)
        {
            var dialog = Shown ?? throw new InvalidOperationException("No dialog is shown.");
            var action = button == dialog.Accept ? dialog.AcceptAction
                : button == dialog.Cancel ? dialog.CancelAction
                : throw new ArgumentException($"The dialog has no button \"{button}\".");
            Shown = null;
            action?.Invoke();
        }
    }
}
