/*
 * Plays the page's progress and outro animations between a start frame and an end frame offset
 * from it by a fixed amount, with the top animation hidden, stores that end frame as the pending
 * position, then waits a fixed delay before one last call.
 */
using System;
using System.Threading.Tasks;
using App.Embedded;
using PelraTo.Shared.Views;
using Xamarin.Forms;


namespace PelraTo.RosaryPrayer.Views
{
    
    public partial class RosaryPrayerPage : BaseContentPage
    {
        public async Task PlayPauseRosaryBackward()
        {
            SingletonHolder56.a(this).IsAnimating = ArrayData.GetInt(1) != 0;
            // A reading of zero first resets the prayer position to a fixed value.
            if (SingletonHolder69.a(this) == 0)
            {
                this.PrayerPosition = ArrayData.GetInt(247);
            }

            int fromHere = SingletonHolder69.a(this);
            int endThere = fromHere - ArrayData.GetInt(242);

            SetTopAnimationVisible(false);

            // Each animation starts either at the start frame or at the end frame, chosen by its
            // own flag.
            ProgressAnimation.PlayFrameSegment(
                SingletonHolder70.a(SingletonHolder56.a(this)) ? fromHere : endThere,
                endThere);

            OutroAnimation.PlayFrameSegment(
                SingletonHolder67.a(SingletonHolder56.a(this)) ? fromHere : endThere,
                endThere);

            this.pendingPrayerPosition = endThere;

            await Task.Delay(ArrayData.GetInt(275));

            SingletonHolder71.a(this);
        }
    }
}
