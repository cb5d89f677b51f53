/*
 * Describes one sheet of a book as a grid sized by Rows and Cols, with a Seq value, a visibility
 * flag, a title and description, and the items placed on it.
 */
using System.Collections.Generic;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.DTO.Ipad
{
    public class StoreSheetDto : MemberwiseEquatable<StoreSheetDto>, IIdentifiedByGid, IIdentifiedByMasterId
    {
        public global::System.Guid Gid { get; set; }
        public int MasterId { get; set; }
        public bool IsVisible { get; set; }
        public int Seq { get; set; }
        public string Title { get; set; }
        public string Descrip { get; set; }
        public int Rows { get; set; }
        public int Cols { get; set; }

        [global::System.Obsolete("Sheets no longer use templates")]
        public int Template { get; set; }

        /// <summary>
        /// Items locate themselves on this grid through their RowNumber and ColNumber.
        /// </summary>
        public IEnumerable<StoreSheetItemDto> SheetItems { get; set; }

}
}
