/*
 * Backs the list of individual prayers: it loads the single prayers from RosaryData once, when
 * constructed, and exposes them as an observable collection for binding. It also builds a share
 * view model from the same services. Selecting a prayer runs OpenPrayerCommand, which navigates to
 * IndividualPrayerViewModel and passes the command parameter along.
 */
using System;
using System.Threading.Tasks;

using System.Collections.ObjectModel;
using System.Windows.Input;

using PelraTo.Shared.Navigation;
using PelraTo.Shared.ViewModels;
using PelraTo.Shared.Models;
using PelraTo.Shared.Providers;

using Xamarin.Forms;

using PelraTo.Shared.Commands;
using PelraTo.Shared.Views.Controls.ShareView;

namespace PelraTo.IndividualPrayers.ViewModels
{
    public class IndividualPrayersViewModel : ExtendedBaseViewModel
    {
        #region Fields

        private readonly ObservableCollection<PrayerModel> _prayers;
        private readonly ShareViewModel _shareViewModel;
        #endregion
        #region Properties

        public ObservableCollection<PrayerModel> Prayers => _prayers;

        public ShareViewModel ShareModel => _shareViewModel;


        #endregion

        #region Constructors

        public IndividualPrayersViewModel(INavigationService navigationService,
                                          IServiceProvider provider,
                                          IRosaryData data)
        : base(navigationService, provider, data)
        {
            // The list is filled only here, so later changes in RosaryData are not picked up
            // unless the collection itself is changed.
            _prayers = GetPrayers();
            _shareViewModel = new ShareViewModel(navigationService, provider, data);
        }

        #endregion

        #region Collections

        private ObservableCollection<PrayerModel> GetPrayers()
        {
            return new ObservableCollection<PrayerModel>(RosaryData.GetSinglePrayers());
        }

        #endregion

        #region Commands

        /// <summary>
        /// A new RelayCommand is built on each read, and it is given NavigationService along with
        /// the handler.
        /// </summary>
        public ICommand OpenPrayerCommand { get => new RelayCommand(OpenPrayerAsync, NavigationService); }

        /// <summary>
        /// The command parameter goes unchanged to NavigateToAsync as navigation data for the
        /// detail view model.
        /// </summary>
        private Task OpenPrayerAsync(
            object value) =>
            NavigationService.NavigateToAsync<IndividualPrayerViewModel>(
                value, false);

        #endregion
    }
}
