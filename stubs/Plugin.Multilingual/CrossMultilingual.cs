// Stand-in for the Plugin.Multilingual package (not served by this machine's NuGet registry): only the members the app calls.
using System.Globalization;

namespace Plugin.Multilingual
{
    public static class CrossMultilingual
    {
        public static IMultilingual Current { get; } = new Multilingual();
    }

    /// <summary>
    /// Reads and writes the current UI culture.
    /// </summary>
    internal class Multilingual : IMultilingual
    {
        public CultureInfo CurrentCultureInfo
        {
            get => CultureInfo.CurrentUICulture;
            set => CultureInfo.CurrentUICulture = value;
        }
    }
}
