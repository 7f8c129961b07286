// Stand-in for hidden data: the original class looks up the program's own hidden values by id.
// It recovers nothing: every lookup answers the type's default.
using PelraTo.RosaryPrayer.ViewModels;
using PelraTo.RosaryPrayer.Views;

namespace App.Embedded
{
    internal static class SingletonHolder56
    {
        public static RosaryPrayerViewModel a(RosaryPrayerPage page) => null;
    }
}
