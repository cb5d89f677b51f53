/*
 * Turns an AlreVanInvoice.DTE object, whose nested types come in through the static using, into an
 * XDocument rooted at DTE. One XElement expression builds a fixed tree: a version attribute, then
 * Documento with an ID attribute. Documento holds Encabezado (IdDoc, Emisor, Receptor, and Totales
 * with ImptoReten), Referencia and TmstFirma. A loop then appends one Detalle per line item, every
 * descendant with empty text is removed, and the document is returned without being saved.
 */
using System.Linq;
using System.Xml.Linq;
using static Galtefen.JSMS.Business.FiscalDocuments.Providers.Chile.AlreVan.Interface.Objects.AlreVanInvoice;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Chile.AlreVan.Interface
{
    public class AlreVanInvoiceXML
    {
        /// <summary>
        /// Every nested object read here, including ImptoReten, Referencia, Detalle and each line's
        /// CdgItem, must be non-null; the property chains are dereferenced directly, so a null
        /// throws NullReferenceException before any XML is returned.
        /// </summary>
        public XDocument CreateAlreVanXML(DTE dte)
        {
            // Null or empty string properties still get an element here, just with no text, and
            // the cleanup below drops them; a numeric 0 would become the text 0 and stay. Both
            // RznSoc and RznSocEmisor, and both GiroEmis and GiroEmisor, are emitted, and
            // CdgSIISucur is filled from Emisor.Sucursal.
            XElement xmlDTE = new XElement("DTE",
                new XAttribute("version", dte.version),
                new XElement("Documento",
                    new XAttribute("ID", dte.Documento.ID),
                    new XElement("Encabezado",
                        new XElement("IdDoc",
                            new XElement("TipoDTE", dte.Documento.Encabezado.IdDoc.TipoDTE),
                            new XElement("Folio", dte.Documento.Encabezado.IdDoc.Folio),
                            new XElement("FchEmis", dte.Documento.Encabezado.IdDoc.FchEmis),
                            new XElement("FmaPago", dte.Documento.Encabezado.IdDoc.FmaPago),
                            new XElement("TermPagoGlosa", dte.Documento.Encabezado.IdDoc.TermPagoGlosa),
                            new XElement("IndServicio", dte.Documento.Encabezado.IdDoc.IndServicio),
                            new XElement("FchVenc", dte.Documento.Encabezado.IdDoc.FchVenc)
                        ),
                        new XElement("Emisor",
                            new XElement("RUTEmisor", dte.Documento.Encabezado.Emisor.RUTEmisor),
                            new XElement("RznSoc", dte.Documento.Encabezado.Emisor.RznSoc),
                            new XElement("RznSocEmisor", dte.Documento.Encabezado.Emisor.RznSocEmisor),
                            new XElement("GiroEmis", dte.Documento.Encabezado.Emisor.GiroEmis),
                            new XElement("GiroEmisor", dte.Documento.Encabezado.Emisor.GiroEmisor),
                            new XElement("Acteco", dte.Documento.Encabezado.Emisor.Acteco),
                            new XElement("DirOrigen", dte.Documento.Encabezado.Emisor.DirOrigen),
                            new XElement("CmnaOrigen", dte.Documento.Encabezado.Emisor.CmnaOrigen),
                            new XElement("CiudadOrigen", dte.Documento.Encabezado.Emisor.CiudadOrigen),
                            new XElement("CdgSIISucur", dte.Documento.Encabezado.Emisor.Sucursal)
                        ),
                        new XElement("Receptor",
                            new XElement("RUTRecep", dte.Documento.Encabezado.Receptor.RUTRecep),
                            new XElement("CdgIntRecep", dte.Documento.Encabezado.Receptor.CdgIntRecep),
                            new XElement("RznSocRecep", dte.Documento.Encabezado.Receptor.RznSocRecep),
                            new XElement("GiroRecep", dte.Documento.Encabezado.Receptor.GiroRecep),
                            new XElement("DirRecep", dte.Documento.Encabezado.Receptor.DirRecep),
                            new XElement("CmnaRecep", dte.Documento.Encabezado.Receptor.CmnaRecep),
                            new XElement("CiudadRecep", dte.Documento.Encabezado.Receptor.CiudadRecep)
                        ),
                        new XElement("Totales",
                            new XElement("MntNeto", dte.Documento.Encabezado.Totales.MntNeto),
                            new XElement("MntExe", dte.Documento.Encabezado.Totales.MntExe),
                            new XElement("TasaIVA", dte.Documento.Encabezado.Totales.TasaIVA),
                            new XElement("IVA", dte.Documento.Encabezado.Totales.IVA),
                            new XElement("ImptoReten",
                                new XElement("TipoImp", dte.Documento.Encabezado.Totales.ImptoReten.TipoImp),
                                new XElement("TasaImp", dte.Documento.Encabezado.Totales.ImptoReten.TasaImp),
                                new XElement("MontoImp", dte.Documento.Encabezado.Totales.ImptoReten.MontoImp)
                            ),
                            new XElement("MntTotal", dte.Documento.Encabezado.Totales.MntTotal)
                        )
                    ),
                    new XElement("Referencia",
                            new XElement("NroLinRef", dte.Documento.Referencia.NroLinRef),
                            new XElement("TpoDocRef", dte.Documento.Referencia.TpoDocRef),
                            new XElement("FolioRef", dte.Documento.Referencia.FolioRef),
                            new XElement("FchRef", dte.Documento.Referencia.FchRef),
                            new XElement("CodRef", dte.Documento.Referencia.CodRef),
                            new XElement("IRazonRefD", dte.Documento.Referencia.IRazonRefD)
                        ),
                    new XElement("TmstFirma", dte.Documento.TmstFirma)
                )
            );

            // Line items are added after the header tree exists, so they follow Referencia and
            // TmstFirma in the order of dte.Documento.Detalle; an empty list adds no Detalle.
            foreach (var detalle in dte.Documento.Detalle)
            {
                XElement xmlDetalle = new XElement("Detalle",
                        new XElement("NroLinDet", detalle.NroLinDet),
                        new XElement("CdgItem",
                            new XElement("TpoCodigo", detalle.CdgItem.TpoCodigo),
                            new XElement("VlrCodigo", detalle.CdgItem.VlrCodigo)
                        ),
                        new XElement("IndExe", detalle.IndExe),
                        new XElement("NmbItem", detalle.NmbItem),
                        new XElement("DscItem", detalle.DscItem),
                        new XElement("QtyItem", detalle.QtyItem),
                        new XElement("UnmdItem", detalle.UnmdItem),
                        new XElement("PrcItem", detalle.PrcItem),
                        new XElement("MontoItem", detalle.MontoItem)
                    );

                // Element returns the first Documento child of the root, the one built above, so
                // each line lands inside it and not directly under DTE.
                xmlDTE.Element("Documento").Add(xmlDetalle);
            }



            // XElement.Value joins all descendant text, so a container goes with its children when
            // none of them has text. For example, if TipoImp, TasaImp and MontoImp are all null,
            // ImptoReten is removed too, while Totales stays if MntNeto is 1000. Documento would
            // be removed along with its ID attribute if no field had text. Whitespace counts as
            // text and stays. The root is not a descendant, so DTE always survives. Remove()
            // snapshots the matches before deleting, so the filter sees the whole tree.
            xmlDTE.Descendants().Where(e => string.IsNullOrEmpty(e.Value)).Remove();

            // The XDocument is created without an XDeclaration.
            return new XDocument(xmlDTE);
        }
    }
}
