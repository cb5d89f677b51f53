// The e-ticket / e-invoice (CFE) that SicfeFiscalDocumentGeneratingService fills from an invoice, written from
// what it sets: the document with its addendum, and the header (document id, issuer, receiver, totals), the
// lines and the reference of a credit note. eTck_xml writes it as the DGI's CFE XML, each member an element of
// its name in this order. Amounts and codes are the texts the provider formats.
using System.Collections.Generic;

namespace Galtefen.CYDETIA.Business.FiscalDocuments.Providers.Uruguay.Sicfe
{
    public class CFE_Adenda
    {
        public CFE CFE { get; set; }
        public string Adenda { get; set; }
    }

    public class CFE
    {
        public string Version { get; set; }
        /// <summary>The document: written as eTck for tickets (101, 102), eFact for invoices (111, 112).</summary>
        public ETck ETck { get; set; }
    }

    public class ETck
    {
        public Encabezado Encabezado { get; set; }
        public Detalle Detalle { get; set; }
        public Referencia Referencia { get; set; }
    }

    public class Encabezado
    {
        public IdDoc IdDoc { get; set; }
        public Emisor Emisor { get; set; }
        public Receptor Receptor { get; set; }
        public Totales Totales { get; set; }
    }

    public class IdDoc
    {
        public string TipoCFE { get; set; }
        public string Serie { get; set; }
        public string Nro { get; set; }
        public string FchEmis { get; set; }
        public string FmaPago { get; set; }
    }

    public class Emisor
    {
        public string RUCEmisor { get; set; }
        public string RznSoc { get; set; }
        public string NomComercial { get; set; }
        public string Telefono { get; set; }
        public string CorreoEmisor { get; set; }
        public string EmiSucursal { get; set; }
        public string CdgDGISucur { get; set; }
        public string DomFiscal { get; set; }
        public string Ciudad { get; set; }
        public string Departamento { get; set; }
    }

    public class Receptor
    {
        public string TipoDocRecep { get; set; }
        public string CodPaisRecep { get; set; }
        public string DocRecep { get; set; }
        public string DocRecepExt { get; set; }
        public string RznSocRecep { get; set; }
        public string DirRecep { get; set; }
        public string CiudadRecep { get; set; }
        public string DeptoRecep { get; set; }
        public string CP { get; set; }
    }

    public class Totales
    {
        public string TpoMoneda { get; set; }
        public string MntNoGrv { get; set; }
        public string MntExpoyAsim { get; set; }
        public string MntImpuestoPerc { get; set; }
        public string MntIVaenSusp { get; set; }
        public string MntNetoIvaTasaMin { get; set; }
        public string MntNetoIVATasaBasica { get; set; }
        public string MntNetoIVAOtra { get; set; }
        public string IVATasaMin { get; set; }
        public string IVATasaBasica { get; set; }
        public string MntIVATasaMin { get; set; }
        public string MntIVATasaBasica { get; set; }
        public string MntIVAOtra { get; set; }
        public string MntTotal { get; set; }
        public string MntTotRetenido { get; set; }
        public string CantLinDet { get; set; }
        public string MontoNF { get; set; }
        public string MntPagar { get; set; }
    }

    public class Detalle
    {
        public List<Item> Item { get; set; }
    }

    public class Item
    {
        public string NroLinDet { get; set; }
        public string IndFact { get; set; }
        public string NomItem { get; set; }
        public string Cantidad { get; set; }
        public string UniMed { get; set; }
        public string PrecioUnitario { get; set; }
        public string DescuentoMonto { get; set; }
        public string MontoItem { get; set; }
    }

    /// <summary>The referenced document of a credit note (one line).</summary>
    public class Referencia
    {
        public string NroLinRef { get; set; }
        public string TpoDocRef { get; set; }
        public string Serie { get; set; }
        public string NroCFERef { get; set; }
    }
}
