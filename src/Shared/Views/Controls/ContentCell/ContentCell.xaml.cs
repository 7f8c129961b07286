/*
 * Declares an empty cell type derived from ViewCell, adding no members.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelraTo.Shared.Views.Controls.ContentCell
{
    public class ContentCell : ViewCell
    {
    }
}
