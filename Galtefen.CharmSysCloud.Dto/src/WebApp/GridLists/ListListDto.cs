/*
 * Grid row for a list, with nullable last modified and replicated times that may both be null.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class ListListDto
    {
        public int? Id { get; set; }

        public string Code { get; set; }

        public string Descrip { get; set; }

        public DateTime? LastModifiedTime { get; set; }

        public DateTime? CouchReplicatedTime { get; set; }


    }
}
