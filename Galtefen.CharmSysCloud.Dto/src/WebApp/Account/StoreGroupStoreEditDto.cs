/*
 * Lists one store by Id and Code with whether it belongs to the group.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public class StoreGroupStoreEditDto
    {
        public int? Id { get; set; }
        public string Code { get; set; }
        public bool InGroup { get; set; }
    }
}
