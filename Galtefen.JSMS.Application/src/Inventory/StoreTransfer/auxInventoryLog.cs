/*
 * Plain holder pairing an integer id with a quantity.
 */
namespace Galtefen.JSMS.Application.Inventory.StoreTransfer;

public class auxInventoryLog
{
    public int id;
    public int qty;
}
