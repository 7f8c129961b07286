/*
 * Covers two XAML helpers once the app has started: TranslateExtension looking up resx text, and
 * the bool converters choosing colours from the application's resources.
 */
using System.Globalization;
using PelraTo.Shared.Converters;
using PelraTo.Shared.Helpers.Translations;
using Xamarin.Forms;
using Xunit;

namespace PelraTo.Tests
{
    public class TranslationTests
    {
        [Fact]
        public void TranslateGivesTheResxTextAndTheKeyItselfWhenMissing()
        {
            TestSupport.StartApp();

            Assert.Equal("How to Pray", new TranslateExtension { Text = "HowToPrayPage_Title" }.ProvideValue(null));
            // An unknown key comes back unchanged, and a missing Text gives an empty string.
            Assert.Equal("No_Such_Key", new TranslateExtension { Text = "No_Such_Key" }.ProvideValue(null));
            Assert.Equal("", new TranslateExtension().ProvideValue(null));
        }

        [Fact]
        public void BoolConvertersGiveBothResults()
        {
            TestSupport.StartApp();
            var resources = Application.Current.Resources;

            Assert.Equal(false, new InverseBoolConverter().Convert(true, null, null, CultureInfo.InvariantCulture));
            Assert.Equal(true, new InverseBoolConverter().Convert(false, null, null, CultureInfo.InvariantCulture));
            // For both colour converters, true picks the dark resource and false the light one.
            // Comparing against the resource dictionary keeps the test tied to those entries
            // rather than to fixed colours.
            Assert.Equal(resources["DarkGray"], new BoolToBackgroundColorConverter().Convert(true, null, null, CultureInfo.InvariantCulture));
            Assert.Equal(resources["White"], new BoolToBackgroundColorConverter().Convert(false, null, null, CultureInfo.InvariantCulture));
            Assert.Equal(resources["DarkBackgroundDefaultTextColor"], new BoolToTextColorConverter().Convert(true, null, null, CultureInfo.InvariantCulture));
            Assert.Equal(resources["LightBackgroundDefaultTextColor"], new BoolToTextColorConverter().Convert(false, null, null, CultureInfo.InvariantCulture));
        }
    }
}
