/*
 * Builds the command text for a fiscal receipt printer from one receipt's header, item lines,
 * payments, comments and closing block. A receipt is created for either the Epson or Dascom
 * printer type. Its document type is then checked against a static per-printer table of document
 * codes, and ToString uses the same table to choose the code it sends. Range-checked setters make
 * out-of-range values fail on assignment, not at print time. Item lines are added through
 * CreateDetail so that each one can reach back to its receipt.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Galtefen.JSMS.Business.Helpers;
using Galtefen.JSMS.Business.Properties;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers.DspFerma.ReceiptModel {
    public class Receipt {
        /// <summary>
        /// The enum's numeric values match the Epson codes, but ToString always sends the code from
        /// the table. For example, FacturaConDerechoACreditoFiscalConExoneracionDeITBIS is 5 here
        /// but is sent as 4 on Dascom.
        /// </summary>
        public enum DocumentTypes {
            FacturaAConsumidorFinal = 0, FacturaConDerechoACreditoFiscal = 1, NotaDeCreditoAConsumidorFinal = 2,
            NotaDeCreditoConDerechoACreditoFiscal = 3,
            FacturaAConsumidorFInalConExoneracionDeITBIS = 4,
            FacturaConDerechoACreditoFiscalConExoneracionDeITBIS = 5,
            NotaDeCreditoAConsumidorFinalConExoneracionDeITBIS = 6,
            /// <summary>
            /// DocumentoNoVenta is sent as "N", not as its number. FuncionIndicadaCampoTexto is in
            /// neither printer table, so the setter rejects it.
            /// </summary>
            NotaDeCreditoConDerechoACredioFiscalConExoneracioDeITBIS = 7, DocumentoNoVenta = 100,
            FuncionIndicadaCampoTexto = 70
        }

        /// <summary>
        /// These values are the keys of the outer level of the document-type table, so
        /// TipoDocumento and ToString index it by PrinterType.
        /// </summary>
        public enum PrinterTypes {
            Epson = 1, Dascom = 2
        }

        /// <summary>
        /// Set only through the constructors; ReceiptDetail reads it to decide whether to append
        /// the extra Dascom fields.
        /// </summary>
        internal PrinterTypes PrinterType = PrinterTypes.Epson;

        /// <summary>
        /// Builds a new dictionary on each call, so a caller that edits the result changes only its
        /// own copy.
        /// </summary>
        public static Dictionary<PrinterTypes, string> PrinterTypeDescriptions() {
            return new Dictionary<PrinterTypes, string> { { PrinterTypes.Epson, "Epson" }, { PrinterTypes.Dascom, "Dascom" } };
        }

        public List<ReceiptDetail> Detalles { get; set; } = new List<ReceiptDetail>();
        /// <summary>
        /// Fixed 40 slots; null entries are skipped when sending, so callers fill only the slots
        /// they need.
        /// </summary>
        public string[] Comentarios { get; set; } = new string[40];
        public ReceiptFieldCierreDocumento CierreDocumento { get; set; } = new ReceiptFieldCierreDocumento();

        private Receipt(PrinterTypes type) {
            this.PrinterType = type;
        }

        /// <summary>
        /// Fixes the printer type before any document type is assigned, which matters because the
        /// TipoDocumento setter validates against that type.
        /// </summary>
        public static Receipt ForPrinterType(PrinterTypes type) {
            return new Receipt(type);
        }

        private int _puerto = 1;

        /// <summary>
        /// Defaults to 1 and is the first field written to the command text.
        /// </summary>
        public int Puerto {
            get => this._puerto;
            set {
                if (value < 1 || value > 4)
                    throw new System.ArgumentOutOfRangeException(nameof(Puerto), Properties.Resources.Receipt_Puerto_Value_should_be_between_1_4);
                this._puerto = value;
            }
        }
        /// <summary>
        /// When true, ToString writes DOCUMENTOFISCAL as a field with no value; when false, the
        /// field is left out.
        /// </summary>
        public bool DocumentoFiscal { get; set; }
        public string DocumentoReferencia { get; set; }

        /// <summary>
        /// This constructor leaves PrinterType as Epson.
        /// </summary>
        public Receipt(Dictionary<PrinterTypes, Dictionary<DocumentTypes, int>> printerDocumentTypes) {
            _printerDocumentTypes = printerDocumentTypes;
        }

        /// <summary>
        /// Static table shared by every instance; the public constructor replaces it for all
        /// receipts, not just the new one. Dascom has no consumer-final exempt types, and its
        /// exempt codes shift down to 4 and 5.
        /// </summary>
        private static Dictionary<PrinterTypes, Dictionary<DocumentTypes, int>> _printerDocumentTypes = new Dictionary<PrinterTypes, Dictionary<DocumentTypes, int>>() {
            {   PrinterTypes.Epson,
                new Dictionary<DocumentTypes, int>{
                    {DocumentTypes.FacturaAConsumidorFinal, 0 },
                    {DocumentTypes.FacturaConDerechoACreditoFiscal , 1},
                    {DocumentTypes.NotaDeCreditoAConsumidorFinal ,2 },
                    {DocumentTypes.NotaDeCreditoConDerechoACreditoFiscal, 3 },
                    {DocumentTypes.FacturaAConsumidorFInalConExoneracionDeITBIS, 4 },
                    {DocumentTypes.FacturaConDerechoACreditoFiscalConExoneracionDeITBIS,5 },
                    {DocumentTypes.NotaDeCreditoAConsumidorFinalConExoneracionDeITBIS, 6 },
                    {DocumentTypes.NotaDeCreditoConDerechoACredioFiscalConExoneracioDeITBIS, 7 },
                    {DocumentTypes.DocumentoNoVenta, 100 }
                }
            },
            {   PrinterTypes.Dascom,
                new Dictionary<DocumentTypes, int>{
                    { DocumentTypes.FacturaAConsumidorFinal , 0},
                    {DocumentTypes.FacturaConDerechoACreditoFiscal , 1},
                    {DocumentTypes.NotaDeCreditoAConsumidorFinal ,2 },
                    {DocumentTypes.NotaDeCreditoConDerechoACreditoFiscal, 3 },
                    {DocumentTypes.FacturaConDerechoACreditoFiscalConExoneracionDeITBIS,4 },
                    {DocumentTypes.NotaDeCreditoConDerechoACredioFiscalConExoneracioDeITBIS, 5 },
                    {DocumentTypes.DocumentoNoVenta, 100 }
                }
            }
        };

        /// <summary>
        /// The backing field starts at FacturaAConsumidorFinal (0) without passing through the
        /// setter; that type is present in both built-in printer tables.
        /// </summary>
        private DocumentTypes _tipoDocumento;
        public DocumentTypes TipoDocumento {
            get => this._tipoDocumento;
            set {
                // Validated against the receipt's printer type, so an unsupported type fails here
                // rather than when the text is built.
                if (!_printerDocumentTypes[this.PrinterType].ContainsKey(value))
                    throw new System.ArgumentOutOfRangeException(
                        nameof(TipoDocumento),
                        Properties.Resources.Receipt_TipoDocumento_Printer_doesn_t_support_this_type_of_document);

                this._tipoDocumento = value;
            }
        }

        private int _caja;
        /// <summary>
        /// Caja and Sucursal both accept 0 to 9999 inclusive and default to 0.
        /// </summary>
        public int Caja {
            get => this._caja;
            set {
                if (value < 0 || value > 9999)
                    throw new System.ArgumentOutOfRangeException(nameof(Caja), Properties.Resources.Receipt_Caja_Sould_be_betweeen_0___9999);
                this._caja = value;
            }
        }

        private int _sucursal;
        public int Sucursal {
            get => this._sucursal;
            set {
                if (value < 0 || value > 9999)
                    throw new System.ArgumentOutOfRangeException(nameof(Sucursal), Properties.Resources.Receipt_Caja_Sould_be_betweeen_0___9999);
                this._sucursal = value;
            }
        }
        public string NCF { get; set; }
        public string RNC { get; set; }
        public string RazonSocial { get; set; }
        public string DocumentoAfectado { get; set; }
        public bool Propina { get; set; }

        private int _copias = 1;
        /// <summary>
        /// Copias defaults to 1 and accepts 1 to 4, the same range as Puerto.
        /// </summary>
        public int Copias {
            get => this._copias;
            set {
                if (value < 1 || value > 4)
                    throw new System.ArgumentOutOfRangeException(nameof(Copias), Properties.Resources.Receipt_Puerto_Value_should_be_between_1_4);

                this._copias = value;
            }
        }

        public decimal Descuento { get; set; }

        public decimal Recargo { get; set; }

        public decimal PagoEfectivo { get; set; }

        public decimal PagoCheque { get; set; }

        public decimal PagoTarjetaCredito { get; set; }

        public decimal PagoTarjetaDebito { get; set; }

        public decimal PagoTarjetaPropia { get; set; }

        public decimal PagoCupon { get; set; }

        public decimal PagoNotaCredito { get; set; }
        public decimal PagoVentaCredito { get; set; }

        /// <summary>
        /// A detail must be created here so its Parent is set; ReceiptDetail.ToString dereferences
        /// Parent.
        /// </summary>
        public ReceiptDetail CreateDetail() {
            var detail = new ReceiptDetail() { Parent = this };
            this.Detalles.Add(detail);
            return detail;
        }

        /// <summary>
        /// Fields are written in a fixed order ending with CIERREDOCUMENTO and the "~@~"
        /// terminator; reordering changes the command text the printer receives.
        /// </summary>
        public override string ToString() {
            var text = new StringBuilder();
            text.AddField("PUERTO", Puerto);

            if (this.DocumentoFiscal)
                text.AddField("DOCUMENTOFISCAL");

            // DocumentoReferencia and NCF are written even when empty or null. RNC, RAZONSOCIAL
            // and DOCUMENTOAFECTADO are only written when they hold text.
            text.AddField("DOCUMENTOREFERENCIA", DocumentoReferencia);

            // Apart from DocumentoNoVenta, the code is looked up again at print time. For example,
            // on Dascom NotaDeCreditoConDerechoACredioFiscalConExoneracioDeITBIS (enum value 7) is
            // sent as 5.
            if (TipoDocumento == DocumentTypes.DocumentoNoVenta) {
                text.AddField("TIPODOCUMENTO", "N");
            }
            else {
                text.AddField("TIPODOCUMENTO", _printerDocumentTypes[this.PrinterType][TipoDocumento]);
            }

            text.AddField("CAJA", Caja);
            text.AddField("SUCURSAL", Sucursal);
            text.AddField("NCF", NCF);

            // RNC is tested with IsNullOrEmpty, so an RNC of only spaces is still sent.
            // RazonSocial and DocumentoAfectado are tested with IsNullOrWhiteSpace, so blank
            // values are skipped.
            if (!string.IsNullOrEmpty(RNC))
                text.AddField("RNC", RNC);

            if (!string.IsNullOrWhiteSpace(RazonSocial))
                text.AddField("RAZONSOCIAL", RazonSocial);

            if (!string.IsNullOrWhiteSpace(DocumentoAfectado))
                text.AddField(nameof(DocumentoAfectado).ToUpper(), DocumentoAfectado);

            // PROPINA is always written, as SI or NO, unlike the optional fields above it.
            text.AddField("PROPINA", Propina ? "SI" : "NO");

            text.AddField("COPIAS", Copias);

            foreach (ReceiptDetail detail in this.Detalles)
                text.AddField("DETALLE", detail.ToString());

            // Zero payments are omitted. Negative amounts are still sent. Descuento, Recargo and
            // PagoVentaCredito are never written.
            if (PagoEfectivo != 0)
                text.AddField("PAGOEFECTIVO", PagoEfectivo.ToString("F2"));

            if (PagoCheque != 0)
                text.AddField("PAGOCHEQUE", PagoCheque.ToString("F2"));

            if (PagoCupon != 0)
                text.AddField("PAGOCUPON", PagoCupon.ToString("F2"));

            if (PagoNotaCredito != 0)
                text.AddField("PAGONOTACREDITO", PagoNotaCredito.ToString("F2"));

            if (PagoTarjetaCredito != 0)
                text.AddField("PAGOTARJETACREDITO", PagoTarjetaCredito.ToString("F2"));

            if (PagoTarjetaDebito != 0)
                text.AddField("PAGOTARJETADEBITO", PagoTarjetaDebito.ToString("F2"));

            if (PagoTarjetaPropia != 0)
                text.AddField("PAGOTARJETAPROPIA", PagoTarjetaPropia.ToString("F2"));

            // Null slots are dropped. Each remaining comment goes through Truncate(40) and
            // ToASCII, is wrapped in double quotes, and the results are joined by commas. With
            // text only in slots 0 and 5, two quoted items separated by one comma are sent.
            // COMENTARIOS is written even when every slot is null, in which case its value is an
            // empty string.
            text.AddField(
                "COMENTARIOS",
                string.Join(
                    ",",
                    this.Comentarios.Where(c => c != null).Select(s => $"\"{s.Truncate(40).ToASCII()}\"")));

            // The closing block formats itself, and it is always written last among the fields,
            // after the comments.
            text.AddField("CIERREDOCUMENTO", CierreDocumento.ToString());

            // AppendLine adds the environment newline after the terminator, so the returned text
            // ends with "~@~" followed by a line break.
            text.AppendLine("~@~");

            return text.ToString();
        }
    }
}
