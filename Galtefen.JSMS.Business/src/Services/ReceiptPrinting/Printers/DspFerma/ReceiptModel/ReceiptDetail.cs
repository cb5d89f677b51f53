/*
 * Holds one receipt line and renders it as a comma-separated record. The record lists description,
 * quantity, and price, tax rate, line discount and surcharge at two decimals, then nine comment
 * slots, then code, unit and barcode only when the parent receipt targets a Dascom printer.
 */
using System.Text;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers.DspFerma.ReceiptModel {
    public class ReceiptDetail {
        internal Receipt Parent { get; set; }
        public string Descripcion { get; set; }
        public int Cantidad { get; set; }
        public decimal Precio { get; set; }
        public decimal TasaITBIS { get; set; }
        public decimal DescuentoLinea { get; set; }
        public decimal RecargoLinea { get; set; }
        /// <summary>
        /// Fixed at nine slots, and each is written even when null, so the record always has nine
        /// comment fields.
        /// </summary>
        public readonly string[] Comentario = new string[9];

        public string Codigo { get; set; }
        public string Unidad { get; set; }
        public string CodigoDeBarra { get; set; }
        internal ReceiptDetail() { }

        public override string ToString() {
            StringBuilder detail = new StringBuilder();

            // Commas in the text become spaces so they cannot shift later fields, and a null value
            // gives an empty field.
            detail.Append(Descripcion?.Replace(",", " ") ?? "");
            detail.Append(",");
            detail.Append(Cantidad);
            detail.Append(",");
            detail.Append(Precio.ToString("F2"));
            detail.Append(",");
            detail.Append(TasaITBIS.ToString("F2"));
            detail.Append(",");
            detail.Append(DescuentoLinea.ToString("F2"));
            detail.Append(",");
            detail.Append(RecargoLinea.ToString("F2"));

            foreach (var comentario in this.Comentario) {
                detail.Append(",");
                detail.Append(comentario?.Replace(",", " ") ?? "");
            }

            // Parent must be set before ToString is called, or this line throws.
            if (Parent.PrinterType == Receipt.PrinterTypes.Dascom) {
                detail.Append(",");
                detail.Append(this.Codigo);
                detail.Append(",");
                detail.Append(Unidad);
                detail.Append(",");
                detail.Append(CodigoDeBarra);
            }

            return detail.ToString();
        }
    }
}
