/*
 * External web addresses the app can open: its social media profiles, the app's site, the ministry
 * site and its donation page. It also has entries for a privacy policy and a share link.
 */
namespace PelraTo.Shared.Constants
{
    public static class UrlConsts
    {
        public const string FacebookUrl = "https://www.facebook.com/prayerapp/";
        public const string TwitterUrl = "https://twitter.com/PrayerAppOrg/";
        public const string InstagramUrl = "https://www.instagram.com/prayerapp/";
        public const string PrivatePolicyUrl = "";
        public const string PelraToUrl = "https://www.prayerapp.example/";
        public const string MelmeMexMinistriesUrl = "https://www.ministry.example";
        public const string MelmeMexDonationUrl = "https://www.ministry.example/donate";
        public const string ShareUrl = "";
    }
}
