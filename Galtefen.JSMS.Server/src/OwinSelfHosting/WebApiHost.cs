using System;
using System.Web.Http;
using Microsoft.Owin.Hosting;
using Ninject;
using Owin;
using Galtefen.JSMS.Server.Infrastructure;

namespace Galtefen.JSMS.Server.OwinSelfHosting
{
    /// <summary>
    /// Hosts the Web API 2 controllers of this assembly with OWIN on HttpListener: attribute routes
    /// only, controllers built from the given Ninject kernel.
    /// </summary>
    public static class WebApiHost
    {
        /// <summary>The port the POS (017 ServerRestInterface) and the cloud proxy clients look for.</summary>
        public const int Port = 10175;

        /// <summary>
        /// Starts listening on baseAddress (e.g. "http://+:10175/"); disposing the result stops it.
        /// </summary>
        public static IDisposable Start(string baseAddress, IKernel kernel)
        {
            return WebApp.Start(baseAddress, app => app.UseWebApi(CreateConfiguration(kernel)));
        }

        public static HttpConfiguration CreateConfiguration(IKernel kernel)
        {
            var config = new HttpConfiguration();
            config.MapHttpAttributeRoutes();
            config.DependencyResolver = new NinjectDependencyResolver(kernel);
            config.EnsureInitialized();
            return config;
        }
    }
}
