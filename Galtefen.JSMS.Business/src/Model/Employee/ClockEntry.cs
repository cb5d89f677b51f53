/*
 * Keeps TotalMinutes in step with the local start and end stamps. Each setter of StartTimeStamp or
 * EndTimeStamp recomputes it once both are set, but not while XPO is loading the object.
 * AsCharmObject copies the fields into the replication DTO, and the explicit interface method
 * hands that same DTO back as an object. GetCurrentClockEntryForEmployee finds the latest entry
 * that still has no end stamp.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Management;
using Galtefen.JSMS.Business.Model.Admin.Security;

namespace Galtefen.JSMS.Business.Model.Employee
{
    /// <summary>
    /// One clock-in/clock-out of an employee (table ClockEntry): the local and server times of
    /// both ends, and the minutes between them once the entry is closed.
    /// </summary>
    [Persistent("ClockEntry")]
    public class ClockEntry : Base.BaseDOWithGid, Base.IRepV3RootEntityReplicatedToSlave<StoreClockEntryDto>
    {
        public ClockEntry(Session session) : base(session) { }

        private User _employee;
        [Persistent("employeeId")]
        public User Employee
        {
            get { return _employee; }
            set { SetPropertyValue(nameof(Employee), ref _employee, value); }
        }

        private DateTime? _startTimeStamp;
        public DateTime? StartTimeStamp
        {
            get { return _startTimeStamp; }
            // Both setters recompute, so start and end can be assigned in either order; the
            // minutes follow whichever is set last.
            set { SetPropertyValue(nameof(StartTimeStamp), ref _startTimeStamp, value); UpdateTotalMinutes(); }
        }

        private DateTime? _endTimeStamp;
        public DateTime? EndTimeStamp
        {
            get { return _endTimeStamp; }
            set { SetPropertyValue(nameof(EndTimeStamp), ref _endTimeStamp, value); UpdateTotalMinutes(); }
        }

        /// <summary>
        /// The server stamps are stored alongside the local ones but play no part in TotalMinutes.
        /// </summary>
        private DateTime? _startTimeStampServer;
        [Persistent("startTimeStampServer")]
        public DateTime? StartTimeStampServer
        {
            get { return _startTimeStampServer; }
            set { SetPropertyValue(nameof(StartTimeStampServer), ref _startTimeStampServer, value); }
        }

        private DateTime? _endTimeStampServer;
        [Persistent("endTimeStampServer")]
        public DateTime? EndTimeStampServer
        {
            get { return _endTimeStampServer; }
            set { SetPropertyValue(nameof(EndTimeStampServer), ref _endTimeStampServer, value); }
        }

        /// <summary>
        /// Stays 0 until both local stamps are set, and can also be assigned directly.
        /// </summary>
        private int _totalMinutes;
        public int TotalMinutes
        {
            get { return _totalMinutes; }
            set { SetPropertyValue(nameof(TotalMinutes), ref _totalMinutes, value); }
        }

        private void UpdateTotalMinutes()
        {
            // While IsLoading the stored TotalMinutes is kept as read instead of being recomputed
            // from the stamps being loaded.
            if (!IsLoading && _startTimeStamp.HasValue && _endTimeStamp.HasValue)
            {
                // The cast truncates. For example, 08:00 to 09:30:45 is 90.75 minutes, which is
                // stored as 90. An end before the start gives a negative count.
                TotalMinutes = (int)(_endTimeStamp.Value - _startTimeStamp.Value).TotalMinutes;
            }
        }

        /// <summary>
        /// Lets replication code that works through the untyped interface get the typed DTO.
        /// </summary>
        object Base.IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return this.AsCharmObject();
        }

        /// <summary>
        /// The entry as replication v3 sends it to the cloud.
        /// </summary>
        public StoreClockEntryDto AsCharmObject()
        {
            // With no Employee, EmployeeGid is Guid.Empty and EmployeeMasterId is null.
            return new StoreClockEntryDto
            {
                MasterId = this.id,
                Gid = this.Gid,
                EmployeeGid = this.Employee?.Gid ?? Guid.Empty,
                EmployeeMasterId = this.Employee?.id,
                StartTimeStamp = this.StartTimeStamp,
                EndTimeStamp = this.EndTimeStamp,
                StartTimeStampServer = this.StartTimeStampServer,
                EndTimeStampServer = this.EndTimeStampServer,
                TotalMinutes = this.TotalMinutes
            };
        }

        /// <summary>
        /// The employee's open entry (clocked in, not yet out), or null.
        /// </summary>
        public static ClockEntry GetCurrentClockEntryForEmployee(Session session, int employeeId)
        {
            // If several open entries exist, the one with the latest StartTimeStamp is returned;
            // null if there are none.
            return session.Query<ClockEntry>()
                .Where(e => e.Employee.id == employeeId && e.EndTimeStamp == null)
                .OrderByDescending(e => e.StartTimeStamp)
                .FirstOrDefault();
        }
    }
}
