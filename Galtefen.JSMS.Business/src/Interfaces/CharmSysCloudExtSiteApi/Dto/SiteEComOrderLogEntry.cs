/*
 * A timestamped log record holding a message and a JSON text payload, keyed by an integer id.
 */
using System;
using Galtefen.Charm.Objects.DTO.ECom;

namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    public class SiteEComOrderLogEntry
    {
        public Int32 Id { get; set; }
        public String  Message { get; set; }
        public String Json { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
