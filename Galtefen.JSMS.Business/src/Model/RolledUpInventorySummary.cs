/*
 * Maps a row of the RolledUpInventorySummary table, which holds per-product on-hand and on-order
 * totals with no location. The row is converted to a DTO for replication.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.DTO.Inventory;

namespace Galtefen.JSMS.Business.Model
{
    [Persistent("RolledUpInventorySummary")]
    public class RolledUpInventorySummary : XPLiteObject, IRepV3RootEntityReplicatedToSlave<StoreRolledUpInventorySummaryDto> {
        public RolledUpInventorySummary(Session s) : base(s) {
        }

        [Key]
        public int id { get; set; }

        [Persistent("ProductId")]
        public int ProductId { get; set; }

        public int QtyOnHand { get; set; }

        public int QtyOnOrder { get; set; }

        /// <summary>
        /// Forwards to the typed conversion below, so both interface paths return the same DTO.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject() {
            return AsCharmObject();
        }

        /// <summary>
        /// The id becomes MasterId and the product id becomes ProductMasterId. The quantities are
        /// copied as they are.
        /// </summary>
        public StoreRolledUpInventorySummaryDto AsCharmObject() {
            return new StoreRolledUpInventorySummaryDto() {
                MasterId = id,
                ProductMasterId = ProductId,
                QtyOnHand = QtyOnHand,
                QtyOnOrder = QtyOnOrder
            };
        }
    }
}
