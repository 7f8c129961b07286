// Stand-in for the Rg.Plugins.Popup package (not served by this machine's NuGet registry): only the members the app calls.
namespace Rg.Plugins.Popup.Enums
{
    public enum MoveAnimationOptions
    {
        Top
    }
}
