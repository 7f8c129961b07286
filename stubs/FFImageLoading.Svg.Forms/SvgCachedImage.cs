// Stand-in for the FFImageLoading.Svg.Forms package (not served by this machine's NuGet registry): only the members the app calls; images are held, not drawn.
using FFImageLoading.Forms;

namespace FFImageLoading.Svg.Forms
{
    /// <summary>
    /// A cached image whose source is an SVG file.
    /// </summary>
    public class SvgCachedImage : CachedImage
    {
    }
}
