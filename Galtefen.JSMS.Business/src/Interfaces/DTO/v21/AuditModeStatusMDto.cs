/*
 * Not an IReplicatedMobileDto, and MobileDatabaseSnapshot has no array of it.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class AuditModeStatusMDto
    {
        public bool IsInAuditMode { get; set; }

        public bool AllowMobileSales { get; set; }

        public bool Deleted { get; set; }
    }
}
