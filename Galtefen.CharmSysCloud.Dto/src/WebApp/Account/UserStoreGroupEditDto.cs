/*
 * Links a user to a store group through a nullable StoreGroupId.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public class UserStoreGroupEditDto : DataObjectDto
    {
        public int? StoreGroupId { get; set; }
    }
}
