// Stand-in for the Plugin.InputKit package (not served by this machine's NuGet registry): only the members the app calls; colours are held, not drawn.
using Xamarin.Forms;

namespace Plugin.InputKit.Shared.Controls
{
    /// <summary>
    /// A stack of radio buttons.
    /// </summary>
    public class RadioButtonGroupView : StackLayout
    {
    }
}
