using System.Collections.Generic;
using System.Linq;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Content
{
    /// <summary>
    /// A book made of sheets. Errored and ErrorMessage carry the save result back to the view.
    /// </summary>
    public class BookEditDto : DataObjectDto
    {
        public string Code { get; set; }

        public string Descrip { get; set; }

        public string BookmarkName { get; set; }

        public IEnumerable<SheetEditDto> Sheets { get; set; }

        public bool Visible { get; set; }

        public BookEditDto()
        {
            Sheets = Enumerable.Empty<SheetEditDto>(); //Have to add this here to support adding new books in the Angular view because JSON.net doesn't deserialize list tipes if they are null. causes frustration!
        }

        public bool Errored { get; set; }


        public string ErrorMessage { get; set; }
    }
}
