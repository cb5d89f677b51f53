/*
 * Holds one transaction class row for replication to devices, with no behaviour beyond its
 * properties.
 */
using Galtefen.JSMS.Business.Annotations;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    /// <summary>
    /// Replicated row; a null ReturnsMustUseClassId or TaxTableId means no link.
    /// </summary>
    public class TransactionClassMDto : IReplicatedMobileDto
    {
        public int Id { get; set; }

        public string Gid { get; set; }

        /// <summary>
        /// A plain int, so nothing here limits it to known transaction types.
        /// </summary>
        public int TransactionType { get; set; }

        public int? TaxTableId { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public int SortOrder { get; set; }

        public int? ReturnsMustUseClassId { get; set; }

        /// <summary>
        /// Carries a removal to devices instead of the row disappearing.
        /// </summary>
        public bool Deleted { get; set; }
    }
}
