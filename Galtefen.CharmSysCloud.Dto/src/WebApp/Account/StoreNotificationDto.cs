/*
 * Links a store, a user and an ownership group with the integer Type and For values of one
 * notification.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public class StoreNotificationDto : DataObjectDto
    {
        public int StoreId { get; set; }
        public string CharmSysUserId { get; set; }
        public int OwnershipGroupId { get; set; }
        public int Type { get; set; }
        public int For { get; set; }
    }
}
