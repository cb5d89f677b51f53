using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.JSMS.Business.Services.ShopperTrak;
using Quartz;

namespace Galtefen.JSMS.Business.Server.Jobs
{
    /// <summary>
    /// Every hour: the ShopperTrak SFTP import (ShopperTrakSftpImportJobRunner).
    /// </summary>
    [DisallowConcurrentExecution]
    public class ShopperTrakSftpImportJob : IJob
    {
        public Task Execute(IJobExecutionContext context)
        {
            return ShopperTrakSftpImportJobRunner.Run();
        }
    }

    /// <summary>
    /// From the job or `charmc job run ShopperTrakSftpImportJob`: when the interface is enabled,
    /// downloads the traffic files when a download is due, then processes the files waiting
    /// (14 days back, the CLI's default).
    /// </summary>
    public static class ShopperTrakSftpImportJobRunner
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public static Task Run()
        {
            try
            {
                var service = ServiceLocator.Resolve<ShopperTrakSFTPInterfaceService>();
                if (service.NeedsToRunFtp())
                {
                    service.PullDownFiles();
                }
                if (service.NeedsToRunProcess())
                {
                    service.ProcessFiles(14);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "ShopperTrak SFTP import failed");
            }
            return Task.CompletedTask;
        }
    }
}
