/*
 * Maps a row of the RolledUpInventory table, which holds per-product, per-location on-hand and
 * on-order totals. The row is converted to a DTO for replication.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.DTO.Inventory;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Binds the class to the RolledUpInventory table. The integer id property is the key.
    /// </summary>
    [Persistent("RolledUpInventory")]
    public class RolledUpInventory : XPLiteObject, IRepV3RootEntityReplicatedToSlave<StoreRolledUpInventoryDto> {
        public RolledUpInventory(Session s) : base(s) {
        }

        [Key]
        public int id { get; set; }

        /// <summary>
        /// The untyped interface member forwards to the typed conversion, so both return the same
        /// DTO.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject() {
            return AsCharmObject();
        }

        [Persistent("ProductId")]
        public int ProductId { get; set; }

        [Persistent("ProductLocationId")]
        public int ProductLocationId { get; set; }

        public int QtyOnHand { get; set; }

        public int QtyOnOrder { get; set; }

        /// <summary>
        /// The local id becomes MasterId. The product and location ids become their MasterId
        /// counterparts.
        /// </summary>
        public StoreRolledUpInventoryDto AsCharmObject() {
            return new StoreRolledUpInventoryDto() {
                MasterId = id,
                ProductLocationMasterId = ProductLocationId,
                ProductMasterId = ProductId,
                QtyOnHand = QtyOnHand,
                QtyOnOrder = QtyOnOrder
            };
        }
    }
}
