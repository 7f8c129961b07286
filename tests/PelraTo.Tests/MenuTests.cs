/*
 * Checks the app's frame around its sections. The menu lists six entries with their icon files in
 * order, and each section opens as the only page of the detail, with its view model. The donation
 * dialog opens the donation link only from its accept button, and the social icons open their own
 * links. The bar button goes back on a pushed page and opens the menu on a section page, and the
 * bar takes its default colour or the page's own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelraTo.AboutUs.ViewModels;
using PelraTo.AboutUs.Views;
using PelraTo.HowToPray.ViewModels;
using PelraTo.HowToPray.Views;
using PelraTo.IndividualPrayers.ViewModels;
using PelraTo.IndividualPrayers.Views;
using PelraTo.PrayTheRosary.ViewModels;
using PelraTo.PrayTheRosary.Views;
using PelraTo.Settings.ViewModels;
using PelraTo.Settings.Views;
using PelraTo.Shared.Constants;
using PelraTo.Shared.Views.Controls.NavigationBar;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace PelraTo.Tests
{
    public class MenuTests
    {
        [Fact]
        public void MenuShowsSixEntriesAndOpensEachSectionInTheDetail()
        {
            var host = TestSupport.StartApp();

            Assert.Equal(new[]
            {
                ("Pray the Rosary", "IconPraying"), ("How to Pray", "IconChurchBell"),
                ("Individual Prayers", "IconBookmark"), ("About Us", "IconInfo"),
                ("Make a Donation", "IconParCoeur"), ("Settings", "IconSettingsOutline")
            }.Select(e => (e.Item1, TestSupport.ResourceFile(e.Item2))), host.MenuEntries);

            // Pray the Rosary comes last, after four other sections, so the loop also checks going
            // back to it.
            var sections = new (string Title, Type Page, Type ViewModel)[]
            {
                ("How to Pray", typeof(HowToPrayPage), typeof(HowToPrayViewModel)),
                ("Individual Prayers", typeof(IndividualPrayersPage), typeof(IndividualPrayersViewModel)),
                ("About Us", typeof(AboutUsPage), typeof(AboutUsViewModel)),
                ("Settings", typeof(SettingsPage), typeof(SettingsViewModel)),
                ("Pray the Rosary", typeof(PrayTheRosaryPage), typeof(PrayTheRosaryViewModel)),
            };
            foreach (var (title, page, viewModel) in sections)
            {
                host.TapBarButton();
                Assert.True(host.IsMenuShown);

                host.Tap(title);

                Assert.IsType(page, host.CurrentPage);
                Assert.IsType(viewModel, host.CurrentViewModel);
                Assert.False(host.IsMenuShown);
                // One page on the detail's stack after every pass means that choosing a section
                // replaces the detail's root instead of pushing onto it.
                Assert.Single(host.MainPage.Detail.Navigation.NavigationStack);
            }
            host.AssertNoErrors();
        }

        [Fact]
        public void DonationShowsTwoButtonDialogWhoseDonateOpensTheDonationLink()
        {
            var host = TestSupport.StartApp();
            // The count taken before the dialog lets the test show that Close opens no link,
            // whatever Browser.OpenedUris already holds.
            var opened = Browser.OpenedUris.Count;

            host.OpenSection("Make a Donation");
            var dialog = host.Dialogs.Shown;
            Assert.Equal(("Make a Donation", "Make a Donation", "Close"), (dialog.Title, dialog.Accept, dialog.Cancel));
            host.Invoke(() => host.Dialogs.Tap("Close"));
            Assert.Equal(opened, Browser.OpenedUris.Count);
            Assert.Null(host.Dialogs.Shown);

            host.OpenSection("Make a Donation");
            host.Invoke(() => host.Dialogs.Tap("Make a Donation"));
            Assert.StartsWith("https://paypal.me/", Browser.OpenedUris.Last());
        }

        [Fact]
        public void SocialIconsOpenTheirOwnLinks()
        {
            var host = TestSupport.StartApp();
            // The social icons are in the menu, which is opened once here; the loop relies on each
            // icon tap leaving the menu open.
            host.TapBarButton();

            foreach (var (icon, url) in new[] { ("FirstSocialIcon", UrlConsts.FacebookUrl), ("SecondSocialIcon", UrlConsts.TwitterUrl), ("ThirdSocialIcon", UrlConsts.InstagramUrl) })
            {
                host.TapImage(icon);
                Assert.Equal(url, Browser.OpenedUris.Last());
            }
        }

        [Fact]
        public void BarButtonOpensMenuOnSectionPagesAndGoesBackOnPagesOpenedFromThem()
        {
            var host = TestSupport.StartApp();
            host.OpenSection("Individual Prayers");
            host.Tap("Our Father");
            host.PageOf<IndividualPrayerPage>();

            host.TapBarButton();

            host.PageOf<IndividualPrayersPage>();
            Assert.False(host.IsMenuShown);
            host.TapBarButton();
            Assert.True(host.IsMenuShown);
        }

        [Fact]
        public void BarPaintsItsDefaultColourOrTheOneItsPageSets()
        {
            var host = TestSupport.StartApp();
            // Reads the colour on the UI thread through host.Invoke. Single fails if the current
            // page holds no TopNavBar or more than one.
            Color BarColour() => host.Invoke(() => ((VisualElement)Descendants(host.CurrentPage).OfType<TopNavBar>().Single()).BackgroundColor);
            Assert.Equal((Color)Application.Current.Resources["PrimaryColor"], BarColour());

            host.OpenSection("How to Pray");
            Assert.Equal(Color.Transparent, BarColour());
        }

        /// <summary>
        /// Walks only LogicalChildren, unlike AppHost's Descendants, which also goes into list rows
        /// and stops at MasterDetailPage and NavigationPage.
        /// </summary>
        private static IEnumerable<Element> Descendants(Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(child => new[] { child }.Concat(Descendants(child)));
    }
}
