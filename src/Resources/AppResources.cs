using System.Threading.Tasks;
using PelraTo.Shared.Constants;
using PelraTo.Shared.Views.Controls.ShareView;
using Xamarin.Essentials;
using AppStrings = PelraTo.Shared.Translations.PelraTo;

namespace PelraTo.Resources
{
    public static class AppResources
    {
        /// <summary>
        /// Shares an invitation to the app, with the app's link, through the system share sheet.
        /// </summary>
        public static Task InviteAFriend(ShareViewModel shareViewModel) =>
            Share.RequestAsync(new ShareTextRequest
            {
                Title = AppStrings.ShareView_Invite,
                Text = AppStrings.ShareView_InviteText,
                Uri = UrlConsts.PelraToUrl
            });
    }
}
