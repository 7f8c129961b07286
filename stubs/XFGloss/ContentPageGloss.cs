// Stand-in for the XFGloss package (not served by this machine's NuGet registry): only the members the app calls, as plain holders of their values.
using Xamarin.Forms;

namespace XFGloss
{
    /// <summary>
    /// Attached property that holds a page's background gradient; nothing draws it here.
    /// </summary>
    public static class ContentPageGloss
    {
        public static readonly BindableProperty BackgroundGradientProperty =
            BindableProperty.CreateAttached("BackgroundGradient", typeof(Gradient), typeof(ContentPage), null);

        public static Gradient GetBackgroundGradient(BindableObject bindable)
        {
            return (Gradient)bindable.GetValue(BackgroundGradientProperty);
        }

        public static void SetBackgroundGradient(BindableObject bindable, Gradient value)
        {
            bindable.SetValue(BackgroundGradientProperty, value);
        }
    }
}
