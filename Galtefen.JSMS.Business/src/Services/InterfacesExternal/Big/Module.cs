/*
 * Ninject module that binds each Big interface contract to its concrete class. With no scope
 * given, Ninject creates a new instance on each resolution, so every service that depends on the
 * repository gets its own.
 */
using Galtefen.JSMS.Business.Model.Interface.Big;
using NLog;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Big
{
	public class Module : Ninject.Modules.NinjectModule
	{
		public override void Load()
		{
			base.Kernel.Bind<IBigInterfaceRepository>().To<BigInterfaceRepository>();
			base.Kernel.Bind<IBigInterfaceFileGenerator>().To<BigInterfaceFileGenerator>();
			base.Kernel.Bind<IBigInterfaceScheduler>().To<BigInterfaceScheduler>();
			base.Kernel.Bind<IBigInterfaceSftpService>().To<BigInterfaceSftpService>();
			base.Kernel.Bind<IBigInterfaceRunner>().To<BigInterfaceRunner>();
		}
	}

}
