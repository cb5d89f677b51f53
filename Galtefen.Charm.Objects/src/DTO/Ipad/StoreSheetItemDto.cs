/*
 * Places one item on a sheet grid at a row and column with a height and width, and optionally
 * links it to a product through ProductGid.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.DTO.Ipad
{
    public class StoreSheetItemDto : MemberwiseEquatable<StoreSheetItemDto>, IIdentifiedByGid, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
        public global::System.Guid Gid { get; set; }
        public int RowNumber { get; set; }
        public int ColNumber { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public global::System.Guid? ProductGid { get; set; }
}
}
