/*
 * Copies service registrations from dependency injection modules into a target service collection.
 * Each module fills its own collection when it is constructed, and these extension methods append
 * that module's descriptors to the caller's collection. They return the same collection for
 * chaining. The array and generic overloads both pass each module to the single-module overload,
 * which does the copying.
 */
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;

namespace PelraTo.Shared.DependencyInjection.Core
{
    /// <summary>
    /// The dependency injection extensions
    /// </summary>
    public static class DependencyInjectionExtensions
    {
        /// <summary>
        /// Registers the modules.
        /// </summary>
        public static IServiceCollection RegisterModules(this IServiceCollection services, IDependencyInjectionModule[] modules = null)
        {
            if (services == null)
            {
                throw new ArgumentNullException(nameof(services));
            }

            // A null or empty module array is allowed and leaves the collection unchanged. Modules
            // are applied in array order, and the Microsoft container resolves the last
            // registration of a service type, so a later module overrides an earlier one.
            if (modules != null)
            {
                var numberOfModules = modules.Length;

                for (int i = 0; i < numberOfModules; i++)
                {
                    var module = modules[i];
                    RegisterModule(services, module);
                }
            }

            return services;
        }

        /// <summary>
        /// Registers the module.
        /// </summary>
        public static IServiceCollection RegisterModule<T>(this IServiceCollection services) where T : IDependencyInjectionModule, new()
        {
            if (services == null)
            {
                throw new ArgumentNullException(nameof(services));
            }

            // Constructing the module runs its Register through the base constructor, so its
            // collection is already filled when it is copied.
            RegisterModule(services, new T());


            return services;
        }

        /// <summary>
        /// Registers the dependency injection module.
        /// </summary>
        /// <param name="services">The services.</param>
        /// <param name="module">The dependency injection.</param>
        /// <exception cref="ArgumentNullException">
        /// services
        /// or
        /// module
        /// </exception>
        public static IServiceCollection RegisterModule(this IServiceCollection services, IDependencyInjectionModule module)
        {
            if (services == null)
            {
                throw new ArgumentNullException(nameof(services));
            }

            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            var moduleCollection = module.ServiceCollection.ToList();

            foreach (var dependencyInjection in moduleCollection)
            {
                // Descriptors are appended with Add, not TryAdd, so a service registered by two
                // modules is listed twice.
                services.Add(dependencyInjection);
            }

            return services;
        }

    }
}
