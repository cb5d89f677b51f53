/*
 * Describes one store access entry: integer Type, nullable scope ids, and a bool? CharmPulseAccess
 * that can be true, false or unset.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public class UserStoreAclEditDto : DataObjectDto
    {
        public int? Type { get; set; }
        public int? WholesalerId { get; set; }
        public int? OwnershipGroupId { get; set; }
        public int? StoreId { get; set; }
        public int? StoreGroupId { get; set; }
        public bool? CharmPulseAccess { get; set; }
    }
}
