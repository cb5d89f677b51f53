/*
 * Layout of a sheet within a book, as a grid of Rows by Cols. Each item sits at a row and column,
 * spans a height and width in cells, and points to a product by its Gid.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class SheetItemMDto
    {
        public int Id { get; set; }
        public int SheetId { get; set; }
        public int BookId { get; set; }
        public int RowNumber { get; set; }
        public int ColNumber { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public string ProductGid { get; set; }
    }

    public class SheetMDto
    {
        public int Id { get; set; }
        public string Descrip { get; set; }
        public string Title { get; set; }
        public int Seq { get; set; }
        public bool ShowIt { get; set; }
        public int Rows { get; set; }
        public int Cols { get; set; }
        public int BookId { get; set; }

        public SheetItemMDto[] Items { get; set; }
    }
}
