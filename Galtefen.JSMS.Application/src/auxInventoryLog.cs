/*
 * Plain data holder with two public mutable integer fields, id and qty, and no behavior.
 */
namespace Galtefen.JSMS.Application
{
    public class auxInventoryLog
    {
        public int id;
        public int qty;
    }
}
