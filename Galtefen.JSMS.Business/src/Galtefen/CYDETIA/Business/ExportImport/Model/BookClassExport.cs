/*
 * Carries one book class's id, code and description, plus a flag that selects it for export.
 */
namespace Galtefen.CYDETIA.Business.ExportImport.Model
{
    public class BookClassExport
    {
        public bool export { get; set; }
        public int bookId { get; set; }
        public string description { get; set; }
        public string code { get; set; }
    }
}
