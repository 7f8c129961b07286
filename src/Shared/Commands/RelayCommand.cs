using System;
using System.Threading.Tasks;
using PelraTo.Shared.Navigation;
using Xamarin.Forms;

namespace PelraTo.Shared.Commands
{
    /// <summary>
    /// Wraps asynchronous delegates as a Xamarin.Forms Command; the returned task is not awaited,
    /// so an exception from it is not raised by Execute.
    /// </summary>
    public class RelayCommand : Command
    {
        public RelayCommand(Func<Task> execute, INavigationService navigationService = null) : base(GetExecuteAction(navigationService, execute))
        {
        }

        public RelayCommand(Func<object, Task> execute, INavigationService navigationService = null) : base(GetExecuteAction(navigationService, execute))
        {
        }

        /// <summary>
        /// The busy check runs on each execution: while the given service navigates, the delegate
        /// does not run; with a null service it always runs.
        /// </summary>
        private static Action GetExecuteAction(INavigationService navigationService, Func<Task> execute)
        {
            return () => { if (navigationService is null || !navigationService.IsNavigating) execute(); };
        }
        
        private static Action<object> GetExecuteAction(INavigationService navigationService, Func<object, Task> execute)
        {
            return (o) => { if (navigationService is null || !navigationService.IsNavigating) execute(o); };
        }
    }
}
