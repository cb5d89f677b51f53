/*
 * Holds one book class read for import, with an import flag and any error recorded against it.
 */
namespace Galtefen.CYDETIA.Business.ExportImport.Model
{
    public class BookClassImport
    {
        public bool import { get; set; }
        public string description { get; set; }
        public string code { get; set; }
        public string error { get; set; }
        public bool hasErrored { get; set; }
    }
}
