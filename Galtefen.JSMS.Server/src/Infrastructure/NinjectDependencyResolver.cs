using System;
using System.Collections.Generic;
using System.Web.Http.Dependencies;
using Ninject;

namespace Galtefen.JSMS.Server.Infrastructure
{
    /// <summary>
    /// Lets Web API build the controllers (and what their constructors take: IAppSession,
    /// ISettingsCoordinator, ITaxCalculator, ISecurityManager, the fiscal services, ...) from the
    /// Ninject kernel of 017's ServiceLocator. Types the kernel cannot give are answered with null,
    /// so Web API keeps its own defaults for them.
    /// </summary>
    public class NinjectDependencyResolver : IDependencyResolver
    {
        private readonly IKernel _kernel;

        public NinjectDependencyResolver(IKernel kernel)
        {
            _kernel = kernel;
        }

        /// <summary>
        /// The kernel keeps the lifetimes (singletons, per-session constants), so a request's scope is the resolver itself.
        /// </summary>
        public IDependencyScope BeginScope()
        {
            return this;
        }

        public object GetService(Type serviceType)
        {
            return _kernel.TryGet(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            return _kernel.GetAll(serviceType);
        }

        public void Dispose()
        {
        }
    }
}
