// Stand-in for Ninject.Extensions.Quartz (not served here): a Quartz job factory that creates
// each fired job through the Ninject kernel, so its constructor dependencies are injected.
using System;
using Ninject;
using Quartz;
using Quartz.Spi;

namespace Ninject.Extensions.Quartz
{
    public class NinjectJobFactory : IJobFactory
    {
        private readonly IKernel _kernel;

        public NinjectJobFactory(IKernel kernel)
        {
            _kernel = kernel ?? throw new ArgumentNullException(nameof(kernel));
        }

        public IJob NewJob(TriggerFiredBundle bundle, IScheduler scheduler)
        {
            return (IJob)_kernel.Get(bundle.JobDetail.JobType);
        }

        public void ReturnJob(IJob job)
        {
            _kernel.Release(job);
            (job as IDisposable)?.Dispose();
        }
    }
}
