/*
 * Grid row for a classification, carrying both an int Id and a Guid Gid, plus an optional vendor
 * name and id.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class ClassificationListDto
    {
        public int? Id { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public Guid Gid { get; set; }

        public string VendorName { get; set; }

        public int? VendorId { get; set; }
    

    }
}
