/*
 * Runs the bead and prayer-page animations whenever the current bead changes. OnBeadChanged
 * chooses a forward or backward animation from the scheme part, bead index, mystery index and
 * direction. Each animation sets ViewModel.IsAnimating, plays a frame segment prayerFrameIntervals
 * away from the current position, and stores the target in a pending field. After 275 ms it calls
 * a restore method.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using PelraTo.RosaryPrayer.ViewModels;
using PelraTo.Shared.Providers;
using PelraTo.Shared.Views;
using PelraTo.Shared.Common;
using PelraTo.Shared.Constants;

namespace PelraTo.RosaryPrayer.Views
{
    public partial class RosaryPrayerPage : BaseContentPage
    {
        private async void OnBeadChanged(object sender, RosaryPrayerEventArgs e)
        {
            // In the intro, a forward move animates unless it is at bead 0. A backward move
            // animates only for bead indices below 4.
            if (ViewModel.CurrentRosarySchemePart.RosarySchemePartType == RosarySchemePartTypeEnum.Intro)
            {
                if (e.BeadIndex > 0 && e.MoveForward)
                {
                    await AnimatePrayerPageForward();
                }
                else if (e.BeadIndex < 4 && !e.MoveForward)
                {
                    await AnimatePrayerPageBackward();
                }
            }
            else if (ViewModel.CurrentRosarySchemePart.RosarySchemePartType == RosarySchemePartTypeEnum.Mysteries)
            {
                // In the mysteries, a forward move animates everywhere except the first bead of
                // the first mystery. Every backward move animates.
                if ((e.MysteryIndex == 0 && e.BeadIndex > 0 && e.MoveForward) ||
                    (e.MysteryIndex > 0 && e.MoveForward))
                {
                    await PlayPauseRosaryForward();
                }
                else if (!e.MoveForward)
                {
                    await PlayPauseRosaryBackward();
                }
            }
            else if (ViewModel.CurrentRosarySchemePart.RosarySchemePartType == RosarySchemePartTypeEnum.Outro)
            {
                // In the outro, a forward move animates only at bead 0, and a backward move only
                // past bead 0.
                if (e.BeadIndex == 0 && e.MoveForward)
                {
                    await PlayPauseRosaryForward();
                }
                else if (e.BeadIndex > 0 && !e.MoveForward)
                {
                    await PlayPauseRosaryBackward();
                }
            }
        }

        public async Task AnimatePrayerPageForward()
        {
            ViewModel.IsAnimating = true;

            var fromHere = BeadPosition;
            var endThere = fromHere + prayerFrameIntervals;

            SetPrimaryAnimationVisible(true);
            // When left-handed, the segment starts and ends at endThere, so it shows the final
            // frame at once. Otherwise it plays from the current frame, e.g. BeadPosition 10 plays
            // 10 to 10 + prayerFrameIntervals.
            IntroAnimation.PlayFrameSegment(ViewModel.IsLeftHanded ? endThere : fromHere, endThere);
            pendingBeadPosition = endThere;

            // The left-handed path has nothing to wait for, so it commits the pending position
            // immediately and clears IsAnimating itself.
            if (ViewModel.IsLeftHanded)
            {
                ViewModel.IsAnimating = false;
                BeadPosition = pendingBeadPosition;
                return;
            }

            // The delay gives the segment time to play before RestoreBeadPosition runs.
            await Task.Delay(275);

            RestoreBeadPosition();
        }

        public async Task AnimatePrayerPageBackward()
        {
            ViewModel.IsAnimating = true;

            var fromHere = BeadPosition;
            var endThere = fromHere - prayerFrameIntervals;

            // Backward moves hide the primary animation and play PrayerAnimation instead of
            // IntroAnimation.
            SetPrimaryAnimationVisible(false);
            PrayerAnimation.PlayFrameSegment(ViewModel.IsLeftHanded ? endThere : fromHere, endThere);
            pendingBeadPosition = endThere;

            if (ViewModel.IsLeftHanded)
            {
                ViewModel.IsAnimating = false;
                BeadPosition = pendingBeadPosition;
                return;
            }

            await Task.Delay(275);

            RestoreBeadPosition();
        }

        public async Task PlayPauseRosaryForward()
        {
            ViewModel.IsAnimating = true;
            // Position 247 wraps to 0, so the next segment starts again from the first frame.
            if (PrayerPosition == 247)
            {
                PrayerPosition = 0;
            }

            var fromHere = PrayerPosition;
            var endThere = fromHere + prayerFrameIntervals;

            SetTopAnimationVisible(true);
            CrossAnimation.PlayFrameSegment(ViewModel.IsCrossMirrored ? fromHere : endThere, endThere);
            BeadAnimation.PlayFrameSegment(ViewModel.IsLeftHanded ? fromHere : endThere, endThere);
            pendingPrayerPosition = endThere;

            await Task.Delay(275);

            RestorePrayerPosition();
        }
    }
}
