/*
 * Identifies the app's menu entries, with None as the zero value.
 */
namespace PelraTo.Main.Models
{
    public enum MenuItemType
    {
        None,
        PrayTheRosary,
        HowToPray,
        IndividualPrayers,
        AboutUs,
        MakeADonation,
        Settings
    }
}
