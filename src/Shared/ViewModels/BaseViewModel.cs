/*
 * Defines view-model base classes: BaseViewModel raises change notifications for IsBusy and Title
 * and offers overridable lifecycle hooks with no-op defaults, and ExtendedBaseViewModel adds
 * navigation, service-provider and rosary-data dependencies passed in through its constructor.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PelraTo.Shared.ViewModels {
    public abstract class BaseViewModel : BindableObject, System.IDisposable {
        bool _isBusy;
        string _title;

        public bool IsBusy {
            get { return _isBusy; }
            set {
                // Returning early on an unchanged value keeps bindings from receiving a change
                // notification when nothing changed.
                if (_isBusy == value)
                    return;

                _isBusy = value;
                OnPropertyChanged();
            }
        }

        public string Title {
            get { return _title; }
            set {
                if (string.Equals(_title, value))
                    return;
                _title = value;
                OnPropertyChanged();
            }
        }

        public BaseViewModel() {}

        /// <summary>
        /// Returns an already completed task, so awaiting the base call does no work.
        /// </summary>
        public virtual Task InitializeAsync(object parameters) {
            return Task.FromResult(false);
        }
        public virtual void OnAppearing() {
        }

        public virtual void OnDisappearing() {
        }

        public virtual void Dispose() {
        }
    }

    public abstract class ExtendedBaseViewModel : BaseViewModel {
        protected readonly Navigation.INavigationService NavigationService;
        protected readonly Providers.IRosaryData RosaryData;
        protected readonly System.IServiceProvider ServiceProvider;

        /// <summary>
        /// The references are stored as given, with no null checks.
        /// </summary>
        public ExtendedBaseViewModel(
            Navigation.INavigationService navigation,
            System.IServiceProvider provider,
            Providers.IRosaryData data
            ) {
            NavigationService = navigation;
            ServiceProvider = provider;
            RosaryData = data;
        }
    }
}
