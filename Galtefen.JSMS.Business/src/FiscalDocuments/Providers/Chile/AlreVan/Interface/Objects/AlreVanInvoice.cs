/*
 * Holds one DTE as a tree of nested classes. DTE carries a version and one DOCUMENTO. DOCUMENTO
 * holds the header (ENCABEZADO with IDDOC, EMISOR, RECEPTOR and TOTALES), the list of DETALLE
 * lines, one REFERENCIA and the TmstFirma text. The classes have no behaviour: a filler builds the
 * tree from the top down and a writer reads it back. Every nested object except Detalle starts as
 * null, so a writer meets null for any part the filler never set.
 */
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Chile.AlreVan.Interface.Objects
{
    /// <summary>
    /// The DTE (Chilean electronic tax document) as ChileAlreVanFiscalDocumentGeneratingService fills it
    /// and AlreVanInvoiceXML writes it out; every value is kept as the text that goes into the XML.
    /// </summary>
    public class AlreVanInvoice
    {
        /// <summary>
        /// The outer AlreVanInvoice class has no members of its own, so the document is built from
        /// AlreVanInvoice.DTE rather than from the outer class.
        /// </summary>
        public class DTE
        {
            public string version { get; set; }
            public DOCUMENTO Documento { get; set; }

            public class DOCUMENTO
            {
                public string ID { get; set; }
                public ENCABEZADO Encabezado { get; set; }
                /// <summary>
                /// Starts as an empty list, so lines can be added with Add at once. A document with
                /// no lines keeps an empty list, not null.
                /// </summary>
                public List<DETALLE> Detalle { get; set; } = new List<DETALLE>();
                /// <summary>
                /// A single object, not a list, so each document carries at most one reference.
                /// </summary>
                public REFERENCIA Referencia { get; set; }
                /// <summary>
                /// The timestamp is plain text like the rest, so its format is whatever the filler
                /// writes.
                /// </summary>
                public string TmstFirma { get; set; }

                public class ENCABEZADO
                {
                    public IDDOC IdDoc { get; set; }
                    public EMISOR Emisor { get; set; }
                    public RECEPTOR Receptor { get; set; }
                    public TOTALES Totales { get; set; }

                    public class IDDOC
                    {
                        public string TipoDTE { get; set; }
                        public string Folio { get; set; }
                        public string FchEmis { get; set; }
                        public string FmaPago { get; set; }
                        public string TermPagoGlosa { get; set; }
                        public string IndServicio { get; set; }
                        public string FchVenc { get; set; }
                    }

                    public class EMISOR
                    {
                        public string RUTEmisor { get; set; }
                        public string RznSoc { get; set; }
                        /// <summary>
                        /// RznSoc and RznSocEmisor are separate properties, as are GiroEmis and
                        /// GiroEmisor below, so setting one leaves its partner null.
                        /// </summary>
                        public string RznSocEmisor { get; set; }
                        public string GiroEmis { get; set; }
                        public string GiroEmisor { get; set; }
                        public string Acteco { get; set; }
                        public string DirOrigen { get; set; }
                        public string CmnaOrigen { get; set; }
                        public string CiudadOrigen { get; set; }
                        public string Sucursal { get; set; }
                    }

                    public class RECEPTOR
                    {
                        public string RUTRecep { get; set; }
                        public string CdgIntRecep { get; set; }
                        public string RznSocRecep { get; set; }
                        public string GiroRecep { get; set; }
                        public string DirRecep { get; set; }
                        public string CmnaRecep { get; set; }
                        public string CiudadRecep { get; set; }
                    }

                    /// <summary>
                    /// Declared inside ENCABEZADO but held by TOTALES.ImptoReten as a single
                    /// object, not a list, so a TOTALES carries at most one such entry.
                    /// </summary>
                    public class IMPTORETEN
                    {
                        public string TipoImp { get; set; }
                        public string TasaImp { get; set; }
                        public string MontoImp { get; set; }
                    }

                    public class TOTALES
                    {
                        public string MntNeto { get; set; }
                        public string MntExe { get; set; }
                        public string TasaIVA { get; set; }
                        public string IVA { get; set; }
                        public IMPTORETEN ImptoReten { get; set; }
                        public string MntTotal { get; set; }
                    }
                }

                public class DETALLE
                {
                    /// <summary>
                    /// The line number is text set by the filler, and nothing here ties it to the
                    /// line's position in Detalle.
                    /// </summary>
                    public string NroLinDet { get; set; }
                    /// <summary>
                    /// A nested object with its own TpoCodigo and VlrCodigo, null until the filler
                    /// assigns it.
                    /// </summary>
                    public CDGITEM CdgItem { get; set; }
                    public string IndExe { get; set; }
                    public string NmbItem { get; set; }
                    public string DscItem { get; set; }
                    public string QtyItem { get; set; }
                    public string UnmdItem { get; set; }
                    public string PrcItem { get; set; }
                    public string MontoItem { get; set; }

                    public class CDGITEM
                    {
                        public string TpoCodigo { get; set; }
                        public string VlrCodigo { get; set; }
                    }
                }

                public class REFERENCIA
                {
                    public string NroLinRef { get; set; }
                    public string TpoDocRef { get; set; }
                    public string FolioRef { get; set; }
                    public string FchRef { get; set; }
                    public string CodRef { get; set; }
                    public string IRazonRefD { get; set; }
                }
            }
        }
    }
}
