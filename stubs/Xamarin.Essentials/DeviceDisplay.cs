// Stand-in for the Xamarin.Essentials package (its netstandard build throws for these members): only the members the app calls.
namespace Xamarin.Essentials
{
    public static class DeviceDisplay
    {
        /// <summary>
        /// Whether the screen should stay on; only held here.
        /// </summary>
        public static bool KeepScreenOn { get; set; }
    }
}
