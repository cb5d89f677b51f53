/*
 * Kinds of object replication tracks, each with an explicit stored numeric value.
 */
namespace Galtefen.JSMS.Business.Model
{
    public enum ReplicationObjectType { WebOrder=1, Customer=2, ProductVendor=3, Product=4, WebCategory=5, WebCategoryLink=6, ProductWebQuantity=7}
}
