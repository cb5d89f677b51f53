/*
 * Maps a row of the RolledUpInventoryDelta table, which holds per-product, per-date changes to
 * on-hand and on-order quantities. The row is converted to a DTO for replication.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.DTO.Inventory;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// The integer id property is the key. There is no location column here, unlike
    /// RolledUpInventory.
    /// </summary>
    [Persistent("RolledUpInventoryDelta")]
    public class RolledUpInventoryDelta : XPLiteObject, IRepV3RootEntityReplicatedToSlave<StoreRolledUpInventoryDeltaDto> {
        public RolledUpInventoryDelta(Session s) : base(s) {
        }

        [Key]
        public int id { get; set; }

        /// <summary>
        /// Forwards to the typed conversion, so both interface paths return the same DTO.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject() {
            return AsCharmObject();
        }

        [Persistent("ProductId")]
        public int ProductId { get; set; }

        [Persistent("reportDate")]
        public DateTime ReportDate { get; set; }

        public int QtyOnHandDelta { get; set; }

        public int QtyOnOrderDelta { get; set; }

        /// <summary>
        /// Copies the report date unchanged. The id maps to MasterId and the product id to
        /// ProductMasterId.
        /// </summary>
        public StoreRolledUpInventoryDeltaDto AsCharmObject() {
            return new StoreRolledUpInventoryDeltaDto() {
                MasterId = id,
                ProductMasterId = ProductId,
                ReportDate = ReportDate,
                QtyOnHandDelta = QtyOnHandDelta,
                QtyOnOrderDelta = QtyOnOrderDelta
            };
        }
    }
}
