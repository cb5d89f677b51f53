/*
 * Totals of a printer close-out report, dated and numbered. They are split into an invoice block,
 * a DNHF block and a credit-note block. The class only stores values and does not check that the
 * totals agree with one another.
 */
using solrorix.argentina;
using System;

namespace Galtefen.Charm.PrinterInterface.Argentina.Objects
{
    public class ArPrinterCloseOutDetails
    {
        public DateTime Fecha { get; set; }
        public int InformeNumero { get; set; }
        public int FacturaCantitadCancelados { get; set; }
        public int FacturaCantidadEmitidos { get; set; }
        /// <summary>
        /// Money is held as decimal so that base-ten amounts keep their exact cents.
        /// </summary>
        public decimal FacturaTotal { get; set; }
        public decimal FacturaTotalExento { get; set; }
        public decimal FacturaTotalGravado { get; set; }
        public decimal FacturaTotalIva { get; set; }
        public decimal FacturaTotalNoGravado { get; set; }
        public decimal FacturaTotalTributo { get; set; }


        /// <summary>
        /// Only a count and one total are kept here, with no tax breakdown.
        /// </summary>
        public int DNHFCantitadDeEimitdos { get; set; }
        public decimal DNHFTotal { get; set; }

        /// <summary>
        /// Mirrors the invoice block: cancelled and issued counts, then totals split into exempt,
        /// taxed, VAT, non-taxed and tributos.
        /// </summary>
        public int NotaDeCreditoCantidadCancelados { get; set; }
        public int NotaDeCreditoCantidadEmitidos { get; set; }
        public decimal NotaDeCreditoTotal { get; set; }
        public decimal NotaDeCreditoTotalExento { get; set; }
        public decimal NotaDeCreditoTotalGravado { get; set; }
        public decimal NotaDeCreditoTotalIVA { get; set; }
        public decimal NotaDeCreditoTotalNoGravado { get; set; }
        public decimal NotaDeCreditoTotalTributos { get; set; }
    }
}
