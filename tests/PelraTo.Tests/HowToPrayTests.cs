/*
 * Steps through How to Pray forward to the last step and back to the first using the arrow images.
 * After each tap it checks that the step's texts and image show, and that each arrow shows only
 * where a further step exists.
 */
using System.Linq;
using PelraTo.Shared.Providers;
using Xunit;

namespace PelraTo.Tests
{
    public class HowToPrayTests
    {
        [Fact]
        public void StepsWalkForwardAndBackWithArrowsHiddenAtTheEnds()
        {
            var host = TestSupport.StartApp();
            host.OpenSection("How to Pray");
            var steps = new HowToPrayDataProvider().Steps;
            var next = TestSupport.ResourceFile("HowToPrayPageNextArrow");
            var previous = TestSupport.ResourceFile("HowToPrayPagePreviousArrow");
            Assert.True(steps.Count > 2);

            void AssertShows(int index)
            {
                Assert.Contains(steps[index].Step, host.Texts);
                Assert.Contains(steps[index].Text, host.Texts);
                Assert.Contains(steps[index].Image, host.Images);
                // With four steps, next must show at indexes 0 to 2 and previous at 1 to 3, so
                // each end loses exactly one arrow.
                Assert.Equal(index < steps.Count - 1, host.Images.Contains(next));
                Assert.Equal(index > 0, host.Images.Contains(previous));
            }

            AssertShows(0);
            for (var index = 1; index < steps.Count; index++)
            {
                host.TapImage(next);
                AssertShows(index);
            }
            for (var index = steps.Count - 2; index >= 0; index--)
            {
                host.TapImage(previous);
                AssertShows(index);
            }
        }
    }
}
