/*
 * Steps a RosaryPrayerViewModel through a whole rosary, both with its Next and Previous commands
 * and through audio playback. It checks the prayer ids, titles and gradients the view model shows
 * at each step. StartPrayer starts the app and picks the rosary of the requested type from
 * IRosaryData. It then builds the view model through the app's service provider, passing that
 * rosary's first mystery as the extra constructor argument. All commands run inside host.Invoke,
 * and the view model's state is read after each step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using PelraTo.Host;
using PelraTo.HowToPray.Views;
using PelraTo.PrayTheRosary.Views;
using PelraTo.RosaryPrayer.ViewModels;
using PelraTo.Shared.Constants;
using PelraTo.Shared.Models;
using PelraTo.Shared.Providers;
using Xunit;

namespace PelraTo.Tests
{
    public class RosaryPrayerTests
    {
        private static (AppHost Host, RosaryPrayerViewModel ViewModel, RosaryModel Rosary) StartPrayer(RosaryTypeEnum type)
        {
            var host = TestSupport.StartApp();
            var rosary = host.Get<IRosaryData>().Rosaries.Single(r => r.RosaryType == type);
            // ActivatorUtilities fills the remaining constructor parameters from the app's service
            // provider, so the view model gets the real app services plus the given mystery.
            var viewModel = host.Invoke(() => (RosaryPrayerViewModel)ActivatorUtilities.CreateInstance(
                host.App.ServiceProvider, typeof(RosaryPrayerViewModel), rosary.Mysteries[0]));
            return (host, viewModel, rosary);
        }

        private static int[] Ids(IEnumerable<int[]> beads) => beads.SelectMany(b => b).ToArray();

        [Fact]
        public void NextWalksIntroFiveMysteriesAndEndingThenReturnsToTheList()
        {
            var (host, viewModel, rosary) = StartPrayer(RosaryTypeEnum.Joyful);
            // The How to Pray page stays current through the whole walk, as checked further down;
            // only the step past the last prayer switches to the rosary list.
            host.OpenSection("How to Pray");
            host.PageOf<HowToPrayPage>();

            // After its mystery prayer, each decade is prayer 3, ten of prayer 4, then 5 and 6,
            // which makes 13 ids.
            var decade = new[] { 3 }.Concat(Enumerable.Repeat(4, 10)).Concat(new[] { 5, 6 });
            // Intro ids 1,2,3,4,4,4,5,6, then 14 ids for each of the five mysteries, then 7 and 1:
            // 8 + 70 + 2 = 80 ids.
            var expected = new[] { 1, 2, 3, 4, 4, 4, 5, 6 }
                .Concat(rosary.Mysteries.SelectMany(m => new[] { m.Prayer.Id }.Concat(decade)))
                .Concat(new[] { 7, 1 }).ToList();
            // The starting prayer counts as the first entry, so the loop makes Count - 1 steps.
            var walked = new List<int> { viewModel.CurrentPrayer.Id };
            for (var step = 1; step < expected.Count; step++)
            {
                host.Invoke(() => viewModel.NextPrayerCommand.Execute(null));
                walked.Add(viewModel.CurrentPrayer.Id);
                // Inside a mystery part, the title must be the mystery's FullName, the first bead
                // part must be the mystery prayer object itself, and the gradient must be the
                // Joyful one.
                if (viewModel.CurrentRosarySchemePart.RosarySchemePartType == RosarySchemePartTypeEnum.Mysteries)
                {
                    Assert.Equal(viewModel.CurrentMystery.FullName, viewModel.Title);
                    Assert.Same(viewModel.CurrentMystery.Prayer, viewModel.CurrentRosarySchemePart.BeadPrayers[0].BeadPrayerParts[0]);
                    Assert.Same(App.Gradients.JoyfulBackgroundGradient, viewModel.BackgroundGradient);
                }
            }
            Assert.Equal(expected, walked);
            Assert.Equal("The Fifth Joyful Mystery", viewModel.Title);
            host.PageOf<HowToPrayPage>();

            // One Next past the final prayer leaves the prayer and returns to the rosary list
            // page.
            host.Invoke(() => viewModel.NextPrayerCommand.Execute(null));

            host.PageOf<PrayTheRosaryPage>();
            host.AssertNoErrors();
        }

        [Fact]
        public void PreviousWalksBackAndStopsAtTheFirstPrayer()
        {
            var (host, viewModel, _) = StartPrayer(RosaryTypeEnum.Sorrowful);
            Assert.Same(App.Gradients.SorrowfulBackgroundGradient, viewModel.BackgroundGradient);
            var forward = new List<PrayerModel> { viewModel.CurrentPrayer };
            // Using the layout traced in the walk test, index 0 to 7 is the intro and each mystery
            // takes 14 entries, so the third mystery spans 36 to 49. Forty steps land on index 40,
            // inside it.
            for (var step = 0; step < 40; step++)
            {
                host.Invoke(() => viewModel.NextPrayerCommand.Execute(null));
                forward.Add(viewModel.CurrentPrayer);
            }
            Assert.Equal("The Third Sorrowful Mystery", viewModel.Title);

            var backward = new List<PrayerModel> { viewModel.CurrentPrayer };
            // Five more presses than the forward walk, so the last five are made while already on
            // the first prayer.
            for (var step = 0; step < 45; step++)
            {
                host.Invoke(() => viewModel.PreviousPrayerCommand.Execute(null));
                backward.Add(viewModel.CurrentPrayer);
            }

            // The first 41 backward entries mirror the forward list exactly, and the extra five
            // stay on the same first prayer object, so Previous stops there instead of wrapping.
            Assert.Equal(Enumerable.Reverse(forward), backward.Take(forward.Count));
            Assert.All(backward.Skip(forward.Count), p => Assert.Same(forward[0], p));
            Assert.Equal(RosarySchemePartTypeEnum.Intro, viewModel.CurrentRosarySchemePart.RosarySchemePartType);
        }

        [Fact]
        public void WhenANarrationEndsTheNextPrayerIsLoadedAndPlayed()
        {
            // HostAudioPlayer.Length is static and shared, so a short narration lets the
            // end-of-playback chain finish within the wait. The finally block restores three
            // seconds even if an assert throws.
            HostAudioPlayer.Length = TimeSpan.FromMilliseconds(200);
            try
            {
                var (host, viewModel, _) = StartPrayer(RosaryTypeEnum.Glorious);
                var first = viewModel.CurrentPrayer;

                host.Invoke(() => viewModel.AudioPlayerModel.PlayCommand.Execute(null));

                // Waits until playback has moved from prayer 1 to prayer 3 and the player is
                // playing that prayer's Recording. This shows that the end of each narration loads
                // and plays the next prayer.
                Assert.True(host.WaitUntil(() => viewModel.CurrentPrayer.Id == 3 && HostAudioPlayer.Playing.Any(p => p.FileName == viewModel.CurrentPrayer.Recording)));
                Assert.Equal(1, first.Id);
                // Disposing the view model must stop all playback, leaving the player's Playing
                // list empty.
                host.Invoke(() => viewModel.Dispose());
                Assert.Empty(HostAudioPlayer.Playing);
            }
            finally
            {
                HostAudioPlayer.Length = TimeSpan.FromSeconds(3);
            }
        }
    }
}
