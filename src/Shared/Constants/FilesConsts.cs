/*
 * Manifest resource names of the embedded JSON data files, written as the dotted resource path,
 * covering prayers, rosaries, the rosary scheme, guidance and about texts.
 */
namespace PelraTo.Shared.Constants
{
    public static class FilesConsts
    {
        public const string PrayersJson = "PelraTo.Shared.Data.prayers.json";
        public const string RosariesJson = "PelraTo.Shared.Data.rosaries.json";
        public const string RosarySchemeJson = "PelraTo.Shared.Data.rosary_scheme.json";
        /// <summary>
        /// Payment settings have separate production and test resources, so the two can differ
        /// without changing code.
        /// </summary>
        public const string StripeSettingsJsonProd = "PelraTo.Shared.Data.stripesettings_prod.json";
        public const string StripeSettingsJsonTest = "PelraTo.Shared.Data.stripesettings_test.json";
        public const string HowToPrayJson = "PelraTo.Shared.Data.how_to_pray.json";
        public const string AboutUsJson = "PelraTo.Shared.Data.about_us.json";
    }
}
