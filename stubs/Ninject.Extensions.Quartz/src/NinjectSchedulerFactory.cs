// Stand-in for Ninject.Extensions.Quartz (not served here): Quartz's standard scheduler factory
// whose schedulers create their jobs through the given (Ninject) job factory.
using System.Threading;
using System.Threading.Tasks;
using Quartz;
using Quartz.Impl;
using Quartz.Spi;

namespace Ninject.Extensions.Quartz
{
    public class NinjectSchedulerFactory : StdSchedulerFactory
    {
        private readonly IJobFactory _jobFactory;

        public NinjectSchedulerFactory(IJobFactory jobFactory)
        {
            _jobFactory = jobFactory;
        }

        public override async Task<IScheduler> GetScheduler(CancellationToken cancellationToken = default)
        {
            var scheduler = await base.GetScheduler(cancellationToken).ConfigureAwait(false);
            scheduler.JobFactory = _jobFactory;
            return scheduler;
        }
    }
}
