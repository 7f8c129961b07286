/*
 * Exposes a shared IAudioPlayer resolved from the app's service provider on first access to
 * Instance; under PublicationOnly, racing threads may each resolve one but all receive the first
 * stored value.
 */
using System;

using PelraTo.Shared.Views.Controls.AudioPlayer;

using Xamarin.Forms;

namespace PelraTo.Shared.Providers {
    public class AudioPlayerProvider {
        private static Lazy<IAudioPlayer> implementation = new Lazy<IAudioPlayer>(() => CreateAudioPlayer(), System.Threading.LazyThreadSafetyMode.PublicationOnly);
        public static IAudioPlayer Instance {
            get { return implementation.Value; }
        }

        private AudioPlayerProvider() { }

        static IAudioPlayer CreateAudioPlayer() {
            return App.Instance.ServiceProvider.GetService(typeof(IAudioPlayer)) as IAudioPlayer;
        }
    }
}
