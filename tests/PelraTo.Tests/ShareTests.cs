/*
 * Opens the share popup from both the Pray the Rosary and the Individual Prayers sections and
 * checks its three options and icons. It also checks that Invite a friend hands the app link to
 * Xamarin.Essentials Share. Tapping the popup background must empty the popup stack before the
 * next section runs.
 */
using System.Linq;
using PelraTo.Shared.Constants;
using PelraTo.Shared.Views.Controls.ShareView;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xunit;

namespace PelraTo.Tests
{
    public class ShareTests
    {
        [Fact]
        public void ShareButtonOpensThePopupWhoseInviteSharesTheAppLink()
        {
            var host = TestSupport.StartApp();
            foreach (var section in new[] { "Pray the Rosary", "Individual Prayers" })
            {
                host.OpenSection(section);
                host.TapImage("ShareIconDisabled");

                host.PageOf<ShareView>();
                Assert.Equal(new[] { "Send a prayer", "Request a prayer", "Invite a friend" }, host.Texts);
                Assert.Equal(new[] { App.Images.SvgIconSendPrayer, App.Images.SvgIconRequestPrayer, App.Images.SvgIconInvite }, host.Images);

                host.Tap("Invite a friend");
                // Last() takes the newest request, so the second pass checks its own invite and
                // not the one from the first pass.
                var shared = Share.Requests.Last();
                Assert.Equal(UrlConsts.PelraToUrl, shared.Uri);
                Assert.False(string.IsNullOrEmpty(shared.Text));

                host.TapPopupBackground();
                Assert.Empty(PopupNavigation.Instance.PopupStack);
            }
            host.AssertNoErrors();
        }
    }
}
