using PelraTo.Shared.Models;

namespace PelraTo.Models
{
    public static class GlobalConstants
    {
        public static class Services
        {
            /// <summary>
            /// Where a prayer's recording is: the recording's file name among the app's bundled
            /// audio files, or null when the prayer has no recording.
            /// </summary>
            public static class URLMapper
            {
                public static string ToAbsoluteUrl(PrayerModel prayer) =>
                    string.IsNullOrWhiteSpace(prayer?.Recording) ? null : prayer.Recording;
            }
        }
    }
}
