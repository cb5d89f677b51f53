/*
 * Stored audit status codes, numbered 1, 10, 15, 20 and 30 rather than consecutively.
 */
namespace Galtefen.Charm.Objects.DTO.Inventory
{
    public enum InventoryAuditStatus
    {
        Created = 1,
        InProgress = 10,
        Breached = 15,
        Completed = 20,
        Adjusted = 30
    }
}
