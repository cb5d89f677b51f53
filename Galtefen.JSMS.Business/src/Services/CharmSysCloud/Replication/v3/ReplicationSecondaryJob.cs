/*
 * Plain data holder that pairs a job Guid, start time and replication link id with the Task
 * running that job.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Galtefen.CharmSysCloud.Dto;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3
{
    
    public class ReplicationSecondaryJob
    {
        public Guid JobGid { get; set; }
       
        public DateTime StartTime { get; set; }
        public string ReplicationLinkid { get; set; }

        public Task JobTask { get; set; }

    }
}
