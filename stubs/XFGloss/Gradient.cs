// Stand-in for the XFGloss package (not served by this machine's NuGet registry): only the members the app calls, as plain holders of their values.
using Xamarin.Forms;

namespace XFGloss
{
    /// <summary>
    /// A two-colour gradient description; nothing draws it here.
    /// </summary>
    public class Gradient
    {
        public Color StartColor { get; set; }

        public Color EndColor { get; set; }

        /// <summary>
        /// Rotation of the gradient in degrees.
        /// </summary>
        public int Rotation { get; set; }
    }
}
