/*
 * Holds the data model for one certification document. Every list starts empty, so GenerarXml can
 * test Count and iterate without null checks. Nullable numbers such as NumeroAcceso, Descuento and
 * the taxable amounts drop their attribute or element when they are null. Non-nullable numbers are
 * always written, as 0 when never set.
 */
using System.Collections;
using System.Collections.Generic;

namespace conectorfelv2
{
    /// <summary>
    /// One FEL document as RequestCertificacionFel builds it; GenerarXml turns it into the
    /// GTDocumento. Optional values are null until their builder call sets them.
    /// </summary>
    internal class DocumentoFel{
        public DatosGenerales datos_generales {get; set;}
        public DatosEmisor datos_emisor {get; set;}
        public DatosReceptor datos_receptor {get; set;}
        public List<Frases> frases {get; set;} = new List<Frases>();
        public List<Items> items {get; set;} = new List<Items>();
        public List<ImpuestosResumen> impuestos_resumen {get; set;} = new List<ImpuestosResumen>();
        /// <summary>
        /// ToXml reads totales.GranTotal directly, as it does the three Datos objects, so they must
        /// be set before the XML is built.
        /// </summary>
        public Totales totales {get; set;}
        public List<Adenda> adendas {get; set;} = new List<Adenda>();
        /// <summary>
        /// ComplementoExportacion, ComplementoCambiaria, ComplementoFacturaEspecial or ComplementoNotas.
        /// </summary>
        public List<object> complementos {get; set;} = new List<object>();
        /// <summary>
        /// When it is set, its four values are added to the Adenda after the Hashtable entries,
        /// even if adendas is empty.
        /// </summary>
        public ComplementoWalmart complemento_walmart {get; set;}
    }

    internal class DatosGenerales{
        public string CodigoMoneda {get; set;}
        public string FechaHoraEmision {get; set;}
        public string Tipo {get; set;}
        public string Exportacion {get; set;}
        /// <summary>
        /// A null value leaves the NumeroAcceso attribute out; any number, including 0, is written.
        /// </summary>
        public int? NumeroAcceso {get; set;}
        public string TipoPersoneria {get; set;}
    }

    internal class DatosEmisor{
        public string AfiliacionIVA {get; set;}
        public int CodigoEstablecimiento {get; set;}
        public string CodigoPostal {get; set;}
        public string CorreoEmisor {get; set;}
        public string Departamento {get; set;}
        public string Direccion {get; set;}
        public string Municipio {get; set;}
        public string NITEmisor {get; set;}
        public string NombreComercial {get; set;}
        public string NombreEmisor {get; set;}
        public string Pais {get; set;}
    }

    internal class DatosReceptor{
        public string CodigoPostal {get; set;}
        public string CorreoReceptor {get; set;}
        public string Departamento {get; set;}
        public string Direccion {get; set;}
        public string IDReceptor {get; set;}
        public string Municipio {get; set;}
        public string NombreReceptor {get; set;}
        public string Pais {get; set;}
        public string TipoEspecial {get; set;}
    }

    internal class Frases{
        public int TipoFrase {get; set;}
        public int CodigoEscenario {get; set;}
        public string NumeroResolucion {get; set;}
        public string FechaResolucion {get; set;}
    }

    internal class Items{
        public string BienOServicio {get; set;}
        public double Cantidad {get; set;}
        public string Descripcion {get; set;}
        /// <summary>
        /// A null value leaves out the Descuento element of the item, while 0 is written as "0".
        /// </summary>
        public double? Descuento {get; set;}
        public int NumeroLinea {get; set;}
        public double Precio {get; set;}
        public double PrecioUnitario {get; set;}
        public string UnidadMedida {get; set;}
        public double Total {get; set;}
        public List<ImpuestosDetalle> impuestos_detalle {get; set;} = new List<ImpuestosDetalle>();
    }

    internal class ImpuestosDetalle{
        public string NombreCorto {get; set;}
        public int CodigoUnidadGravable {get; set;}
        public double? CantidadUnidadesGravables {get; set;}
        public double? MontoGravable {get; set;}
        public double MontoImpuesto {get; set;}
        /// <summary>
        /// The line total the tax belongs to; it is not written to the XML.
        /// </summary>
        public double Total {get; set;}
    }

    internal class ImpuestosResumen{
        public string NombreCorto {get; set;}
        public double TotalMontoImpuesto {get; set;}
    }

    /// <summary>
    /// Key/value pairs written as elements of the document's Adenda.
    /// </summary>
    internal class Adenda{
        /// <summary>
        /// Each key is turned into a string and used as an unqualified element name, so it must be
        /// a valid XML name. A null value leaves its element out. Entries come out in Hashtable
        /// order, which need not be the order in which they were added.
        /// </summary>
        public Hashtable adenda {get; set;}
    }
}
