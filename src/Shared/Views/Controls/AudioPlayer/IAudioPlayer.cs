/*
 * A disposable audio player contract: load a file by name, then play, pause, stop, seek, loop and
 * mute. Events report when the player is prepared and when playback ends.
 */
using System;

namespace PelraTo.Shared.Views.Controls.AudioPlayer
{
    public interface IAudioPlayer : IDisposable
    {
        event EventHandler PlaybackEnded;
        event EventHandler PlayerPrepared;

        double Duration { get; }
        double CurrentPosition { get; }
        double Volume { get; set; }
        bool IsPlaying { get; }
        bool Loop { get; set; }
        bool CanSeek { get; }

        /// <summary>
        /// Returns a bool that reports the outcome of loading the named file.
        /// </summary>
        bool Load(string fileName);
        void Play();
        void Pause();
        void Stop();
        void Seek(double position);

        bool IsMuted { get; }
        void ToggleMute(bool mute = false);

        void ClearPlaybackEnded();
    }
}
