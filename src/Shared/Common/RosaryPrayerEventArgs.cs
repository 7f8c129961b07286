/*
 * Holds one rosary position as mystery, bead and prayer indices plus a direction flag, all set
 * once in the constructor and not settable from outside.
 */
namespace PelraTo.Shared.Common
{
    public class RosaryPrayerEventArgs
    {
        public int MysteryIndex { get; private set; }

        public int BeadIndex { get; private set; }

        public int PrayerIndex { get; private set; }

        public bool MoveForward { get; private set; }

        /// <summary>
        /// Omitting moveForward means forward.
        /// </summary>
        public RosaryPrayerEventArgs(int mysteryIndex, int beadIndex, int prayerIndex, bool moveForward = true)
        {
            MysteryIndex = mysteryIndex;
            BeadIndex = beadIndex;
            PrayerIndex = prayerIndex;
            MoveForward = moveForward;
        }
    }
}
