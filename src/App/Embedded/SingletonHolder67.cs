// Stand-in for hidden data: the original class looks up the program's own hidden values by id.
// It recovers nothing: every lookup answers the type's default.
using PelraTo.RosaryPrayer.ViewModels;

namespace App.Embedded
{
    internal static class SingletonHolder67
    {
        public static bool a(RosaryPrayerViewModel viewModel) => false;
    }
}
