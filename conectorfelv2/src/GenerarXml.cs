/*
 * Each ToXml overload first calls Validar to fill a Respuesta and builds XML only when no errors
 * are reported. The tree is built from nested XElement constructors whose argument order fixes the
 * element order. The helpers A and E return null for unset values, and XElement drops null
 * content, which is how optional parts disappear. Texto gives every value its text form, and
 * Documento turns the finished root into the returned string.
 */
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace conectorfelv2
{
    /// <summary>
    /// Turns a DocumentoFel into the SAT GTDocumento and an AnulacionFel into the
    /// GTAnulacionDocumento. ValidacionGeneralDatos checks the object first; when it finds errors
    /// no XML is built and they come back in errores. Amounts are written with a dot.
    /// </summary>
    internal class GenerarXml
    {
        /// <summary>
        /// The certification document and the cancellation use different dte namespaces. ds is only
        /// declared as a prefix on each root, and each complement namespace is declared on its own
        /// complement element.
        /// </summary>
        static readonly XNamespace dte = "http://www.sat.gob.gt/dte/fel/0.2.0";
        static readonly XNamespace dte_anulacion = "http://www.sat.gob.gt/dte/fel/0.1.0";
        static readonly XNamespace ds = "http://www.w3.org/2000/09/xmldsig#";
        static readonly XNamespace cex = "http://www.sat.gob.gt/face2/ComplementoExportaciones/0.1.0";
        static readonly XNamespace cfc = "http://www.sat.gob.gt/dte/fel/CompCambiaria/0.1.0";
        static readonly XNamespace cfe = "http://www.sat.gob.gt/face2/ComplementoFacturaEspecial/0.1.0";
        static readonly XNamespace cno = "http://www.sat.gob.gt/face2/ComplementoReferenciaNota/0.1.0";

        /// <summary>
        /// Builds the DatosEmision tree first and wraps it in the root afterwards. On validation
        /// failure the same Respuesta is returned with xml left unset.
        /// </summary>
        public Respuesta ToXml(DocumentoFel documento)
        {
            Respuesta respuesta = Validar(documento, "CERTIFICACION");
            if (!respuesta.resultado)
            {
                return respuesta;
            }
            DatosGenerales g = documento.datos_generales;
            DatosEmisor e = documento.datos_emisor;
            DatosReceptor r = documento.datos_receptor;

            // Frases, TotalImpuestos and Complementos are left out entirely when their lists are
            // empty, but Items is always written, even with no items, and an item's Impuestos only
            // when it has taxes.
            XElement datos_emision = new XElement(dte + "DatosEmision", new XAttribute("ID", "DatosEmision"),
                new XElement(dte + "DatosGenerales", A("CodigoMoneda", g.CodigoMoneda), A("Exp", g.Exportacion), A("FechaHoraEmision", g.FechaHoraEmision),
                    A("NumeroAcceso", g.NumeroAcceso), A("Tipo", g.Tipo), A("TipoPersoneria", g.TipoPersoneria)),
                new XElement(dte + "Emisor", A("AfiliacionIVA", e.AfiliacionIVA), A("CodigoEstablecimiento", e.CodigoEstablecimiento), A("CorreoEmisor", e.CorreoEmisor),
                    A("NITEmisor", e.NITEmisor), A("NombreComercial", e.NombreComercial), A("NombreEmisor", e.NombreEmisor),
                    new XElement(dte + "DireccionEmisor", Direccion(e.Direccion, e.CodigoPostal, e.Municipio, e.Departamento, e.Pais))),
                new XElement(dte + "Receptor", A("CorreoReceptor", r.CorreoReceptor), A("IDReceptor", r.IDReceptor), A("NombreReceptor", r.NombreReceptor), A("TipoEspecial", r.TipoEspecial),
                    new XElement(dte + "DireccionReceptor", Direccion(r.Direccion, r.CodigoPostal, r.Municipio, r.Departamento, r.Pais))),
                documento.frases.Count == 0 ? null : new XElement(dte + "Frases", documento.frases.Select(f => new XElement(dte + "Frase",
                    A("CodigoEscenario", f.CodigoEscenario), A("FechaResolucion", f.FechaResolucion), A("NumeroResolucion", f.NumeroResolucion), A("TipoFrase", f.TipoFrase)))),
                new XElement(dte + "Items", documento.items.Select(i => new XElement(dte + "Item", A("BienOServicio", i.BienOServicio), A("NumeroLinea", i.NumeroLinea),
                    E(dte + "Cantidad", i.Cantidad), E(dte + "UnidadMedida", i.UnidadMedida), E(dte + "Descripcion", i.Descripcion),
                    E(dte + "PrecioUnitario", i.PrecioUnitario), E(dte + "Precio", i.Precio), E(dte + "Descuento", i.Descuento),
                    i.impuestos_detalle.Count == 0 ? null : new XElement(dte + "Impuestos", i.impuestos_detalle.Select(t => new XElement(dte + "Impuesto",
                        E(dte + "NombreCorto", t.NombreCorto), E(dte + "CodigoUnidadGravable", t.CodigoUnidadGravable), E(dte + "MontoGravable", t.MontoGravable),
                        E(dte + "CantidadUnidadesGravables", t.CantidadUnidadesGravables), E(dte + "MontoImpuesto", t.MontoImpuesto)))),
                    E(dte + "Total", i.Total)))),
                new XElement(dte + "Totales",
                    documento.impuestos_resumen.Count == 0 ? null : new XElement(dte + "TotalImpuestos", documento.impuestos_resumen.Select(t => new XElement(dte + "TotalImpuesto",
                        A("NombreCorto", t.NombreCorto), A("TotalMontoImpuesto", t.TotalMontoImpuesto)))),
                    E(dte + "GranTotal", documento.totales.GranTotal)),
                documento.complementos.Count == 0 ? null : new XElement(dte + "Complementos", documento.complementos.Select(Complemento)));

            ComplementoWalmart w = documento.complemento_walmart;
            // The Adenda exists when there is at least one Hashtable or Walmart data; for example,
            // no adendas plus Walmart data gives an Adenda holding only the four WM elements, all
            // without a namespace.
            XElement adenda = documento.adendas.Count == 0 && w == null ? null : new XElement(dte + "Adenda",
                documento.adendas.SelectMany(a => a.adenda.Cast<DictionaryEntry>()).Select(p => E(p.Key.ToString(), p.Value)),
                w == null ? null : new[] { E("WMNumeroVendedor", w.WMNumeroVendedor), E("WMNumeroOrden", w.WMNumeroOrden), E("WMEnviarGLN", w.WMEnviarGLN), E("WMFechaOrden", w.WMFechaOrden) });

            // Adenda sits beside DTE inside SAT, not inside DatosEmision; both roots give their
            // DTE element the ID value DatosCertificados.
            respuesta.xml = Documento(new XElement(dte + "GTDocumento", new XAttribute(XNamespace.Xmlns + "dte", dte), new XAttribute(XNamespace.Xmlns + "ds", ds), new XAttribute("Version", "0.1"),
                new XElement(dte + "SAT", new XAttribute("ClaseDocumento", "dte"),
                    new XElement(dte + "DTE", new XAttribute("ID", "DatosCertificados"), datos_emision),
                    adenda)));
            return respuesta;
        }

        /// <summary>
        /// Unlike the certification path, every value here is an attribute of one DatosGenerales
        /// element, whose ID is DatosAnulacion.
        /// </summary>
        public Respuesta ToXml(AnulacionFel anulacion)
        {
            Respuesta respuesta = Validar(anulacion, "ANULACION");
            if (respuesta.resultado)
            {
                respuesta.xml = Documento(new XElement(dte_anulacion + "GTAnulacionDocumento", new XAttribute(XNamespace.Xmlns + "dte", dte_anulacion), new XAttribute(XNamespace.Xmlns + "ds", ds), new XAttribute("Version", "0.1"),
                    new XElement(dte_anulacion + "SAT",
                        new XElement(dte_anulacion + "AnulacionDTE", new XAttribute("ID", "DatosCertificados"),
                            new XElement(dte_anulacion + "DatosGenerales", new XAttribute("ID", "DatosAnulacion"),
                                A("NumeroDocumentoAAnular", anulacion.NumeroDocumentoAAnular), A("NITEmisor", anulacion.NITEmisor), A("IDReceptor", anulacion.IDReceptor),
                                A("FechaEmisionDocumentoAnular", anulacion.FechaEmisionDocumentoAnular), A("FechaHoraAnulacion", anulacion.FechaHoraAnulacion),
                                A("MotivoAnulacion", anulacion.MotivoAnulacion))))));
            }
            return respuesta;
        }

        /// <summary>
        /// resultado is true only when ValidarDatos returns an empty list; tipo_operacion records
        /// which overload made the call.
        /// </summary>
        private static Respuesta Validar(object transaccion, string tipo_operacion)
        {
            Respuesta respuesta = new Respuesta();
            respuesta.tipo_operacion = tipo_operacion;
            respuesta.errores = new ValidacionGeneralDatos().ValidarDatos(transaccion);
            respuesta.cantidad_errores = respuesta.errores.Count;
            respuesta.resultado = respuesta.cantidad_errores == 0;
            respuesta.descripcion = respuesta.resultado ? "XML generado." : "XML no generado por error en la entrada de datos.";
            return respuesta;
        }

        /// <summary>
        /// Dispatches on the runtime type; a null entry matches no type pattern and falls to the
        /// default branch.
        /// </summary>
        private static XElement Complemento(object complemento)
        {
            switch (complemento)
            {
                case ComplementoExportacion x:
                    return Envoltura(x.IDComplemento, x.NombreComplemento, x.URIComplemento, new XElement(cex + "Exportacion", new XAttribute(XNamespace.Xmlns + "cex", cex), new XAttribute("Version", "1"),
                        E(cex + "NombreConsignatarioODestinatario", x.NombreConsignatarioODestinatario), E(cex + "DireccionConsignatarioODestinatario", x.DireccionConsignatarioODestinatario),
                        E(cex + "CodigoConsignatarioODestinatario", x.CodigoConsignatarioODestinatario), E(cex + "NombreComprador", x.NombreComprador),
                        E(cex + "DireccionComprador", x.DireccionComprador), E(cex + "CodigoComprador", x.CodigoComprador), E(cex + "OtraReferencia", x.OtraReferencia),
                        E(cex + "INCOTERM", x.Incoterm), E(cex + "NombreExportador", x.NombreExportador), E(cex + "CodigoExportador", x.CodigoExportador)));
                case ComplementoCambiaria c:
                    return Envoltura(c.IDComplemento, c.NombreComplemento, c.URIComplemento, new XElement(cfc + "AbonosFacturaCambiaria", new XAttribute(XNamespace.Xmlns + "cfc", cfc), new XAttribute("Version", "1"),
                        c.abono.Select(a => new XElement(cfc + "Abono", E(cfc + "NumeroAbono", a.NumeroAbono), E(cfc + "FechaVencimiento", a.FechaVencimiento), E(cfc + "MontoAbono", a.MontoAbono)))));
                case ComplementoFacturaEspecial f:
                    return Envoltura(f.IDComplemento, f.NombreComplemento, f.URIComplemento, new XElement(cfe + "RetencionesFacturaEspecial", new XAttribute(XNamespace.Xmlns + "cfe", cfe), new XAttribute("Version", "1"),
                        E(cfe + "RetencionISR", f.RetencionISR), E(cfe + "RetencionIVA", f.RetencionIVA), E(cfe + "TotalMenosRetenciones", f.TotalMenosRetenciones)));
                case ComplementoNotas n:
                    // Unlike the other complements, the note reference carries all its data as
                    // attributes and has a Version of "0.0".
                    return Envoltura(n.IDComplemento, n.NombreComplemento, n.URIComplemento, new XElement(cno + "ReferenciasNota", new XAttribute(XNamespace.Xmlns + "cno", cno),
                        A("FechaEmisionDocumentoOrigen", n.FechaEmisionDocumentoOrigen), A("MotivoAjuste", n.MotivoAjuste), A("NumeroAutorizacionDocumentoOrigen", n.NumeroAutorizacionDocumentoOrigen),
                        A("NumeroDocumentoOrigen", n.NumeroDocumentoOrigen), A("RegimenAntiguo", n.RegimenAntiguo), A("SerieDocumentoOrigen", n.SerieDocumentoOrigen), A("Version", "0.0")));
                default:
                    // ValidacionGeneralDatos does not know other types either; they are left out.
                    return null;
            }
        }

        /// <summary>
        /// The ID, name and URI become attributes of the dte Complement element, and the
        /// type-specific element is its only child.
        /// </summary>
        private static XElement Envoltura(string id, string nombre, string uri, XElement contenido)
        {
            return new XElement(dte + "Complemento", A("IDComplemento", id), A("NombreComplemento", nombre), A("URIComplemento", uri), contenido);
        }

        /// <summary>
        /// Returns an array because XElement flattens arrays of content, so the five address
        /// elements become direct children in this order.
        /// </summary>
        private static XElement[] Direccion(string direccion, string codigo_postal, string municipio, string departamento, string pais)
        {
            return new[] { E(dte + "Direccion", direccion), E(dte + "CodigoPostal", codigo_postal), E(dte + "Municipio", municipio), E(dte + "Departamento", departamento), E(dte + "Pais", pais) };
        }

        /// <summary>
        /// XElement.ToString does not write an XML declaration, so it is added as text in front.
        /// DisableFormatting keeps the output on one line, without indentation.
        /// </summary>
        private static string Documento(XElement raiz)
        {
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + raiz.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// An attribute, or null (left out) when the value is unset.
        /// </summary>
        private static XAttribute A(string nombre, object valor)
        {
            // A boxed nullable with no value is null, so an unset int? NumeroAcceso leaves its
            // attribute out, while a plain int is never null and is always written.
            return valor == null ? null : new XAttribute(nombre, Texto(valor));
        }

        /// <summary>
        /// An element, or null (left out) when the value is unset.
        /// </summary>
        private static XElement E(XName nombre, object valor)
        {
            return valor == null ? null : new XElement(nombre, Texto(valor));
        }

        private static string Texto(object valor)
        {
            // Doubles keep at most ten decimals and no trailing zeros, with a dot: 10.0 gives
            // "10", 1234.5 gives "1234.5", and 0.1+0.2 gives "0.3". Every other type uses its own
            // ToString.
            return valor is double d ? d.ToString("0.##########", CultureInfo.InvariantCulture) : valor.ToString();
        }
    }
}
