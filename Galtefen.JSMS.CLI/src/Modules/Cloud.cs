using System;
using System.Collections.Generic;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Services.CharmSysCloud.CloudManagedEntities;
using Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3.FullValidation;

namespace Galtefen.JSMS.CLI.Modules
{
    /// <summary>
    /// The "cloud" commands: replication v3 validation jobs ("cloud validate create [--run]",
    /// "cloud validate run") and the sync of the cloud-managed system settings ("cloud sync settings").
    /// </summary>
    public static class Cloud
    {
        public static void Process(IDictionary<string, DocoptNet.ValueObject> args)
        {
            if (args["validate"].IsTrue)
            {
                var runner = ServiceLocator.Resolve<RepV3ValidationJobRunner>();

                // A new job covers every replicated entity type; with --run it is run at once,
                // otherwise it waits as the next pending job.
                if (args["create"].IsTrue)
                {
                    var jobId = runner.CreateNewJobForAllEntities().Result;
                    Console.WriteLine("Created validation job {0}", jobId);
                    if (args["--run"].IsTrue)
                    {
                        runner.RunValidationJob(jobId).Wait();
                        Console.WriteLine("Validation job {0} done", jobId);
                    }
                    return;
                }

                if (args["run"].IsTrue)
                {
                    runner.RunNextPendingJob().Wait();
                    return;
                }
            }

            if (args["sync"].IsTrue && args["settings"].IsTrue)
            {
                ServiceLocator.Resolve<CloudManagedSystemSettingSyncService>().SyncWithCloud(new ConsoleProgress()).Wait();
            }
        }

        /// <summary>
        /// Prints each progress step as it is reported, on the reporting thread.
        /// </summary>
        private class ConsoleProgress : IProgress<string>
        {
            public void Report(string value)
            {
                Console.WriteLine(value);
            }
        }
    }
}
