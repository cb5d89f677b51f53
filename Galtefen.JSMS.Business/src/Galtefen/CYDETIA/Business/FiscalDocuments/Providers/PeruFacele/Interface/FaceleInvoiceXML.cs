/*
 * Turns a FaceleFactura into a LINQ to XML tree rooted at Comprobante, with a single cpe child.
 * CreateFaceleXML first builds the header, emisor, adquiriente and condiciones blocks in one
 * expression, leaving empty formaPago and descuento placeholders. It fills those placeholders only
 * when their gating value is set, appends one detalle per line item, then adds totales and an
 * optional referenciaComercial. It then prunes empty elements. Child order under cpe follows the
 * order of these Add calls, so moving a step changes the output order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Galtefen.CYDETIA.Business.FiscalDocuments.Providers.PeruFacele.Interface.Objects;
namespace Galtefen.CYDETIA.Business.FiscalDocuments.Providers.PeruFacele.Interface
{
    public class FaceleInvoiceXML
    {
        /// <summary>
        /// Builds one Comprobante/cpe tree from factura.f and drops every element without attributes
        /// whose text is null or empty before returning. When isnc is true the line discounts are never written,
        /// whatever the detail holds.
        /// </summary>
        public XDocument CreateFaceleXML(FaceleFactura factura, bool isnc)
        {
            // Every nested object read here (f, emisor, domicilioFiscal, adquiriente, condiciones)
            // must be non-null, or the member access throws NullReferenceException. A null string
            // yields an empty element that the final cleanup removes. correlativo is an int, so it
            // always survives: 0 is written as "0".
            XElement xmlusuario = new XElement("Comprobante",
                          new XElement("cpe",
                              new XElement("tipoComprobante", factura.f.tipoComprobante),
                              new XElement("serie", factura.f.serie),
                              new XElement("correlativo", factura.f.correlativo),                          
                          new XElement("emisor",
                              new XElement("ruc", factura.f.emisor.ruc),
                              new XElement("razonSocial", factura.f.emisor.razonSocial),
                              new XElement("nombreComercial", factura.f.emisor.nombreComercial),
                              new XElement("codigoEstablecimientoSUNAT", factura.f.emisor.codigoEstablecimientoSUNAT),
                              new XElement("domicilioFiscal",
                                    new XElement("ubigeo", factura.f.emisor.domicilioFiscal.ubigeo),
                                    new XElement("direccionCompleta", factura.f.emisor.domicilioFiscal.direccionCompleta),
                                    new XElement("urbanizacion", factura.f.emisor.domicilioFiscal.urbanizacion),
                                    new XElement("provincia", factura.f.emisor.domicilioFiscal.provincia),
                                    new XElement("departamento", factura.f.emisor.domicilioFiscal.departamento),
                                    new XElement("distrito", factura.f.emisor.domicilioFiscal.distrito)
                                    )
                              ),
                              new XElement("adquiriente",
                                    new XElement("tipoIdentificacion", factura.f.adquiriente.tipoIdentificacion),
                                    new XElement("numeroIdentificacion", factura.f.adquiriente.numeroIdentificacion),
                                    new XElement("nombre", factura.f.adquiriente.nombre),
                                    new XElement("direccionFisica", factura.f.adquiriente.direccionFisica),
                                    new XElement("email", factura.f.adquiriente.email)
                                    ),
                              new XElement("condiciones", 
                                    new XElement("fechaEmision", factura.f.condiciones.fechaEmision),
                                    new XElement("horaEmision", factura.f.condiciones.horaEmision),
                                    new XElement("fechaVencimiento", factura.f.condiciones.fechaVencimiento),
                                    new XElement("moneda", factura.f.condiciones.moneda),
                                    new XElement("tipoOperacion", factura.f.condiciones.tipoOperacion),
                                    new XElement("notaSustento", factura.f.condiciones.notaSustento),
                                    new XElement("notaCreditoTipo", factura.f.condiciones.notaCreditoTipo),
                                    new XElement("formaPago")
                                    
                                    )
                              )

            );
            
            // condiciones.formaPago must be non-null even when no payment form is wanted. With
            // tipo null the placeholder stays empty and is pruned; with tipo set, the attribute
            // keeps the element alive through cleanup.
            if (factura.f.condiciones.formaPago.tipo !=  null)
            {
                XAttribute formaPago_atributos = new XAttribute("tipo", factura.f.condiciones.formaPago.tipo);
                // The chain finds the placeholder created inside condiciones above. Without that
                // placeholder, Element would return null here and the Add call would throw.
                xmlusuario.Element("cpe").Element("condiciones").Element("formaPago").Add(formaPago_atributos);
                // montoNeto is nullable. Null produces an empty montoNeto that cleanup removes,
                // leaving formaPago with only its tipo attribute. 150.00m is written as "150.00"
                // because decimals keep their scale.
                XElement formaPago_hijos = new XElement("montoNeto", factura.f.condiciones.formaPago.montoNeto);
                xmlusuario.Element("cpe").Element("condiciones").Element("formaPago").Add(formaPago_hijos);
            }

              // detalle must be non-null. An empty list simply produces no detalle elements, and
              // items are appended in list order after condiciones.
              foreach (FaceleFactura.Detalle det in factura.f.detalle)
              {
                    // Numeric fields are value types, so they are always written and never pruned:
                    // IgvMonto 0 becomes "0". Only string fields such as unidadMedida, codigo,
                    // descripcion or IgvTipo can vanish when null or empty.
                    XElement detalle = new XElement("detalle",
                   
                        
                        new XElement("unidadMedida", det.unidadMedida),
                        new XElement("cantidadUnidades",det.cantidadUnidades),
                        new XElement("codigo",det.codigo),
                        new XElement("codigoSUNAT",det.codigoSUNAT),
                        new XElement("descripcion",det.descripcion),
                        new XElement("valorUnitario",det.valorUnitario),
                        new XElement("precioUnitario",det.precioUnitario),
                        new XElement("IgvMonto",det.IgvMonto),
                        new XElement("IgvTipo",det.IgvTipo),
                        new XElement("descuento"),
                        new XElement("valorItem",det.valorItem)
                        

                        );

                    // The discount is filled only when isnc is false, descuento is non-null and
                    // its codigo is non-null. In every other case the bare descuento placeholder
                    // is removed by the cleanup below.
                    if (isnc == false && det.descuento != null)
                    {
                        if (det.descuento.codigo != null)
                        {
                            // codigo goes on as an attribute, then montoBase, factor and valor
                            // follow in that order as decimal children. A filled descuento
                            // therefore always has text and survives cleanup.
                            XAttribute detalle_atributos = new XAttribute("codigo", det.descuento.codigo);
                            detalle.Element("descuento").Add(detalle_atributos);
                            
                             XElement detalle_hijos1 = new XElement("montoBase",det.descuento.montoBase);
                             detalle.Element("descuento").Add(detalle_hijos1);
                             
                             XElement detalle_hijos2 = new XElement("factor",det.descuento.factor);
                             detalle.Element("descuento").Add(detalle_hijos2);
                             
                             XElement detalle_hijos3 = new XElement("valor",det.descuento.valor);
                             detalle.Element("descuento").Add(detalle_hijos3);
                             
                        }

                    }


                    // Each line item is appended directly to cpe, so all detalle elements sit
                    // between condiciones and totales.
                    xmlusuario.Element("cpe").Add(detalle);
              }

           // sumatoriaImpuesto must be non-null, and so must its tipo, because the XAttribute
           // constructor throws ArgumentNullException for a null value. Every other total is a
           // decimal and is always written.
           XElement totales = new XElement("totales",
                new XElement("subTotal", factura.f.totales.subTotal),
                new XElement("valorOperacionesExportadas", factura.f.totales.valorOperacionesExportadas),
                new XElement("valorOperacionesGravadas", factura.f.totales.valorOperacionesGravadas),
                new XElement("valorOperacionesExoneradas", factura.f.totales.valorOperacionesExoneradas),
                new XElement("valorOperacionesInafectas", factura.f.totales.valorOperacionesInafectas),
                new XElement("valorOperacionesGratuitas", factura.f.totales.valorOperacionesGratuitas),
                new XElement("valorTotalAnticipos", factura.f.totales.valorTotalAnticipos),
                new XElement("sumatoriaImpuesto",
                    new XAttribute("tipo", factura.f.totales.sumatoriaImpuesto.tipo),
                    new XElement("montoBase", factura.f.totales.sumatoriaImpuesto.montoBase),
                    new XElement("factor", factura.f.totales.sumatoriaImpuesto.factor),
                    new XElement("valor", factura.f.totales.sumatoriaImpuesto.valor)
                
                ),
                new XElement("valorICBPER", factura.f.totales.valorICBPER),
                new XElement("importeTotal", factura.f.totales.importeTotal)
                );

            // Added after the loop so that totales follows the last detalle.
            xmlusuario.Element("cpe").Add(totales);

            // referenciaComercial must be non-null even when no reference is wanted. A null
            // tipoComprobante skips the block entirely; when present, the block is the last child
            // of cpe.
            if (factura.f.referenciaComercial.tipoComprobante != null)
            {
        
                // numero is an int and always written, while serie is pruned by the cleanup if it
                // is null or empty.
                XElement referenciaComercial = new XElement("referenciaComercial",
                       new XElement("tipoComprobante", factura.f.referenciaComercial.tipoComprobante),
                       new XElement("serie", factura.f.referenciaComercial.serie),
                       new XElement("numero", factura.f.referenciaComercial.numero)
                    
                    );
                xmlusuario.Element("cpe").Add(referenciaComercial);
            }

            // Value joins all descendant text, so a parent goes only when everything under it is
            // empty. An element carrying attributes but no text, such as a bare formaPago with
            // tipo, is kept with its attributes. The result is materialized before
            // removal, so removing nested matches is safe.
            xmlusuario.Descendants().Where(e => string.IsNullOrEmpty(e.Value) && !e.HasAttributes).Remove();
           
            // Wraps the pruned root in an XDocument with no XDeclaration set.
            return new XDocument(xmlusuario);
        }


    }

}
