/*
 * Defines a view model that adds nothing beyond what BaseViewModel provides.
 */
using Xamarin.Forms;
using PelraTo.Shared.ViewModels;

namespace PelraTo.Settings.ViewModels
{
    public class SettingsAlertViewModel : BaseViewModel
    {
        public SettingsAlertViewModel() { }
    }
}
