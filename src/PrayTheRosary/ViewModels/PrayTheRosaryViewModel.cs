/*
 * Backs a screen that lists rosaries for the user to choose from. At construction it asks the
 * rosary data for rosaries ordered by the current weekday. It wraps each one in a RosaryDataModel
 * flagged when its days include today. Running the open command navigates to the rosary prayer
 * view model, passing the chosen item through. A share view model is created from the same
 * dependencies.
 */
using System;
using System.Linq;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

using PelraTo.Shared.Models;
using PelraTo.Shared.ViewModels;
using PelraTo.Shared.Commands;
using PelraTo.PrayTheRosary.Models;
using PelraTo.Shared.Views.Controls.ShareView;
using PelraTo.RosaryPrayer.ViewModels;
using PelraTo.Shared.Navigation;
using PelraTo.Shared.Providers;
using PelraToResources = PelraTo.Shared.Translations.PelraTo;

namespace PelraTo.PrayTheRosary.ViewModels
{
    public class PrayTheRosaryViewModel : ExtendedBaseViewModel
    {
        #region Fields

        ObservableCollection<RosaryModel> _rosaries;

        ObservableCollection<RosaryDataModel> _rosaryDataModels;

        readonly ShareViewModel _shareModel;

        #endregion

        #region Properties

        public ObservableCollection<RosaryModel> Rosaries
        {
            get => _rosaries;
            set
            {
                // Equals on two references of this type skips the assignment and the notification
                // when the same instance, or null twice, is set again.
                if (Equals(_rosaries, value))
                    return;

                _rosaries = value;
                OnPropertyChanged(nameof(Rosaries));
            }
        }

        public ObservableCollection<RosaryDataModel> RosaryDataModels
        {
            get => _rosaryDataModels;
            set
            {
                if (Equals(_rosaryDataModels, value))
                    return;

                _rosaryDataModels = value;
                OnPropertyChanged(nameof(RosaryDataModels));
            }
        }

        public ShareViewModel ShareModel => _shareModel;

        #endregion

        #region Constructor

        public PrayTheRosaryViewModel(INavigationService navigation, IServiceProvider provider, IRosaryData data)
            : base(navigation, provider, data)
        {
            // The weekday is read once, so the ordering and every item's today flag use the same
            // day.
            var today = DateTime.Now.DayOfWeek;
            // Assigning through the property raises the change notification for RosaryDataModels.
            RosaryDataModels = new ObservableCollection<RosaryDataModel>(
                RosaryData.GetRosariesOrderedByDay(today).Select(rosary => getRosaryData(rosary, today)));
            _shareModel = new ShareViewModel(navigation, provider, data);
        }

        #endregion

        #region Commands

        /// <summary>
        /// The getter builds a new RelayCommand on every read.
        /// </summary>
        public ICommand OpenRosaryPrayerCommand => new RelayCommand(openRosaryPrayer, NavigationService);

        #endregion

        #region Private helpers

        /// <summary>
        /// Whatever object the command runs with becomes the navigation argument unchanged.
        /// </summary>
        Task openRosaryPrayer(object rosaryVM) => NavigationService.NavigateToAsync<RosaryPrayerViewModel>(rosaryVM);

        /// <summary>
        /// For example, if today is Monday and the rosary's DaysOfWeek holds Monday and Saturday,
        /// IsLabelVisible is true. TodayLabel formats the current time with the localized
        /// DateFormat pattern.
        /// </summary>
        RosaryDataModel getRosaryData(RosaryModel rosary, DayOfWeek dayOfWeek) => new RosaryDataModel
        {
            Rosary = rosary,
            IsLabelVisible = rosary.DaysOfWeek.Contains(dayOfWeek),
            TodayLabel = DateTime.Now.ToString(PelraToResources.DateFormat)
        };

        #endregion
    }
}
