// Stand-in for the Plugin.Multilingual package (not served by this machine's NuGet registry): only the members the app calls.
using System.Globalization;

namespace Plugin.Multilingual
{
    public interface IMultilingual
    {
        /// <summary>
        /// The culture the app's texts are shown in.
        /// </summary>
        CultureInfo CurrentCultureInfo { get; set; }
    }
}
