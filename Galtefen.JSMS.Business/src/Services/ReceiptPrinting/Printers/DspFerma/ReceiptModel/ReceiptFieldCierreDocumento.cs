/*
 * Formats the three closing comment lines of a receipt as one comma-separated record for the
 * DspFerma printer model. Each non-empty value is quoted after passing through the Truncate(40)
 * and ToASCII helpers.
 */
using Galtefen.JSMS.Business.Helpers;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers.DspFerma.ReceiptModel
{
    public class ReceiptFieldCierreDocumento
    {
        /// <summary>
        /// Linea del comentario 1
        /// </summary>
        public string Comentario1 { get; set; } = "";

        /// <summary>
        /// Linea del comentario 2
        /// </summary>
        public string Comentario2 { get; set; } = "";

        /// <summary>
        /// Linea del comentario 3
        /// </summary>
        public string Comentario3 { get; set; } = "";


        private string GetValue(string val)
        {
            if (string.IsNullOrEmpty(val))
            {
                // Empty values leave nothing between the commas: Comentario1 set to Gracias with
                // the others empty yields "Gracias",, as the record.
                return "";
            }
            return ("\"" + (val.Truncate(40)).ToASCII() + "\"");
        }

        public override string ToString()
        {
            return GetValue(Comentario1) + "," + GetValue(Comentario2) + "," + GetValue(Comentario3);
        }

    }
}
