/*
 * Drives the Pray the Rosary list through a started app host and checks three things: its content,
 * the weekday order of the rosaries, and what tapping a mystery is wired to. The first and third
 * tests start the app and read the list view model from the host. The ordering test calls
 * RosaryDataProvider directly with a chosen day. Visible output is checked through the host's
 * collected Texts and Images, and lookups in the element tree run inside host.Invoke.
 */
using System;
using System.Linq;
using PelraTo.PrayTheRosary.ViewModels;
using PelraTo.PrayTheRosary.Views;
using PelraTo.Shared.Commands;
using PelraTo.Shared.Constants;
using PelraTo.Shared.Models;
using PelraTo.Shared.Providers;
using Xamarin.Forms;
using Xunit;

namespace PelraTo.Tests
{
    public class PrayTheRosaryTests
    {
        [Fact]
        public void ListsFourRosariesTodaysFirstEachWithFiveMysteries()
        {
            var host = TestSupport.StartApp();
            var viewModel = (PrayTheRosaryViewModel)host.CurrentViewModel;
            var rosaries = viewModel.RosaryDataModels;

            // The count of 4, together with the Distinct check below, shows each rosary type
            // appears exactly once.
            Assert.Equal(4, rosaries.Count);
            Assert.Contains(DateTime.Now.DayOfWeek, rosaries[0].Rosary.DaysOfWeek);
            // Only the first entry, today's rosary, carries the day label; the other three must
            // hide it.
            Assert.Equal(new[] { true, false, false, false }, rosaries.Select(r => r.IsLabelVisible));
            Assert.Equal(4, rosaries.Select(r => r.Rosary.RosaryType).Distinct().Count());

            var texts = host.Texts;
            Assert.Contains("Today: " + rosaries[0].Rosary.TitleLocalized, texts);
            // Single rather than Contains: the date line in "dddd, MMMM d" form must appear
            // exactly once, so it is shown only above today's rosary.
            Assert.Single(texts, t => t == DateTime.Now.ToString("dddd, MMMM d"));
            foreach (var rosary in rosaries.Skip(1))
                Assert.Contains(rosary.Rosary.TitleLocalized, texts);

            foreach (var rosary in rosaries.Select(r => r.Rosary))
            {
                Assert.Equal(new[] { "I", "II", "III", "IV", "V" }, rosary.Mysteries.Select(m => m.RomanNumber));
                foreach (var mystery in rosary.Mysteries)
                {
                    // Each mystery's name and image must reach the rendered page, not only the
                    // model.
                    Assert.Contains(mystery.Prayer.Name, texts);
                    Assert.Contains(mystery.Prayer.Image, host.Images);
                }
            }
        }

        [Theory]
        [InlineData(DayOfWeek.Monday, RosaryTypeEnum.Joyful)]
        [InlineData(DayOfWeek.Tuesday, RosaryTypeEnum.Sorrowful)]
        [InlineData(DayOfWeek.Wednesday, RosaryTypeEnum.Glorious)]
        [InlineData(DayOfWeek.Thursday, RosaryTypeEnum.Luminous)]
        [InlineData(DayOfWeek.Friday, RosaryTypeEnum.Sorrowful)]
        [InlineData(DayOfWeek.Saturday, RosaryTypeEnum.Joyful)]
        [InlineData(DayOfWeek.Sunday, RosaryTypeEnum.Glorious)]
        public void EachWeekdayPutsItsRosaryFirstAndKeepsTheOthersInOrder(DayOfWeek day, RosaryTypeEnum expected)
        {
            // Only the provider is exercised here, so this test needs no running app.
            var rosaries = new RosaryDataProvider().GetRosariesOrderedByDay(day);

            Assert.Equal(expected, rosaries[0].RosaryType);
            // Removing the expected type from the fixed order Joyful, Sorrowful, Glorious,
            // Luminous gives the order of the rest. For example, Thursday expects Luminous first,
            // then Joyful, Sorrowful, Glorious.
            var others = new[] { RosaryTypeEnum.Joyful, RosaryTypeEnum.Sorrowful, RosaryTypeEnum.Glorious, RosaryTypeEnum.Luminous }.Where(t => t != expected);
            Assert.Equal(others, rosaries.Skip(1).Select(r => r.RosaryType));
        }

        [Fact]
        public void TappingAMysteryRunsOpenRosaryPrayerCommandWithThatMystery()
        {
            var host = TestSupport.StartApp();
            var viewModel = (PrayTheRosaryViewModel)host.CurrentViewModel;
            // The second mystery, index 1, of today's rosary.
            var second = viewModel.RosaryDataModels[0].Rosary.Mysteries[1];
            TapGestureRecognizer tap = null;
            // Finds the ListView named PrayerList and walks the descendants of every templated
            // ViewCell to the Frame bound to that mystery. It then takes that Frame's one
            // TapGestureRecognizer, and Single fails if there are none or several. If the list is
            // not found, tap stays null and the asserts below throw.
            host.Invoke(() => tap = host.CurrentPage.FindByName<ListView>("PrayerList") is ListView list
                ? ((ITemplatedItemsView<Cell>)list).TemplatedItems.OfType<ViewCell>()
                    .SelectMany(cell => ((Layout)cell.View).Descendants())
                    .OfType<Frame>().Where(f => f.BindingContext == second)
                    .SelectMany(f => f.GestureRecognizers).OfType<TapGestureRecognizer>().Single()
                : null);

            Assert.Same(second, tap.CommandParameter);
            Assert.IsType<RelayCommand>(tap.Command);

            // The rosary prayer's page is built from hidden layout data (README), so it cannot be
            // shown: the tap must leave the list in place without ending the app.
            host.Tap(second.Prayer.Name);
            host.PageOf<PrayTheRosaryPage>();
            // Any error the host recorded while handling the tap fails the test here.
            host.AssertNoErrors();
        }
    }

    internal static class ElementExtensions
    {
        /// <summary>
        /// Depth-first walk of logical children: each child is yielded before its own descendants,
        /// and an element with no children yields an empty sequence, which ends the recursion.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<Element> Descendants(this Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(child => new[] { child }.Concat(child.Descendants()));
    }
}
