/*
 * Registers NavigationService as the transient implementation of INavigationService, so each
 * resolution creates a new navigation service instance.
 */
using PelraTo.Shared.DependencyInjection.Core;
using PelraTo.Shared.Navigation;
using Microsoft.Extensions.DependencyInjection;

namespace App.Embedded
{
    internal class NavigationServiceModule : DependencyInjectionModule
    {
        public override void Register(IServiceCollection serviceCollection)
        {
            serviceCollection.AddTransient<INavigationService, NavigationService>();
        }
    }
}
