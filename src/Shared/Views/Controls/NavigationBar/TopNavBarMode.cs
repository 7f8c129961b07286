/*
 * Styles of the top navigation bar: dark or light, each in a home or a modal form.
 */
namespace PelraTo.Shared.Views.Controls.NavigationBar
{
    public enum TopNavBarMode
    {
        DarkHome,
        DarkModal,
        LightHome,
        LightModal
    }
}
