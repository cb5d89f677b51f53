/*
 * Ninject bindings that let the runner be built with its scheduler, repository, file generator and
 * SFTP service, each mapped to one concrete Clutch class. No scope is given, so Ninject creates a
 * new instance for each request.
 */
using Ninject.Modules;
using Quartz.Spi;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Clutch
{
    public class Module : NinjectModule
    {
        public override void Load()
        {
            Bind<IClutchInterfaceRepository>().To<ClutchInterfaceRepository>();
            Bind<IClutchInterfaceFileGenerator>().To<ClutchInterfaceFileGenerator>();
            Bind<IClutchInterfaceScheduler>().To<ClutchInterfaceScheduler>();
            Bind<IClutchInterfaceSftpService>().To<ClutchInterfaceSftpService>();
            Bind<IClutchInterfaceRunner>().To<ClutchInterfaceRunner>();
        }
    }
}
