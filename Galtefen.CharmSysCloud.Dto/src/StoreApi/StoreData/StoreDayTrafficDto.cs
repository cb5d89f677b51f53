/*
 * Reports a store's traffic for one day as a list of hour and count pairs.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.StoreApi.StoreData
{
    public class StoreDayTrafficDto
    {
        public DateTime ReportDate { get; set; }
        public IEnumerable<StoreDayTrafficDetailDto> TrafficDetails { get; set; }
    }

    public class StoreDayTrafficDetailDto
    {
        public int Hour { get; set; }
        public int Traffic { get; set; }
    }
}
