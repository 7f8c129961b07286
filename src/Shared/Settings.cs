using Xamarin.Forms;

namespace PelraTo.Shared
{
    /// <summary>
    /// Sizes of the top navigation bar and its parts.
    /// </summary>
    public static class Settings
    {
        public const double TopBarHeight = 53;
        public const double TopBarButtonSize = 44;
        public const double ShareIconSize = 24;
        public const double TopBarTextFontSize = 20;
        public const double LeftRightMargin = 16;
        public static readonly Thickness MarginTopBarButtonComponent = new Thickness(0, 0, 10, 0);
    }

    /// <summary>
    /// Colours of the top navigation bar's title.
    /// </summary>
    public class Styles
    {
        public static Styles Instance { get; } = new Styles();

        public Color Color => App.Colors.ColorCharcoalGrey;
    }
}
