/*
 * Opens Individual Prayers and checks that its list matches the individual prayers from
 * IRosaryData by name and image. "Our Father" then opens with its text folded and its reader
 * shown. Expand and collapse swap text for image, and play, pause and volume swap their icons
 * while HostAudioPlayer.Playing shows what plays. Leaving with the bar button must stop playback,
 * and the one prayer without a recording must show neither player nor reader.
 */
using System.Linq;
using PelraTo.Host;
using PelraTo.IndividualPrayers.ViewModels;
using PelraTo.IndividualPrayers.Views;
using PelraTo.Shared.Providers;
using Xunit;

namespace PelraTo.Tests
{
    public class IndividualPrayersTests
    {
        [Fact]
        public void PrayerOpensWithTextToExpandAndItsNarrationStoppedOnLeaving()
        {
            var host = TestSupport.StartApp();
            host.OpenSection("Individual Prayers");
            var individual = host.Get<IRosaryData>().Prayers.Where(p => p.IsIndividual).ToList();
            // Names are compared in order, so the view model must keep the data's order and keep
            // only IsIndividual prayers.
            Assert.Equal(individual.Select(p => p.Name), ((IndividualPrayersViewModel)host.CurrentViewModel).Prayers.Select(p => p.Name));
            Assert.All(individual, p => Assert.Contains(p.Name, host.Texts));
            Assert.All(individual, p => Assert.Contains(p.Image, host.Images));

            var prayer = individual.First(p => p.Name == "Our Father");
            host.Tap(prayer.Name);
            host.PageOf<IndividualPrayerPage>();
            Assert.Contains(prayer.Name, host.Texts);
            Assert.DoesNotContain(prayer.Text, host.Texts);
            Assert.Contains(prayer.Image, host.Images);
            Assert.Contains("Čte:" + prayer.WhoReads, host.Texts);

            host.TapImage("ExpandIcon");
            Assert.Contains(prayer.Text, host.Texts);
            Assert.DoesNotContain(prayer.Image, host.Images);
            host.TapImage("CollapseIcon");
            Assert.DoesNotContain(prayer.Text, host.Texts);

            var player = ((IndividualPrayerViewModel)host.CurrentViewModel).AudioPlayerModel;
            host.TapImage(App.Images.SvgIconPlay);
            // The pause icon and a moving position may come after the tap returns, so WaitUntil
            // polls for both and gives up after its default 5000 ms.
            Assert.True(host.WaitUntil(() => host.Images.Contains(App.Images.SvgIconPause) && player.Position > 0));
            host.TapImage(App.Images.SvgIconPause);
            Assert.Contains(App.Images.SvgIconPlay, host.Images);
            Assert.Empty(HostAudioPlayer.Playing);
            host.TapImage(App.Images.SvgIconVolumeOn);
            Assert.Contains(App.Images.SvgIconVolumeOff, host.Images);

            host.TapImage(App.Images.SvgIconPlay);
            Assert.Single(HostAudioPlayer.Playing);
            host.TapBarButton();
            host.PageOf<IndividualPrayersPage>();
            Assert.Empty(HostAudioPlayer.Playing);

            // Single fails unless exactly one individual prayer has no recording.
            var silent = individual.Single(p => string.IsNullOrEmpty(p.Recording));
            host.Tap(silent.Name);
            Assert.DoesNotContain(App.Images.SvgIconPlay, host.Images);
            Assert.DoesNotContain(App.Images.SvgIconVolumeOn, host.Images);
            Assert.DoesNotContain(host.Texts, t => t.StartsWith("Čte:"));
            host.AssertNoErrors();
        }
    }
}
