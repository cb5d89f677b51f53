/*
 * Holds the data for the document complements: exports, exchange-bill instalments, special-invoice
 * withholdings and note references. It also holds the order data that goes into the Adenda.
 * GenerarXml.Complemento maps each of the first four into a Complemento element, with the three
 * ID, name and URI values as its attributes.
 */
using System.Collections.Generic;

namespace conectorfelv2
{
    internal class ComplementoExportacion{
        public string IDComplemento {get; set;}
        public string NombreComplemento {get; set;}
        public string URIComplemento {get; set;}
        public string CodigoComprador {get; set;}
        public string CodigoConsignatarioODestinatario {get; set;}
        public string CodigoExportador {get; set;}
        public string DireccionComprador {get; set;}
        public string DireccionConsignatarioODestinatario {get; set;}
        public string Incoterm {get; set;}
        public string NombreComprador {get; set;}
        public string NombreConsignatarioODestinatario {get; set;}
        public string NombreExportador {get; set;}
        public string OtraReferencia {get; set;}
    }

    internal class ComplementoCambiaria{
        public string IDComplemento {get; set;}
        public string NombreComplemento {get; set;}
        public string URIComplemento {get; set;}
        /// <summary>
        /// Starts as an empty list, so the XML builder can iterate it without a null check; with no
        /// instalments it writes an empty AbonosFacturaCambiaria element.
        /// </summary>
        public List<AbonosFacturaCambiaria> abono {get; set;} = new List<AbonosFacturaCambiaria>();
    }

    internal class AbonosFacturaCambiaria{
        public string FechaVencimiento {get; set;}
        public int NumeroAbono {get; set;}
        public double MontoAbono {get; set;}
    }

    internal class ComplementoFacturaEspecial{
        public string IDComplemento {get; set;}
        public string NombreComplemento {get; set;}
        public string URIComplemento {get; set;}
        public double RetencionISR {get; set;}
        /// <summary>
        /// Only the IVA withholding is nullable: when it is null its element is left out, while
        /// RetencionISR and TotalMenosRetenciones are always written, as 0 when never set.
        /// </summary>
        public double? RetencionIVA {get; set;}
        public double TotalMenosRetenciones {get; set;}
    }

    /// <summary>
    /// Every value here becomes an attribute of ReferenciasNota, and a null value leaves its
    /// attribute out.
    /// </summary>
    internal class ComplementoNotas{
        public string IDComplemento {get; set;}
        public string NombreComplemento {get; set;}
        public string URIComplemento {get; set;}
        public string FechaEmisionDocumentoOrigen {get; set;}
        public string MotivoAjuste {get; set;}
        public string NumeroAutorizacionDocumentoOrigen {get; set;}
        public string RegimenAntiguo {get; set;}
        public string SerieDocumentoOrigen {get; set;}
        public string NumeroDocumentoOrigen {get; set;}
    }

    /// <summary>
    /// Walmart's order data, written to the document's Adenda.
    /// </summary>
    internal class ComplementoWalmart{
        public string WMNumeroVendedor {get; set;}
        public string WMNumeroOrden {get; set;}
        public string WMEnviarGLN {get; set;}
        public string WMFechaOrden {get; set;}
    }
}
