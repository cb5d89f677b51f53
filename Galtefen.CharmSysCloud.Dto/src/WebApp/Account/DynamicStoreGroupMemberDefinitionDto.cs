/*
 * Lists criteria for a dynamic store group member; every id is nullable, so any of them can be
 * left unset.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public class DynamicStoreGroupMemberDefinitionDto : DataObjectDto
    {
        public int? WholesalerId { get; set; }
        public int? StoreId { get; set; }
        public int? OwnershipGroupId { get; set; }
        public int? CountryId { get; set; }
        public int? PriceLevelId { get; set; }
        public int? CharmVersionId { get; set; }
    }
}
