/*
 * Holds a report group with a required ParentId and its stores; the constructor starts Stores as
 * an empty list, so it is non-null unless reassigned.
 */
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public class StoreReportGroupEditDto
    {
        public int? Id { get; set; }
        public string Name { get; set; }
        public int ParentId { get; set; }

        public IEnumerable<StoreEditDto> Stores { get; set; }

        public StoreReportGroupEditDto()
        {
            Stores = new List<StoreEditDto>();
        }
    }
}
