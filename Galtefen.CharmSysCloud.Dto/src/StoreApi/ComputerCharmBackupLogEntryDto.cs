/*
 * Holds one backup run record; FinishDateTime is nullable, so an entry can exist before the run
 * has finished.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.StoreApi
{
    public class ComputerCharmBackupLogEntryDto
    {
        public Guid Gid { get; set; }
        public bool IsPrune { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime? FinishDateTime { get; set; }
        public string LogFile { get; set; }
        public int ExitCode { get; set; }
    }
}
