// Stand-in for the Lottie.Forms package (not served by this machine's NuGet registry): only the members the app calls, as plain holders of their values; nothing is drawn.
using Xamarin.Forms;

namespace Lottie.Forms
{
    /// <summary>
    /// A view that holds a Lottie animation and the frame segment it was last asked to play.
    /// </summary>
    public class AnimationView : View
    {
        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(object), typeof(AnimationView), null);

        public static readonly BindableProperty LoopProperty =
            BindableProperty.Create(nameof(Loop), typeof(bool), typeof(AnimationView), false);

        public static readonly BindableProperty AutoPlayProperty =
            BindableProperty.Create(nameof(AutoPlay), typeof(bool), typeof(AnimationView), false);

        /// <summary>
        /// The animation to show, e.g. the name of a Lottie JSON file.
        /// </summary>
        public object Animation
        {
            get => GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        public bool Loop
        {
            get => (bool)GetValue(LoopProperty);
            set => SetValue(LoopProperty, value);
        }

        public bool AutoPlay
        {
            get => (bool)GetValue(AutoPlayProperty);
            set => SetValue(AutoPlayProperty, value);
        }

        /// <summary>
        /// First frame of the last segment asked for.
        /// </summary>
        public int MinFrame { get; private set; }

        /// <summary>
        /// Last frame of the last segment asked for.
        /// </summary>
        public int MaxFrame { get; private set; }

        /// <summary>
        /// Records the segment to play, from frame <paramref name="from"/> to frame <paramref name="to"/>.
        /// </summary>
        public void PlayFrameSegment(int from, int to)
        {
            MinFrame = from;
            MaxFrame = to;
            OnPropertyChanged(nameof(MinFrame));
            OnPropertyChanged(nameof(MaxFrame));
        }
    }
}
