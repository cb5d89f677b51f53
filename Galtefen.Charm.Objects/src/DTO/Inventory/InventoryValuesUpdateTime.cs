/*
 * Chooses when inventory values are updated; 0, the enum default, is NotSet.
 */
namespace Galtefen.Charm.Objects.DTO.Inventory
{
    public enum InventoryValuesUpdateTime
    {
        NotSet = 0,
        WhenCreated = 1,
        WhenStarted = 2,
        WhenCompleted = 3
    }
}
