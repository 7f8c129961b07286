/*
 * A contract for a module that adds its service registrations to a given IServiceCollection and
 * exposes a service collection.
 */
using Microsoft.Extensions.DependencyInjection;

namespace PelraTo.Shared.DependencyInjection.Core
{
    public interface IDependencyInjectionModule
    {
        IServiceCollection ServiceCollection { get; }

        void Register(IServiceCollection serviceCollection);
    }
}
