/*
 * Plain data row describing one product for export, with a selection flag, identifiers, text
 * fields and a sort position.
 */
namespace Galtefen.JSMS.Business.ExportImport.Helpers
{
    public class ProductClassExport
    {
        public bool export { get; set; }

        public int productId { get; set; }

        public string styleNumber { get; set; }

        public string title { get; set; }

        public string vendor { get; set; }

        public string department { get; set; }

        public string description { get; set; }

        public int sort { get; set; }
    }
}
