using System.Linq;
using PelraTo.Host;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelraTo.Tests
{
    /// <summary>
    /// The app keeps one Application.Current, one popup stack and one set of preferences, as on a
    /// phone, so tests start it one at a time.
    /// </summary>
    internal static class TestSupport
    {
        public static AppHost StartApp() => AppHost.Start();

        public static T PageOf<T>(this AppHost host) where T : Page => Assert.IsType<T>(host.CurrentPage);

        public static string ResourceFile(string key) => (string)Application.Current.Resources[key];

        public static void AssertNoErrors(this AppHost host) => Assert.Empty(host.UiThread.Errors);
    }
}
