/*
 * Replicated mobile record for a product location. It has a description, flags for display,
 * discrepancies, sellable stock, web inventory and return bins, plus a batch-pool priority and a
 * sort order.
 */
using Galtefen.JSMS.Business.Annotations;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class ProductLocationMDto: IReplicatedMobileDto
    {
        public int Id { get; set; }

        public string Descrip { get; set; }

        public bool IsDisplay { get; set; }

        public bool IsDiscrepancies { get; set; }

        public int BatchPoolPriority { get; set; }

        public int SortOrder { get; set; }

        public bool IsSellable { get; set; }

        public bool WebInventory { get; set; }

        public bool ReturnBin { get; set; }

        public string Gid { get; set; }

        public bool Deleted { get; set; }
    }
}
