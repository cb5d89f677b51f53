/*
 * Describes one sheet of a book, with a grid size of Rows by Cols, a sequence, a bookmark flag and
 * its positioned items.
 */
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Content
{
    public class SheetEditDto : DataObjectDto
    {
        public string Code { get; set; } 

        public string Descrip { get; set; }

        public int Sequence { get; set; }

        public int Rows { get; set; }

        public int Cols { get; set; }

        public bool ItemsVisible {get; set;}

        public bool IsBookmark { get; set; }

        public IEnumerable<SheetItemEditDto> Items { get; set; }

        public SheetEditDto()
        {
            // Items starts as an empty sequence for the same reason BookEditDto does this for
            // Sheets.
            Items = Enumerable.Empty<SheetItemEditDto>();
            // ItemsVisible starts false, which is already the bool default.
            ItemsVisible = false;
        }
    }
}
