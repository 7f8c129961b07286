using System;
using System.Threading.Tasks;
using PelraTo.Shared.Extensions;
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
        public RelayCommand(Func<Task> execute) : base(GetExecuteAction(null, execute))
        {
        }

        public RelayCommand(Func<object, Task> execute) : base(GetExecuteAction(null, execute))
        {
        }

        /// <summary>
        /// The busy check runs once, when the command is built, not on each execution; with a null
        /// service the delegate always runs.
        /// </summary>
        private static Action GetExecuteAction(INavigationService navigationService, Func<Task> execute)
        {
            if (!(navigationService is null) && navigationService.IsNavigating) return () => Task.FromResult(false);
            
            return () => execute();
        }
        
        private static Action<object> GetExecuteAction(INavigationService navigationService, Func<object, Task> execute)
        {
            if (!(navigationService is null) && navigationService.IsNavigating) return (o) => Task.FromResult(false);
            
            return (o) => execute(o);
        }
    }
}
