/*
 * Checks the state right after start. The main page must be a MainPage bound to MainViewModel,
 * with the menu as master and a navigation page as detail. That detail must show the Pray the
 * Rosary page with its view model, with the menu closed and the app in the foreground.
 */
using PelraTo.Main.ViewModels;
using PelraTo.Main.Views;
using PelraTo.PrayTheRosary.ViewModels;
using PelraTo.PrayTheRosary.Views;
using PelraTo.Shared.Views;
using Xunit;

namespace PelraTo.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartSettlesOnMainPageWithMenuAndPrayTheRosary()
        {
            var host = TestSupport.StartApp();

            var main = Assert.IsType<MainPage>(host.MainPage);
            Assert.IsType<MainViewModel>(main.BindingContext);
            Assert.IsType<MenuPage>(main.Master);
            Assert.IsType<MainNavigationPage>(main.Detail);
            Assert.IsType<PrayTheRosaryViewModel>(host.PageOf<PrayTheRosaryPage>().BindingContext);
            Assert.False(host.IsMenuShown);
            Assert.True(host.App.IsAppInForeground);
            host.AssertNoErrors();
        }
    }
}
