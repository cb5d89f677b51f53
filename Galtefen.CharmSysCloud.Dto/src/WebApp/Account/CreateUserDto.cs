/*
 * Input for creating a user; every property has a same-named, same-typed counterpart on
 * UserEditDto, and the four nullable ids can each be left unset.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public class CreateUserDto
    {
        public int TypeId { get; set; }
        public int? OwnershipGroupId { get; set; }
        public int? WholesalerId { get; set; }
        public int? StoreId { get; set; }
        public int? StoreReportGroupId { get; set; }
        public string UserName { get; set; }
        public string CompanyName { get; set; }
        public string FullName { get; set; }
    }
}
