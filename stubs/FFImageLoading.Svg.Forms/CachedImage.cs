// Stand-in for the FFImageLoading.Svg.Forms package (not served by this machine's NuGet registry): only the members the app calls; images are held, not drawn.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    /// <summary>
    /// A view that holds the image source it should show.
    /// </summary>
    public class CachedImage : View
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(CachedImage), null);

        /// <summary>
        /// A string given here becomes a file or web image source.
        /// </summary>
        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource Source
        {
            get => (ImageSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }
    }
}
