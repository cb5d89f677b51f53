/*
 * Records one run of a database maintenance operation: the start time, an optional end time, the
 * operation name and its collected messages. It is replicated as a StoreDatabaseMaintenanceLogDto,
 * with both times passed through DtoHelper.AsRepV3DateTime.
 */
using Galtefen.JSMS.Business.Model.Base;
using System;
using System.Reflection.Emit;
using Galtefen.Charm.Objects.DTO.Database;
using Galtefen.Charm.Objects.Dto;

namespace Galtefen.JSMS.Business.Model.Database
{
    public class DatabaseMaintenanceLog : BaseDO, IRepV3RootEntityReplicatedToSlave<StoreDatabaseMaintenanceLogDto>
    {
        private DateTime _startTime;
        private DateTime? _endTime;
        private string _maintenanceOperation;
        private string _messages;

        public DatabaseMaintenanceLog(DevExpress.Xpo.Session session) : base(session)
        {
        }

        public DateTime StartTime
        {
            get { return _startTime; }
            set { SetPropertyValue("StartTime", ref _startTime, value); }
        }

        /// <summary>
        /// Nullable, so a run that has not finished can be stored with no end time.
        /// </summary>
        public DateTime? EndTime
        {
            get { return _endTime; }
            set { SetPropertyValue("EndTime", ref _endTime, value); }
        }

        public string MaintenanceOperation
        {
            get { return _maintenanceOperation; }
            set { SetPropertyValue("MaintenanceOperation", ref _maintenanceOperation, value); }
        }

        public string Messages
        {
            get { return _messages; }
            set { SetPropertyValue("Messages", ref _messages, value); }
        }

        /// <summary>
        /// This explicit interface member lets replication code get the DTO as an object; it
        /// delegates to the typed method below.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        public StoreDatabaseMaintenanceLogDto AsCharmObject()
        {
            return new()
            {
                MasterId = id,
                EndTime = DtoHelper.AsRepV3DateTime(EndTime),
                MaintenanceOperation = MaintenanceOperation,
                Messages = Messages,
                StartTime = DtoHelper.AsRepV3DateTime(StartTime),
            };
        }
    }
}
