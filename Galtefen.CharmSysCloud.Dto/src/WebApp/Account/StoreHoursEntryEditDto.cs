/*
 * Describes one store hours entry: integer Type, optional DayOfWeek or SpecificDay string, IsOpen,
 * and nullable open and close times.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public class StoreHoursEntryEditDto : DataObjectDto
    {
        public int Type { get; set; }
        public int? DayOfWeek { get; set; }
        public string SpecificDay { get; set; }
        public bool IsOpen { get; set; }
        public DateTime? OpenTime { get; set; }
        public DateTime? CloseTime { get; set; }
    }
}
