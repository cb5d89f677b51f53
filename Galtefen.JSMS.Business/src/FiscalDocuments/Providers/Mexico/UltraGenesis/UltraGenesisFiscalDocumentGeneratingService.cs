/*
 * Stamps Mexican electronic invoices for sale, layaway and return transactions through an Ultra
 * Genesis web service and stores the result on the invoice. GenerateFiscalDocumentForInvoice
 * validates the invoice and customer, peeks the next INV folio, builds a GenesisFactura with
 * CreateTXTInvoice or CreateTXTInvoiceRefact, flattens it to pipe-delimited text with
 * FormatTXTInvoice, and submits it through sendTxt. On a 200 response it records the folio and the
 * UUID read by getUUID, keeps the PDF and XML on the fiscal document record, writes both to a
 * configured folder, mails them, consumes the folio and commits the unit of work. formaPago and
 * Ordenar pick the payment form code from the invoice's tenders, and GetConfig reports a fixed
 * provider configuration. Errors raised while building the document come back as a GenesisFactura
 * whose RES carries code 999, and failures end as a FiscalJobResults error.
 */
using NLog;
using Newtonsoft.Json;
using Galtefen.JSMS.Business.Services.EMail;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using Galtefen.JSMS.Business.FiscalDocuments.Providers.Mexico.UltraGenesis.Interface;
using Galtefen.JSMS.Business.FiscalDocuments.Providers.Mexico.UltraGenesis.Interface.Objects;
using Galtefen.JSMS.Business.FiscalDocuments.Services;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Mexico.UltraGenesis
{
	public partial class UltraGenesisFiscalDocumentGeneratingService : IFiscalDocumentGeneratingService, IFiscalDocumentConfigProvider
	{
        private static Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Opens the unit of work that loads the invoice and commits the stamped result.
        /// </summary>
        private IAppSession _appSession;
        /// <summary>
        /// Supplies the issuer fields, the service environment and credentials, the expedition
        /// postal code and the output folder. Each value is read at the moment it is needed rather
        /// than cached.
        /// </summary>
        private ISettingsCoordinator _settingsCoordinator;
        /// <summary>
        /// Folios come in two steps. PeekNextInvoiceNumber names the document before stamping, and
        /// GetNextInvoiceNumber consumes that number once a stamp has succeeded.
        /// </summary>
        private IFiscalDocumentNumberingService _numberingService;

        public UltraGenesisFiscalDocumentGeneratingService(IAppSession appSession, ISettingsCoordinator settings, IFiscalDocumentNumberingService numberingService)
        {
            _appSession = appSession;
            _settingsCoordinator = settings;
            _numberingService = numberingService;
        }

        /// <summary>
        /// Display name reported for this provider; it is constant.
        /// </summary>
        public string Name
        {
            get
            {
                return "Ultra Genesis EInvoicing";
            }
        }

        /// <summary>
        /// This provider has no closeout step, so it returns null for every location.
        /// </summary>
        public Guid? CloseoutLocation(Guid locationGid)
        {
            return null;
        }


        // Receipts are printed by the store's printers; this provider stamps invoices only.
        public FiscalJobResults GenerateReceiptForInvoice(FiscalDocumentReceiptRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Runs the whole stamping job for one invoice inside a single unit of work and reports
        /// success or a Spanish error message. Exceptions raised inside the try are turned into an
        /// error result rather than propagated.
        /// </summary>
        public FiscalJobResults GenerateFiscalDocumentForInvoice(FiscalDocumentGenerationRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            using (var uow = this._appSession.BeginUnitOfWork())
            {
                Invoice invoice = null;
                try
                {
                    status.StatusText = "Procesando";
                    // Looks the invoice up by gid. FirstOrDefault yields null for an unknown gid,
                    // which is handled next.
                    invoice = uow.Query<Invoice>().Where(i => i.gid == parms.InvoiceGid).FirstOrDefault();
                    if (invoice == null)
                    {
                        return FiscalJobResults.Error("No se puede encuentra la factura.");
                    }
                    // IsReadyForFiscalDocument is the invoice's own gate, and nothing is sent when
                    // it refuses.
                    if (!invoice.IsReadyForFiscalDocument())
                    {
                        return FiscalJobResults.Error("La transacción no está lista para generar un documento fiscal.");
                    }

                    // reFacturar, rfc and nombre are filled only when the user agrees to
                    // re-invoice an already stamped sale. They steer the first pass of the loop
                    // below.
                    var reFacturar = false;
                    string rfc = null;
                    string nombre = null;

                    // A return that already carries a fiscal UUID is refused outright. Unlike a
                    // sale, it gets no re-invoice prompt.
                    if (invoice.invoiceType.ToString() == "Return" && invoice.FiscalDocumentObjectId != null)
                    {
                        return FiscalJobResults.Error("El documento fiscal ya fue generado.");
                    }

                    // A stamped non-return invoice triggers a blocking Yes/No Windows Forms dialog
                    // on the calling thread. Answering No ends the job with an error.
                    if (invoice.FiscalDocumentObjectId != null)
                    {
                        string mensaje = "El documento fiscal ya fue generado, ¿desea re-facturar?";
                        string titulo = "¿Desea re-facturar?";
                        MessageBoxButtons botones = MessageBoxButtons.YesNo;

                        // Muestra el MessageBox y almacena la respuesta del usuario en una variable
                        DialogResult resultado = MessageBox.Show(mensaje, titulo, botones);

                        if(resultado == DialogResult.No)
                        {
                            return FiscalJobResults.Error("El documento fiscal ya fue generado.");
                        }
                        else
                        {
                            // Captures the receiver name as the earlier document would have shown
                            // it: first name (or the general-public text), a space, then the last
                            // name, which may be empty.
                            nombre = (invoice.customer?.firstName ?? "Público en General") + " " + invoice.customer?.lastName;
                            // Chooses the RFC. A customer typed EXT gets XEXX010101000, a missing
                            // or empty ClientId gets XAXX010101000, and otherwise ClientId is used
                            // as given.
                            rfc = invoice.customer?.customerIdDocumentType?.FiscalCode == "EXT" ? "XEXX010101000" : (string.IsNullOrEmpty(invoice.customer?.ClientId) ? "XAXX010101000" : invoice.customer.ClientId);
                            reFacturar = true;
                        }
                    }

                    // Transactions of class F need a customer, an ID document type and a non-blank
                    // ClientId. Other classes skip these three checks.
                    if ((invoice.Class?.Code ?? "") == "F")
                    {
                        if (invoice.customer == null)
                        {
                            return FiscalJobResults.Error("No hay ningún cliente asociado a la transacción.");
                        }

                        if (invoice.customer?.customerIdDocumentType == null)
                        {
                            return FiscalJobResults.Error("El cliente debe entregar algún tipo de documento.");
                        }

                        if (string.IsNullOrWhiteSpace(invoice.customer.ClientId))
                        {
                            return FiscalJobResults.Error("El cliente no ha entregado alguna identificación.");
                        }
                    }

                    // Every invoice needs a document type. A null customer also lands here because
                    // of the null-conditional access, so later code dereferences invoice.customer
                    // without checks.
                    if (invoice.customer?.customerIdDocumentType == null)
                    {
                        return FiscalJobResults.Error("Se debe seleccionar si es Público en General, Extranjero o si cuenta con RFC.");
                    }

                    // A customer declared as RFC must have provided the RFC itself in ClientId.
                    if (invoice.customer?.customerIdDocumentType.FiscalCode == "RFC" && string.IsNullOrWhiteSpace(invoice.customer.ClientId))
                    {
                        return FiscalJobResults.Error("El cliente no ha entregado su RFC.");
                    }


                    // The loop runs once in the usual case. It runs a second time only after the
                    // re-invoice branch, which leaves exito false.
                    var exito = false;

                    while (!exito)
                    {
                        // A fresh fiscal document record is built from the invoice on every pass,
                        // so each pass keeps its own sent text, response and error.
                        var fiscalDocument = CharmInvoiceFiscalDocument.NewFiscalDocumentFromInvoice(invoice);
                        Respuesta result = new Respuesta();

                        try
                        {
                            var enviar = true;

                            // Peeking does not reserve the folio. The same number is consumed at
                            // GetNextInvoiceNumber below once the stamp has succeeded.
                            var folio = _numberingService.PeekNextInvoiceNumber("INV");

                            if (invoice.invoiceType.ToString() == "Return")
                            {
                                // Returns go through CreateTXTInvoice, which treats a non-positive
                                // subtotal as an E document related to the original sale. The
                                // characters ñ and Ñ are replaced before sending.
                                var txtInvoice = CreateTXTInvoice(invoice, folio);
                                if (txtInvoice.RES == null)
                                {
                                    var txt = FormatTXTInvoice(txtInvoice);
                                    txt = QuitarCaracteresRaros(txt);
                                    fiscalDocument.DataSent = txt;
                                    result = sendTxt(txt);
                                    exito = true;
                                }
                                else
                                {
                                    // A RES on the built invoice means construction failed. Its
                                    // code 999 then fails the 200 check below and is thrown.
                                    result = txtInvoice.RES;
                                }
                            }
                            else if (invoice.invoiceType.ToString() == "Sale" || invoice.invoiceType.ToString() == "Layaway")
                            {
                                // Re-invoice pass: an E document related with type 01 to the
                                // invoice's existing UUID is stamped but not mailed. Clearing
                                // reFacturar and leaving exito false makes the next pass stamp a
                                // new regular document under a new folio, and that one is mailed.
                                if (reFacturar == true)
                                {
                                    var txtInvoice = CreateTXTInvoiceRefact(invoice, folio, rfc, nombre);
                                    if (txtInvoice.RES == null)
                                    {
                                        var txt = FormatTXTInvoice(txtInvoice);
                                        txt = QuitarCaracteresRaros(txt);
                                        fiscalDocument.DataSent = txt;
                                        result = sendTxt(txt);
                                        reFacturar = false;
                                        enviar = false;
                                    }
                                    else
                                    {
                                        result = txtInvoice.RES;
                                    }
                                }
                                else
                                {
                                    // Regular sale or layaway. The formatted text is sent without
                                    // the ñ/Ñ replacement applied in the two branches above.
                                    var txtInvoice = CreateTXTInvoice(invoice, folio);
                                    if (txtInvoice.RES == null)
                                    {
                                        var txt = FormatTXTInvoice(txtInvoice);
                                        fiscalDocument.DataSent = txt;
                                        result = sendTxt(txt);
                                        exito = true;
                                    }
                                    else
                                    {
                                        result = txtInvoice.RES;
                                    }
                                }
                            }
                            else
                            {
                                // Other invoice types end the loop without sending. result stays
                                // the blank Respuesta, so the code check below decides what
                                // happens.
                                exito = true;
                            }

                            // Only code 200 counts as stamped. Any other code, including 999 from
                            // a failed build, is thrown as code|message.
                            if (result.codigo == "200")
                            {
                                // The invoice gets the peeked folio, the current local time and
                                // the UUID taken from the stamped XML.
                                invoice.FiscalDocumentNumber = folio;
                                invoice.FiscalDocumentGenerationDate = DateTime.Now;
                                invoice.FiscalDocumentObjectId = getUUID(result.xml);
                                invoice.CheckAndPostInvoice(false);
                                fiscalDocument.IsPosted = true;
                                fiscalDocument.FiscalNumber = folio;
                                fiscalDocument.DataReceived = result.codigo.ToString() + "|" + result.mensaje;

                                // The response carries the PDF as Base64. The decoded bytes go on
                                // the fiscal document and to disk.
                                Byte[] stream = Convert.FromBase64String(result.pdf);
                                fiscalDocument.Pdf = stream;

                                Byte[] stream2 = Convert.FromBase64String(result.pdf);
                                // Reparsing the returned XML both checks that it loads and gives
                                // the OuterXml stored below and the document saved to disk.
                                XmlDocument doc = new XmlDocument();
                                doc.LoadXml(result.xml);
                                // The XML bytes are produced as UTF-8, matching the declared
                                // encoding.
                                byte[] bytes = Encoding.UTF8.GetBytes(doc.OuterXml);
                                fiscalDocument.Xml = bytes;

                                // The folder setting is concatenated directly, so it must end with
                                // a path separator. Files are named folder + yyyyMMdd + '-' +
                                // folio, so folio A-123 gives names ending in -A-123.pdf and
                                // -A-123.xml.
                                var path = _settingsCoordinator.system.getSettingAsString(Business.Constants.SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRutaComprobantes);
                                System.IO.File.WriteAllBytes(path + DateTime.Now.ToString("yyyyMMdd") + "-" + folio.ToString() + ".pdf", stream2);

                                doc.Save(path + DateTime.Now.ToString("yyyyMMdd") + "-" + folio.ToString() + ".xml");

                                // Separate memory streams over the PDF and XML bytes are handed to
                                // the mailer.
                                Stream memPDF = new MemoryStream(stream2);
                                Stream memXML = new MemoryStream(bytes);

                                // Mail goes out only when the customer has an address and this is
                                // not the re-invoice pass. The else branch merely resets the local
                                // flag.
                                if(!String.IsNullOrWhiteSpace(invoice.customer.email)) 
                                {
                                    if (enviar == true)
                                    {
                                        sendMail(memPDF, memXML, invoice.customer.email, folio.ToString());
                                    }
                                    else
                                    {
                                        enviar = true;
                                    }
                                }
                            }
                            else
                            {
                                throw new Exception(result.codigo.ToString() + "|" + result.mensaje);
                            }
                        }
                        catch (Exception inner)
                        {
                            // The failure text is kept on this pass's fiscal document before the
                            // exception reaches the outer handler.
                            fiscalDocument.ErrorMessage = inner.Message;
                            throw;
                        }

                        status.StatusText = "Saving Changes";

                        // Reached only when no exception occurred in this pass, so a failed stamp
                        // leaves the folio unconsumed.
                        _numberingService.GetNextInvoiceNumber("INV");

                        // Each successful pass commits, so the re-invoice pass is persisted before
                        // the second stamp is attempted.
                        uow.CommitChanges();
                    }

                    return FiscalJobResults.Success();
                }
                catch (Exception x)
                {
                    // invoice is null only when the failure happened during the lookup.
                    if (invoice != null)
                    {
                        invoice.AddLogMessage(InvoiceLog.LogEntryType.letError, "Exception " + x.Message);
                    }

                    return FiscalJobResults.Error("Exception: " + x.Message);
                }
            }
        }

        /// <summary>
        /// Pulls the UUID attribute of the stamp element out of the returned CFDI XML. It returns
        /// an empty string when the complement holds no tfd:TimbreFiscalDigital element.
        /// </summary>
        private string getUUID(string xml)
        {

            string uuid = "";

            // Each character is turned into its ISO-8859-1 byte, and the bytes are read back as
            // UTF-8. Text whose UTF-8 bytes had been read as Latin-1 characters thereby recovers
            // its original characters.
            byte[] bytes1 = Encoding.GetEncoding("iso-8859-1").GetBytes(xml);
            // Analizar la cadena codificada en ISO-8859-1 para crear un byte[]
            xml = Encoding.UTF8.GetString(bytes1);

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            // Takes the first cfdi:Comprobante and its first cfdi:Complemento; if either is
            // absent, the indexer yields null and the chained call throws. When there are several
            // stamps, the loop keeps the last UUID.
            foreach (var stamp in ((XmlElement)((XmlElement)xmlDoc.GetElementsByTagName("cfdi:Comprobante")[0]).GetElementsByTagName("cfdi:Complemento")[0]).GetElementsByTagName("tfd:TimbreFiscalDigital"))
            {
                uuid = ((XmlElement)stamp).GetAttribute("UUID");
            }

            return uuid;
        }

        /// <summary>
        /// Builds the document model for a sale, layaway or return: header, issuer, receiver, one
        /// concept and one tax entry per detail, a tax total and a summary. Any exception inside,
        /// including the validation throws, is returned as RES with code 999 and the message
        /// instead of propagating.
        /// </summary>
        public GenesisFactura CreateTXTInvoice(Invoice invoice, string SerieNumFactura)
        {
            string OldUUID = "";
            try
            {
                string TipoComprobante = "";
                // fechaFactura comes from DateTimeHelper, using both local time and the current
                // Mexico City time.
                var fechaFactura = DateTimeHelper.AdjustedFacturaDate(DateTime.Now, DateTimeHelper.CurrentTimeInMexicoCity());

                if (invoice.subTotal > 0)
                {
                    TipoComprobante = "I";
                }
                else
                {
                    TipoComprobante = "E";

                    if (invoice.isOtherStoreReturn)
                    {
                        throw new Exception("No es posible generar la factura de una nota de crédito ya que la transacción original corresponde a otra tienda.");
                    }

                    // Only the first detail that references an original line is checked. Its
                    // original invoice must carry a folio, and that invoice's UUID becomes
                    // OldUUID.
                    if (invoice.details.Where(det => det.refInvoiceDetail != null).Select(det => det.refInvoiceDetail.Invoice.FiscalDocumentNumber).FirstOrDefault() == null)
                    {
                        throw new Exception("No es posible generar la factura de una nota de crédito ya que la transacción original no ha sido facturada.");
                    }

                    OldUUID = invoice.details.Where(det => det.refInvoiceDetail != null).Select(det => det.refInvoiceDetail.Invoice.FiscalDocumentObjectId).FirstOrDefault();

                }

                // Comprobante
                Comprobante com = new Comprobante();
                // The folio must contain a dash: 'A-123' gives Serie A and Folio 123. Without a
                // dash, index 1 is out of range and the error returns through RES.
                string[] SerieYNumFactura = SerieNumFactura.Split('-');
                com.Serie = SerieYNumFactura[0];
                com.Folio = SerieYNumFactura[1];
                // Round-trips through the sortable 's' pattern, dropping fractional seconds and
                // formatting as yyyy-MM-ddTHH:mm:ss.
                com.FechaCFDI = DateTime.Parse(fechaFactura.ToString("s")).ToString("yyyy-MM-ddTHH:mm:ss");
                // The payment form code comes from the tender group with the largest total; see
                // formaPago.
                com.FormaPago = formaPago(invoice);
                com.CondicionesPago = "CONTADO";
                com.Moneda = "MXN";
                com.TipoComprobante = TipoComprobante;
                com.MetodoDePago = "PUE";
                com.LugarExpedicion = _settingsCoordinator.system.getSettingAsString(Business.Constants.SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisCP);

                // E documents with a known original get relation type 03 and the original UUID.
                // FormatTXTInvoice emits the REL line only when that UUID is non-empty.
                if (OldUUID != "" && TipoComprobante == "E")
                {
                    com.TipoRelacion = "03";
                    com.UUIDRelacion = OldUUID;
                }

                // Emisor
                Emisor emi = new Emisor();
                emi.RazonSocialEmisor = _settingsCoordinator.system.getSettingAsString(Business.Constants.SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRazon);
                emi.RFC = _settingsCoordinator.system.getSettingAsString(Business.Constants.SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRFC);
                emi.RegimenFiscal = _settingsCoordinator.system.getSettingAsString(Business.Constants.SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRegimen);

                // Receptor
                Receptor rec = new Receptor();
                // Receiver by FiscalCode: PG uses ClientId, or XAXX010101000 when it is null or
                // empty; EXT always uses XEXX010101000; RFC uses the given ClientId. Any other
                // code leaves the name and RFC unset.
                if (invoice.customer.customerIdDocumentType.FiscalCode == "PG")
                {
                    rec.RazonSocial = (invoice.customer.firstName ?? "Público en General") + " " + invoice.customer.lastName;
                    rec.RFC = invoice.customer?.ClientId ?? "XAXX010101000";
                    if (rec.RFC == "")
                    {
                        rec.RFC = "XAXX010101000";
                    }
                }
                else if (invoice.customer.customerIdDocumentType.FiscalCode == "EXT")
                {
                    rec.RazonSocial = (invoice.customer.firstName ?? "Público en General") + " " + invoice.customer.lastName;
                    rec.RFC = "XEXX010101000";
                    if (invoice.customer.ClientId != null && invoice.customer.ClientId != "")
                    {
                        // For EXT, the observation is built up piecewise. ClientId X1,
                        // CustomField2 Bus and ticket 55 give 'ID Cliente: X1 / Medio Transporte:
                        // Bus / Datos del Ticket: 55', and CustomField1 becomes the receiver
                        // country.
                        com.Observacion2 = "ID Cliente: " + invoice.customer.ClientId + " / ";
                    }
                    if (invoice.CustomField1 != null && invoice.CustomField1 != "")
                    {
                        rec.Pais = invoice.CustomField1;
                    }
                    if (invoice.CustomField2 != null && invoice.CustomField2 != "")
                    {
                        com.Observacion2 = com.Observacion2 + "Medio Transporte: " + invoice.CustomField2 + " / ";
                    }
                    com.Observacion2 = com.Observacion2 + "Datos del Ticket: " + invoice.invoiceNumber;

                }else if(invoice.customer.customerIdDocumentType.FiscalCode == "RFC") 
                {
                    rec.RazonSocial = (invoice.customer.firstName ?? "Público en General") + " " + invoice.customer.lastName;
                    rec.RFC = invoice.customer.ClientId;
                
                }
                
                // clavePS is the product/service key written on every concept. Only E documents to
                // XAXX010101000 or XEXX010101000 switch it.
                string clavePS = "54101500";

                if (TipoComprobante == "I")
                {
                    rec.UsoCFDI = "G03";
                }
                else if (TipoComprobante == "E")
                {

                    if (rec.RFC == "XAXX010101000" || rec.RFC == "XEXX010101000")
                    {
                        rec.UsoCFDI = "P01";
                        clavePS = "84111506";
                    }
                    else 
                    {
                        rec.UsoCFDI = "G02";
                    }
                }

                // The email is copied into the REC record whenever it is not null.
                if (invoice.customer?.email != null)
                {
                    rec.CorreoReceptor = invoice.customer.email;
                }

                // The CON and ITC lists are filled in step, one entry each per detail, because
                // FormatTXTInvoice pairs them by index.
                List < Concepto > lConceptos = new List<Concepto>();
                List<ImpuestosTrasladadosConcepto> lImpuestosTrasladadosConcepto = new List<ImpuestosTrasladadosConcepto>();
                List<TotalImpuestosTrasladados> lTotalImpuestosTrasladados = new List<TotalImpuestosTrasladados>();

                decimal SumImporte = 0;
                decimal SumDescuentos = 0;
                decimal importeImpuestos;
                foreach (InvoiceDetail det in invoice.details)
                {
                    bool hasTaxAsDiscount = false;
                    // The per-unit discount is the list price minus the absolute sale price, so
                    // list 100 and price 80 give 20.
                    decimal desDescuento = det.listPrice - Math.Abs(det.price);
                    // When the price is zero, the whole list price would be discount. One cent is
                    // kept back, and the line is flagged so its tax entry becomes the fixed
                    // 0.01/0.01 pair; list 100 with price 0 gives 99.99.
                    if (desDescuento == det.listPrice)
                    {
                        desDescuento -= 0.01M;
                        hasTaxAsDiscount = true;
                    }

                    // The header discount and each line's Descuento both use |qty|.
                    SumDescuentos += Math.Abs(desDescuento) * Math.Abs(det.qty);

                    // Runs after the discount is computed and writes to the detail itself. With
                    // list and price both 0, the discount became -0.01 (absolute 0.01) and the
                    // list price is now 0.01, so the concept nets to zero.
                    if (det.listPrice == 0.00M && det.price == 0.00M)
                    {
                        det.listPrice = 0.01M;
                    }

                    decimal impuestoProd  = 0.0M;
                    // The product's tax-inclusive price decides whether the line carries tax. Zero
                    // means an empty tax entry.
                    impuestoProd = Math.Abs(det.product.PriceWithTax);

                    Concepto con;
                    // Gift certificate lines treat the list price as tax-inclusive: 116 gives
                    // ValorUnitario 100.00, Importe 100.00 per unit and no discount. impuestoProd
                    // then becomes the list price.
                    if (!string.IsNullOrWhiteSpace(det.GiftCertificateNumber))
                    {
                        con = new Concepto
                        {
                            ClaveProdServ = clavePS,
                            NoIdentificacion = det.GiftCertificateNumber.Replace(" (Type 3)", ""),
                            Cantidad = Math.Abs(det.qty).ToString(),
                            ClaveUnidad = "H87",
                            Unidad = "Pieza",
                            Descripcion = EncodingHelper.RemoveWeirdCharacters(EncodingHelper.RemoveLineEndings(det.description.Replace(" (Type 3)", "").Trim())),
                            ValorUnitario = (Math.Abs(det.listPrice / 1.16M)).ToString("F2"),
                            Importe = (Math.Abs(det.listPrice / 1.16M) * Math.Abs(det.qty)).ToString("F2"),
                            Descuento = "0.00",
                        };
                        impuestoProd = det.listPrice;
                    }
                    else
                    {
                        // Regular lines use the product style number, falling back to it when the
                        // description is blank. They state the list price, its extension by
                        // quantity and the extended discount.
                        con = new Concepto
                        {
                            ClaveProdServ = clavePS,
                            NoIdentificacion = det.product.styleNumber,
                            Cantidad = Math.Abs(det.qty).ToString(),
                            ClaveUnidad = "H87",
                            Unidad = "Pieza",
                            Descripcion = (string.IsNullOrWhiteSpace(det.description) ? det.product.styleNumber.Trim() : EncodingHelper.RemoveWeirdCharacters(EncodingHelper.RemoveLineEndings(det.description.Trim()))),
                            ValorUnitario = Math.Abs(det.listPrice).ToString("F2"),
                            Importe = (Math.Abs(det.listPrice) * Math.Abs(det.qty)).ToString("F2"),
                            Descuento = (Math.Abs(desDescuento) * Math.Abs(det.qty)).ToString("F2"),
                        };
                    }

                    // The subtotal sums the already rounded two-decimal Importe strings, so it
                    // matches the concept lines exactly.
                    SumImporte = SumImporte + Convert.ToDecimal(con.Importe);
                    if (impuestoProd > 0)
                    {
                        ImpuestosTrasladadosConcepto ITC;

                        if (!string.IsNullOrWhiteSpace(det.GiftCertificateNumber))
                        {
                            // Gift tax is the tax-inclusive list price minus its net, so 116 gives
                            // base 100.00 and tax 16.00.
                            ITC = new ImpuestosTrasladadosConcepto()
                            {
                                Base = (Math.Abs(det.listPrice) / 1.16M).ToString("F2"),
                                Impuesto = "002",
                                TipoFactor = "Tasa",
                                TasaoCuota = invoice.GetTaxRate().ToString("F6"),
                                Importe = (Math.Abs(det.listPrice) - Math.Abs(det.listPrice / 1.16M)).ToString("F2"),
                            };
                        }
                        else
                        {
                            if (!hasTaxAsDiscount)
                            {
                                // Taxes the line total at the invoice rate: total 80 at a rate of
                                // 0.16 gives base 80.00 and tax 12.80.
                                ITC = new ImpuestosTrasladadosConcepto()
                                {
                                    Base = (Math.Abs(det.total)).ToString("F2"),
                                    Impuesto = "002",
                                    TipoFactor = "Tasa",
                                    TasaoCuota = invoice.GetTaxRate().ToString("F6"),
                                    Importe = (Math.Abs(det.total * invoice.GetTaxRate())).ToString("F2"),
                                };
                            }
                            else
                            {
                                ITC = new ImpuestosTrasladadosConcepto()
                                {
                                    Base = "0.01",
                                    Impuesto = "002",
                                    TipoFactor = "Tasa",
                                    TasaoCuota = invoice.GetTaxRate().ToString("F6"),
                                    Importe = "0.01",
                                };
                            }
                        }
                        lImpuestosTrasladadosConcepto.Add(ITC);
                    }
                    else
                    {
                        // An empty entry keeps the index pairing. FormatTXTInvoice skips it
                        // because its Importe is null.
                        ImpuestosTrasladadosConcepto ITCV0 = new ImpuestosTrasladadosConcepto();
                        lImpuestosTrasladadosConcepto.Add(ITCV0);
                    }


                    lConceptos.Add(con);

                }

                // Convert.ToDecimal turns a null Importe into 0, so the empty entries add nothing.
                importeImpuestos = 0;
                foreach (ImpuestosTrasladadosConcepto imp in lImpuestosTrasladadosConcepto)
                {
                    importeImpuestos += Convert.ToDecimal(imp.Importe);
                }

                // A single TRA total carries the summed concept taxes at the invoice rate.
                TotalImpuestosTrasladados TotalImpITT = new TotalImpuestosTrasladados()
                {
                    Impuesto = "002",
                    TipoFactor = "Tasa",
                    TasaoCuota = invoice.GetTaxRate().ToString("F6"),
                    Importe = importeImpuestos.ToString("F2")
                };

                lTotalImpuestosTrasladados.Add(TotalImpITT);


                // Total is Subtotal minus Descuento plus taxes, all from the rounded strings. List
                // 100, price 80, qty 1 and total 80 at 0.16 give 100.00 - 20.00 + 12.80 = 92.80.
                Sumario sum = new Sumario();
                sum.Subtotal = SumImporte.ToString("F2");
                sum.Descuento = (Math.Abs(SumDescuentos)).ToString("F2");
                sum.TotalImpuestosTrasladados = (Math.Abs(importeImpuestos)).ToString("F2"); ;
                sum.Total = (Convert.ToDecimal(sum.Subtotal) - Convert.ToDecimal(sum.Descuento) + Convert.ToDecimal(sum.TotalImpuestosTrasladados)).ToString("F2");


                GenesisFactura txtInvoice = new GenesisFactura();
                txtInvoice.COM = com;
                txtInvoice.EMI = emi;
                txtInvoice.REC = rec;
                txtInvoice.CON = lConceptos;
                txtInvoice.ITC = lImpuestosTrasladadosConcepto;
                txtInvoice.TRA = lTotalImpuestosTrasladados;
                txtInvoice.SUM = sum;

                return txtInvoice;
            }
            catch (Exception ex)
            {
                Respuesta result = new Respuesta();
                result.mensaje = ex.Message;
                result.codigo = "999";
                // Failures come back as data. RES code 999 tells the caller not to send, and the
                // job then fails with this message.
                return new GenesisFactura { RES = result };
            }
        }


        /// <summary>
        /// Builds the E document used when re-invoicing an already stamped sale. It relates to the
        /// invoice's current UUID with type 01 and names the receiver passed in by the caller
        /// rather than reading it from the customer. Exceptions come back as RES code 999, as in
        /// CreateTXTInvoice.
        /// </summary>
        public GenesisFactura CreateTXTInvoiceRefact(Invoice invoice, string SerieNumFactura, string OriginalRFC, string OriginalName)
        {
            string OldUUID = "";
            try
            {
                string TipoComprobante = "E";
                var fechaFactura = DateTimeHelper.AdjustedFacturaDate(DateTime.Now, DateTimeHelper.CurrentTimeInMexicoCity());

                // The caller takes this path only for an invoice whose FiscalDocumentObjectId is
                // set, so OldUUID is non-null here.
                OldUUID = invoice.FiscalDocumentObjectId;


                // Comprobante
                Comprobante com = new Comprobante();
                string[] SerieYNumFactura = SerieNumFactura.Split('-');
                com.Serie = SerieYNumFactura[0];
                com.Folio = SerieYNumFactura[1];
                com.FechaCFDI = DateTime.Parse(fechaFactura.ToString("s")).ToString("yyyy-MM-ddTHH:mm:ss");
                com.FormaPago = formaPago(invoice);
                com.CondicionesPago = "CONTADO";
                com.Moneda = "MXN";
                com.TipoComprobante = TipoComprobante;
                com.MetodoDePago = "PUE";
                com.LugarExpedicion = _settingsCoordinator.system.getSettingAsString(Business.Constants.SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisCP);

                if (OldUUID != "" && TipoComprobante == "E")
                {
                    // Relation type 01 here, whereas returns in CreateTXTInvoice use 03.
                    com.TipoRelacion = "01";
                    com.UUIDRelacion = OldUUID;
                }

                // Emisor
                Emisor emi = new Emisor();
                emi.RazonSocialEmisor = _settingsCoordinator.system.getSettingAsString(Business.Constants.SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRazon);
                emi.RFC = _settingsCoordinator.system.getSettingAsString(Business.Constants.SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRFC);
                emi.RegimenFiscal = _settingsCoordinator.system.getSettingAsString(Business.Constants.SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRegimen);

                // Receptor
                Receptor rec = new Receptor();
                // No CorreoReceptor is set on this receiver.
                rec.RazonSocial = OriginalName;
                rec.RFC = OriginalRFC;
                string clavePS = "54101500";

                // Applies the same rule as the E branch of CreateTXTInvoice to the RFC passed in.
                if (OriginalRFC == "XAXX010101000" || OriginalRFC == "XEXX010101000")
                {
                    rec.UsoCFDI = "P01";
                    clavePS = "84111506";
                }
                else
                {
                    rec.UsoCFDI = "G02";
                }

                List<Concepto> lConceptos = new List<Concepto>();
                List<ImpuestosTrasladadosConcepto> lImpuestosTrasladadosConcepto = new List<ImpuestosTrasladadosConcepto>();
                List<TotalImpuestosTrasladados> lTotalImpuestosTrasladados = new List<TotalImpuestosTrasladados>();

                decimal SumImporte = 0;
                decimal SumDescuentos = 0;
                decimal importeImpuestos;
                foreach (InvoiceDetail det in invoice.details)
                {
                    bool hasTaxAsDiscount = false;
                    decimal desDescuento = det.listPrice - Math.Abs(det.price);
                    if (desDescuento == det.listPrice)
                    {
                        desDescuento -= 0.01M;
                        hasTaxAsDiscount = true;
                    }

                    SumDescuentos += Math.Abs(desDescuento) * Math.Abs(det.qty);

                    if (det.listPrice == 0.00M && det.price == 0.00M)
                    {
                        det.listPrice = 0.01M;
                    }

                    decimal impuestoProd = 0.0M;
                    impuestoProd = Math.Abs(det.product.PriceWithTax);

                    // Every line, gift certificates included, is written as a regular concept with
                    // the style number. Only the tax entry distinguishes gift certificates.
                    Concepto con = new Concepto
                    {
                        ClaveProdServ = clavePS,
                        NoIdentificacion = det.product.styleNumber,
                        Cantidad = Math.Abs(det.qty).ToString(),
                        ClaveUnidad = "H87",
                        Unidad = "Pieza",
                        Descripcion = (string.IsNullOrWhiteSpace(det.description) ? det.product.styleNumber.Trim() : EncodingHelper.RemoveWeirdCharacters(EncodingHelper.RemoveLineEndings(det.description.Trim()))),
                        ValorUnitario = Math.Abs(det.listPrice).ToString("F2"),
                        Importe = (Math.Abs(det.listPrice) * Math.Abs(det.qty)).ToString("F2"),
                        Descuento = (Math.Abs(desDescuento) * Math.Abs(det.qty)).ToString("F2"),
                    };

                    SumImporte = SumImporte + Convert.ToDecimal(con.Importe);
                    if (impuestoProd > 0)
                    {
                        ImpuestosTrasladadosConcepto ITC;

                        if (!string.IsNullOrWhiteSpace(det.GiftCertificateNumber))
                        {
                            ITC = new ImpuestosTrasladadosConcepto()
                            {
                                Base = (Math.Abs(det.listPrice) / 1.16M).ToString("F2"),
                                Impuesto = "002",
                                TipoFactor = "Tasa",
                                TasaoCuota = invoice.GetTaxRate().ToString("F6"),
                                Importe = (Math.Abs(det.listPrice) - Math.Abs(det.listPrice / 1.16M)).ToString("F2"),
                            };
                        }
                        else
                        {
                            if (!hasTaxAsDiscount)
                            {
                                ITC = new ImpuestosTrasladadosConcepto()
                                {
                                    Base = (Math.Abs(det.total)).ToString("F2"),
                                    Impuesto = "002",
                                    TipoFactor = "Tasa",
                                    TasaoCuota = invoice.GetTaxRate().ToString("F6"),
                                    Importe = (Math.Abs(det.total * invoice.GetTaxRate())).ToString("F2"),
                                };
                            }
                            else
                            {
                                ITC = new ImpuestosTrasladadosConcepto()
                                {
                                    Base = "0.01",
                                    Impuesto = "002",
                                    TipoFactor = "Tasa",
                                    TasaoCuota = invoice.GetTaxRate().ToString("F6"),
                                    Importe = "0.01",
                                };
                            }
                        }
                        lImpuestosTrasladadosConcepto.Add(ITC);
                    }
                    else
                    {
                        ImpuestosTrasladadosConcepto ITCV0 = new ImpuestosTrasladadosConcepto();
                        lImpuestosTrasladadosConcepto.Add(ITCV0);
                    }


                    lConceptos.Add(con);

                }

                importeImpuestos = 0;
                foreach (ImpuestosTrasladadosConcepto imp in lImpuestosTrasladadosConcepto)
                {
                    importeImpuestos += Convert.ToDecimal(imp.Importe);
                }

                TotalImpuestosTrasladados TotalImpITT = new TotalImpuestosTrasladados()
                {
                    Impuesto = "002",
                    TipoFactor = "Tasa",
                    TasaoCuota = invoice.GetTaxRate().ToString("F6"),
                    Importe = importeImpuestos.ToString("F2")
                };

                lTotalImpuestosTrasladados.Add(TotalImpITT);


                Sumario sum = new Sumario();
                sum.Subtotal = SumImporte.ToString("F2");
                // The header discount comes from invoice.GetTotalDiscount rather than from the
                // per-line sums.
                sum.Descuento = (Math.Abs(invoice.GetTotalDiscount())).ToString("F2");
                sum.TotalImpuestosTrasladados = (Math.Abs(importeImpuestos)).ToString("F2"); ;
                sum.Total = (Convert.ToDecimal(sum.Subtotal) - Convert.ToDecimal(sum.Descuento) + Convert.ToDecimal(sum.TotalImpuestosTrasladados)).ToString("F2");


                GenesisFactura txtInvoice = new GenesisFactura();
                txtInvoice.COM = com;
                txtInvoice.EMI = emi;
                txtInvoice.REC = rec;
                txtInvoice.CON = lConceptos;
                txtInvoice.ITC = lImpuestosTrasladadosConcepto;
                txtInvoice.TRA = lTotalImpuestosTrasladados;
                txtInvoice.SUM = sum;

                return txtInvoice;
            }
            catch (Exception ex)
            {
                Respuesta result = new Respuesta();
                result.mensaje = ex.Message;
                result.codigo = "999";
                return new GenesisFactura { RES = result };
            }
        }

        /// <summary>
        /// Serialises the model to the provider's text layout: one record per line, the record tag,
        /// then fields each followed by '|'. Null fields print as empty and keep later fields in
        /// position, so the concatenation order is the format.
        /// </summary>
        private string FormatTXTInvoice(GenesisFactura txtInvoice)
        {
            string invoice = "COM|" + txtInvoice.COM.Serie + "|" + txtInvoice.COM.Folio + "|" + txtInvoice.COM.FechaCFDI + "|" + txtInvoice.COM.FormaPago + "|" +
                txtInvoice.COM.CondicionesPago + "|" + txtInvoice.COM.Moneda + "|" + txtInvoice.COM.TipoDeCambio + "|" + txtInvoice.COM.TipoComprobante + "|" +
                txtInvoice.COM.MetodoDePago + "|" + txtInvoice.COM.LugarExpedicion + "|" + txtInvoice.COM.Confirmacion + "|" + txtInvoice.COM.Observacion1 + "|" +
                txtInvoice.COM.Observacion2 + "|" + txtInvoice.COM.TipoRelacion + "|";

            string datosEmisor = "\nEMI|" + txtInvoice.EMI.RazonSocialEmisor + "|" + txtInvoice.EMI.RFC + "|" + txtInvoice.EMI.RegimenFiscal + "|";
            string datosRec = "\nREC|" + txtInvoice.REC.RazonSocial + "|" + txtInvoice.REC.RFC + "|" + txtInvoice.REC.UsoCFDI + "|" + txtInvoice.REC.Calle + "|" + txtInvoice.REC.NoExterior + "|" +
                txtInvoice.REC.NoInterior + "|" + txtInvoice.REC.Colonia + "|" + txtInvoice.REC.Municipio + "|" + txtInvoice.REC.Estado + "|" + txtInvoice.REC.Pais + "|" +
                txtInvoice.REC.CodigoPostal + "|" + txtInvoice.REC.CorreoReceptor + "|";

            string datosConceptos = "";


            // Each CON record is followed by its ITC record at the same index. An ITC whose
            // Importe is null is left out.
            for (int i = 0; i < txtInvoice.CON.Count; i++)
            {
                datosConceptos = datosConceptos + "\nCON|" + txtInvoice.CON[i].ClaveProdServ + "|" + txtInvoice.CON[i].NoIdentificacion + "|" + txtInvoice.CON[i].Cantidad + "|" + txtInvoice.CON[i].ClaveUnidad + "|" + txtInvoice.CON[i].Unidad
                + "|" + txtInvoice.CON[i].Descripcion + "|" + txtInvoice.CON[i].ValorUnitario + "|" + txtInvoice.CON[i].Importe + "|" + txtInvoice.CON[i].Descuento + "|" + txtInvoice.CON[i].NumeroPedimento + "|" + txtInvoice.CON[i].CuentaPredial + "|";

                if (txtInvoice.ITC[i].Importe != null)
                {
                    datosConceptos = datosConceptos + "\nITC|" + txtInvoice.ITC[i].Base + "|" + txtInvoice.ITC[i].Impuesto + "|" + txtInvoice.ITC[i].TipoFactor + "|" + txtInvoice.ITC[i].TasaoCuota + "|" + txtInvoice.ITC[i].Importe + "|";
                }
            }


            string datosTransladadados = "";
            // Writes one TRA line per total entry; both builders add exactly one.
            foreach (TotalImpuestosTrasladados item in txtInvoice.TRA)
            {
                datosTransladadados = datosTransladadados + "\nTRA|" + item.Impuesto + "|" + item.TipoFactor + "|" + item.TasaoCuota + "|" + item.Importe + "|";
            }


            // The SUM field order is subtotal, discount, total, transferred taxes, then withheld
            // taxes.
            string datosSum = "\nSUM|" + txtInvoice.SUM.Subtotal + "|" + txtInvoice.SUM.Descuento + "|" + txtInvoice.SUM.Total + "|" + txtInvoice.SUM.TotalImpuestosTrasladados + "|" + txtInvoice.SUM.TotalImpuestosRetenidos + "|";

            // REL is appended last, and only for a non-empty UUIDRelacion. The first line has no
            // leading newline.
            if (txtInvoice.COM.UUIDRelacion != "" && txtInvoice.COM.UUIDRelacion != null)
            {
                string datosRelacion = "\nREL|" + txtInvoice.COM.UUIDRelacion + "|";
                return invoice + datosEmisor + datosRec + datosConceptos + datosTransladadados + datosSum + datosRelacion;
            }
            else
            {
                return invoice + datosEmisor + datosRec + datosConceptos + datosTransladadados + datosSum;
            }
        }

        /// <summary>
        /// Submits the text to the stamping service chosen by the environment setting and returns
        /// the response as a Respuesta. The text is encoded with Encoding.Default and then Base64
        /// here, and the password goes out as its MD5 hex digest.
        /// </summary>
        private dynamic sendTxt(string comprobanteB64)
        {
            var ambiente = _settingsCoordinator.system.getSettingAsString(Business.Constants.SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisAmbiente);
            var usuario = _settingsCoordinator.system.getSettingAsString(Business.Constants.SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisUsuario);
            var contrasena = _settingsCoordinator.system.getSettingAsString(Business.Constants.SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisContrasena);
            MD5 md5Hash = MD5.Create();

            string respuestaB64 = "";

            // Only pruebas and produccion call a service. Any other setting leaves the empty
            // response to be deserialised.
            if (ambiente == "pruebas")
            {
                UltraGenesis_dev.ApplicationServices ws = new UltraGenesis_dev.ApplicationServices();
                respuestaB64 = ws.timbrarCFDITxt(usuario, GetMd5Hash(md5Hash, contrasena), Convert.ToBase64String(Encoding.Default.GetBytes(comprobanteB64)), "true");

            }
            else if (ambiente == "produccion")
            {
                UltraGenesis_pro.ApplicationServices ws = new UltraGenesis_pro.ApplicationServices();
                respuestaB64 = ws.timbrarCFDITxt(usuario, GetMd5Hash(md5Hash, contrasena), Convert.ToBase64String(Encoding.Default.GetBytes(comprobanteB64)), "true");
            }

            // The JSON response maps onto Respuesta. The serialise/deserialise round trip then
            // yields a typed Respuesta from the dynamic value.
            dynamic result = Newtonsoft.Json.JsonConvert.DeserializeObject<Respuesta>(respuestaB64);

            return JsonConvert.DeserializeObject<Respuesta>(JsonConvert.SerializeObject(result, Newtonsoft.Json.Formatting.Indented));
        }

        /// <summary>
        /// Returns the lower-case hex MD5 of the UTF-8 bytes, 32 characters long. sendTxt sends
        /// this in place of the plain password.
        /// </summary>
        private static string GetMd5Hash(MD5 md5Hash, string input)
        {
            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                // The x2 format keeps leading zeros, so byte 10 becomes 0a.
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        /// <summary>
        /// Replaces the invoice totals and every detail's list price, price and quantity with their
        /// absolute values, in place.
        /// </summary>
        public void MakePositive(Invoice invoice)
        {
            invoice.subTotal = Math.Abs(invoice.subTotal);
            invoice.tax = Math.Abs(invoice.tax);
            invoice.total = Math.Abs(invoice.total);

            foreach (var detail in invoice.details)
            {
                detail.listPrice = Math.Abs(detail.listPrice);
                detail.price = Math.Abs(detail.price);
                detail.qty = Math.Abs(detail.qty);
            }
        }

        /// <summary>
        /// Sets each detail's list price to its sale price, in place. For non-negative prices, this
        /// makes the per-line discount computed by the builders zero.
        /// </summary>
        public void RemoveDiscounts(Invoice invoice)
        {
            foreach (var detail in invoice.details)
            {
                detail.listPrice = detail.price;
            }
        }

        /// <summary>
        /// Chooses the payment form code from the tender group with the largest absolute total.
        /// Rows of fpago hold [sum, group code] for cash, check, debit card, credit card and other;
        /// after Ordenar sorts by sum, the last row wins, mapping 1 to 01, 2 to 02, 3 to 28, 4 to
        /// 04 and anything else to 99.
        /// </summary>
        private string formaPago(Invoice invoice)
        {
            decimal[,] fpago = new decimal[5, 2];

            foreach (var p in invoice.payments)
            {
                // A tender whose SystemPaymentType prints as 0 is classified by its parent
                // tender's type; other tenders by their own.
                if(p.TenderType.SystemPaymentType.ToString() == "0")
                {
                    switch (p.TenderType.Parent.SystemPaymentType.ToString())
                    {
                        case "Cash":
                            fpago[0, 0] += Math.Abs(p.amount);
                            fpago[0, 1] = 1;
                            break;

                        case "Check":
                            fpago[1, 0] += Math.Abs(p.amount);
                            fpago[1, 1] = 2;
                            break;

                        case "DebitCard":
                            fpago[2, 0] += Math.Abs(p.amount);
                            fpago[2, 1] = 3;
                            break;

                        case "CreditCard":
                            fpago[3, 0] += Math.Abs(p.amount);
                            fpago[3, 1] = 4;

                            break;

                        default:
                            fpago[4, 0] += Math.Abs(p.amount);
                            fpago[4, 1] = 5;

                            break;
                    }
                }
                else
                {
                    switch (p.TenderType.SystemPaymentType.ToString())
                    {
                        case "Cash":
                            fpago[0, 0] += Math.Abs(p.amount);
                            fpago[0, 1] = 1;
                            break;

                        case "Check":
                            fpago[1, 0] += Math.Abs(p.amount);
                            fpago[1, 1] = 2;
                            break;

                        case "DebitCard":
                            fpago[2, 0] += Math.Abs(p.amount);
                            fpago[2, 1] = 3;
                            break;

                        case "CreditCard":
                            fpago[3, 0] += Math.Abs(p.amount);
                            fpago[3, 1] = 4;
                            
                            break;

                        default:
                            fpago[4, 0] += Math.Abs(p.amount);
                            fpago[4, 1] = 5;
                            
                            break;
                    }
                }
                
            }

            // For example, cash 50 and credit 150 sort credit last and give 04. No payments leave
            // every code at 0 and give 99.
            fpago = Ordenar(fpago);

            switch (fpago[4, 1])
            {
                case 1:
                    return "01";
                case 2:
                    return "02";
                case 3:
                    return "28";
                case 4:
                    return "04";
                default:
                    return "99";
            }
        }
        /// <summary>
        /// Insertion sort of the rows by column 0, ascending, done in place; the same array is
        /// returned. Length/2 is the row count of a two-column array, 5 here. The strict &gt; keeps
        /// equal sums in their original order, so cash 100 and credit 100 leave credit last.
        /// </summary>
        public decimal[,] Ordenar(decimal[,] fpago)
        {
            decimal valor;
            decimal llave;
            int i, j;
            for (j = 0; j < (fpago.Length / 2); j++)
            {
                llave = fpago[j, 0];
                valor = fpago[j, 1];
                i = j - 1;
                while ((i >= 0) && (fpago[i, 0] > llave))
                {
                    fpago[(i + 1), 0] = fpago[i, 0];
                    fpago[(i + 1), 1] = fpago[i, 1];
                    i--;
                }

                fpago[(i + 1), 0] = llave;
                fpago[(i + 1), 1] = valor;
            }
            return fpago;
        }

        /// <summary>
        /// Sends the PDF and XML through a new EMailService and returns a confirmation or the
        /// exception message. GenerateFiscalDocumentForInvoice ignores that text, so a mail failure
        /// does not fail the stamp.
        /// </summary>
        public string sendMail(Stream memPDF, Stream memXML, string email, string FileName)
        {
            EMailService _service = new EMailService(_settingsCoordinator);
            try
            {
                _service.SendMessageForEInvoice(memPDF, memXML, email, FileName);

                return "Factura enviada al correo: " + email + ".\n Recordarle al cliente revisar bandeja de SPAM.";
            }
            catch (Exception exc)
            {
                return exc.Message;
            }
        }

        /// <summary>
        /// Replaces ñ and Ñ with '#' throughout. Each array in the list is a from/to pair, applied
        /// in turn. Used on return and re-invoice text before sending.
        /// </summary>
        public static string QuitarCaracteresRaros(string Cadena)
        {
            List<char[]> caracteres = new List<char[]> { };

            var caracter = new char[] { 'ñ', '#' };
            caracteres.Add(caracter);

            caracter = new char[] { 'Ñ', '#' };
            caracteres.Add(caracter);

            foreach (var caracter1 in caracteres)
            {
                Cadena = Cadena.Replace(caracter1[0], caracter1[1]);
            }

            return Cadena;
        }

        /// <summary>
        /// Returns a fixed configuration. The method completes synchronously, since it awaits
        /// nothing.
        /// </summary>
        public async Task<FiscalDocumentGenerationServiceConfig> GetConfig()
        {
            FiscalDocumentGenerationServiceConfig config = new FiscalDocumentGenerationServiceConfig();
            config.CharmInvoiceMustBeFulfilled = true;
            config.AutoGenerateFiscalDocument = true;
            config.Enabled = true;
            config.CanGenerateGiftReceipts = false;
            // Receipt generation is off, consistent with GenerateReceiptForInvoice throwing
            // NotSupportedException.
            config.CanGenerateRegularReceipts = false;

            // Declares a single destination with an empty Guid and the description MX.
            config.Destinations = new FiscalDocumentGenerationDestination[]
             {
                new FiscalDocumentGenerationDestination() { Gid = Guid.Empty, Description="MX" },
             };

            return config;
        }
    }
}
