using Xamarin.Forms;

namespace PelraTo.Shared
{
    /// <summary>
    /// Day-theme colours and the keys of the default text colours, all defined in App.xaml.
    /// </summary>
    public static class DayResourcesManager
    {
        public const string DarkBackgroundDefaultTextColorKey = "DarkBackgroundDefaultTextColor";
        public const string LightBackgroundDefaultTextColorKey = "LightBackgroundDefaultTextColor";

        public static Color DarkGray => (Color)Application.Current.Resources[nameof(DarkGray)];

        public static Color White => (Color)Application.Current.Resources[nameof(White)];
    }
}
