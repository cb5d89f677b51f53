/*
 * Grid row for a user; Id is a string rather than an int, and type, company, group, wholesaler and
 * store arrive as display text.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class UserListDto
    {
        public string Id { get; set; }

        public string UserName { get; set; }

        public string UserTypeDescrip { get; set; }

        public string UserCompany { get; set; }

        public string OwnershipGroupDescrip { get; set; }

        public string WholesalerDescrip { get; set; }

        public string StoreDescrip { get; set; }

    }
}
