using Microsoft.Extensions.DependencyInjection;

namespace PelraTo.Shared.DependencyInjection.Core
{
    /// <summary>
    /// DependencyInjection module
    /// </summary>
    /// <seealso cref="IDependencyInjectionModule" />
    public abstract class DependencyInjectionModule : IDependencyInjectionModule
    {
        /// <summary>
        /// Private member
        /// </summary>
        private readonly IServiceCollection _serviceCollection;

        public IServiceCollection ServiceCollection => this._serviceCollection;

        /// <summary>
        /// Constructor
        /// </summary>
        public DependencyInjectionModule()
        {
            // The collection must exist before Register runs, because the base constructor calls
            // the override. That runs before the derived constructor body, so overrides must not
            // use derived fields.
            _serviceCollection = new ServiceCollection();
            Register(ServiceCollection);
        }

        /// <summary>
        /// Virtual registration
        /// </summary>
        /// <param name="serviceCollection"></param>
        public virtual void Register(IServiceCollection serviceCollection)
        {
        }
    }
}
