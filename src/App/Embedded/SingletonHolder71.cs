// Stand-in for a hidden call: the original reaches a private member through a hidden id.
// It recovers nothing: the call does nothing.
using PelraTo.RosaryPrayer.Views;

namespace App.Embedded
{
    internal static class SingletonHolder71
    {
        public static void a(RosaryPrayerPage page)
        {
        }
    }
}
