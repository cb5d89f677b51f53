/*
 * Ninject bindings for the backup services. Ninject's default transient scope gives a new
 * instance, and so a new Scheduler snapshot, on each resolution.
 */
using Ninject.Modules;

namespace Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup;

public class Module : NinjectModule
{
	public override void Load()
	{
		Kernel.Bind<IStatsRepository>().To<StatsRepository>();
		Kernel.Bind<IScheduler>().To<Scheduler>();

		Kernel.Bind<IBackupFolderManager>().To<BackupFolderManager>();
		Kernel.Bind<IBackupRunner>().To<BackupRunner>();

		Kernel.Bind<IBackupScheduleSettingsRepository>().To<BackupScheduleSettingsRepository>();
	}
}
