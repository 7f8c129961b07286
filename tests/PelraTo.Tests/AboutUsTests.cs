/*
 * Checks the About Us section: each entry shows its data, the first "Read more" opens details and
 * the last opens feedback, "contact us" opens its link, and a non-link shows a dialog while the
 * page stays.
 */
using System.Linq;
using PelraTo.AboutUs.ViewModels;
using PelraTo.AboutUs.Views;
using PelraTo.Shared.Providers;
using Xamarin.Essentials;
using Xunit;

namespace PelraTo.Tests
{
    public class AboutUsTests
    {
        [Fact]
        public void EntriesOpenDetailsAndFeedbackAndLinksOpenInTheBrowser()
        {
            var host = TestSupport.StartApp();
            host.OpenSection("About Us");
            // The expected entries come from a new provider instead of fixed texts. Two or more
            // are needed so that the first and last "Read more" differ.
            var entries = new AboutUsDataProvider().Items;
            Assert.True(entries.Count > 1);
            Assert.All(entries, e => Assert.Contains(e.Title, host.Texts));
            Assert.All(entries, e => Assert.Contains(e.Description, host.Texts));
            Assert.All(entries, e => Assert.Contains(e.Image, host.Images));

            host.Tap("Read more");
            host.PageOf<AboutUsDetailsPage>();
            Assert.Contains(entries[0].Title, host.Texts);
            Assert.Contains(entries[0].Image, host.Images);
            host.TapBarButton();
            host.PageOf<AboutUsPage>();

            // Index Count - 1 picks the last of the equal "Read more" texts; with three entries
            // that is index 2.
            host.Tap("Read more", entries.Count - 1);
            host.PageOf<FeedbackPage>();
            Assert.Contains("Feedback", host.Texts);
            host.TapBarButton();

            host.Tap("contact us");
            Assert.Equal("https://contact.example", Browser.OpenedUris.Last());

            var viewModel = (AboutUsViewModel)host.CurrentViewModel;
            host.Invoke(() => viewModel.OpenBrowserTappedCommand.Execute("not a link"));
            Assert.NotNull(host.Dialogs.Shown);
            Assert.False(string.IsNullOrEmpty(host.Dialogs.Shown.Message));
            host.PageOf<AboutUsPage>();
            host.AssertNoErrors();
        }
    }
}
