/*
 * Builds and stamps, for one closing day, up to three global fiscal documents issued to the
 * general public: one for sales and layaway payments, one for returns, and one for credit notes
 * against layaways whose payments were already stamped. RunInterface calls the three builders in
 * that order, and each opens its own unit of work and selects the day's invoices that have no UUID
 * yet. Each builder aggregates those invoices into a GenesisFactura through the Prepare* methods,
 * flattens it with FormatTXTInvoice and sends it through sendTxt. On a "200" reply, the UUID read
 * by getUUID is written back to the source invoices or payments, the folio is advanced, changes
 * are committed, and the PDF and XML are saved to disk. The payment-form code comes from
 * formaPago, Ordenar and OrdenaFPago working on one shared table, and Execute is the Quartz entry
 * point for the previous day.
 */
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Quartz;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using DevExpress.Xpo;
using Newtonsoft.Json;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.FiscalDocuments.Providers.Mexico.UltraGenesis.Interface.Objects;
using Galtefen.JSMS.Business.FiscalDocuments.Services;
using System.Security.Cryptography;
using System.IO;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.SAP_Ultra
{
    /// <summary>
    /// Quartz job; one instance holds the session used for settings, units of work and folio
    /// numbering in all three documents.
    /// </summary>
    public class FacturaGlobal : IJob
    {
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Source of system settings, units of work and the numbering service; set once in the
        /// constructor and never replaced.
        /// </summary>
        private AppSession _appSession;

        public int Timeout { get; set; }

        public FacturaGlobal(AppSession appSession)
        {
            _appSession = appSession;
        }
        public string Name
        {
            get { return @"Ultra Factura Global"; }
        }
        /// <summary>
        /// Always returns null, whatever location is passed.
        /// </summary>
        public Guid? CloseoutLocation(Guid locationGid)
        {
            return null;
        }
        /// <summary>
        /// Runs the three documents strictly in sequence, each in its own unit of work, so a later
        /// one sees what an earlier one committed. Each builder returns its own message and turns
        /// most failures into text, so one failed document does not stop the next. Queries executed
        /// before a builder's try block, such as the ToList checks, can still throw out of here.
        /// </summary>
        public string RunInterface(string FechaCierre)
        {
            _logger.Info("Running Factura Global");
            string returnMsg = "";
            // The result joins three headed sections, and each holds either a no-work message, a
            // success message, the message of a build error or the full text of a send error.
            returnMsg =
                "FACTURA GLOBAL DE INGRESOS\n- " + FGIngresos(FechaCierre) +
                "\n\nFACTURA GLOBAL DE DEVOLUCIONES\n- " + FGEgresosDevoluciones(FechaCierre) +
                "\n\nFACTURA GLOBAL DE NOTAS DE CRÉDITO\n- " + FGEgresosNC(FechaCierre);

            return returnMsg;
        }

        /// <summary>
        /// Builds the income document from two sources: sales fulfilled on the closing day, and
        /// layaways still in progress and modified that day that have at least one payment posted
        /// that day and not yet stamped. It returns early with a no-sales message when neither
        /// exists.
        /// </summary>
        private string FGIngresos(string FechaCierre)
        {
            string returnMsg = "";
            GenesisFactura txtInvoice = null;
            FiscalDocumentNumberingService fiscalDocumentNumberingService = new FiscalDocumentNumberingService(_appSession);

            // Everything below, including the new fiscal-document record, belongs to this unit of
            // work, so if no commit is reached none of it is saved.
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // The day window is [FechaCierre, FechaCierre + 1 day), which for a date-only
                // string runs from midnight to midnight. FechaCierre is parsed with the current
                // culture. An invoice that already holds a FiscalDocumentObjectId is skipped, so a
                // second run for the same day does not resend it.
                var invoicesIN = (from c in uow.Query<Invoice>() where (c.FiscalDocumentObjectId == null && c.fulfilledDate >= Convert.ToDateTime(FechaCierre) && c.fulfilledDate < Convert.ToDateTime(FechaCierre).AddDays(1) && (int)c.state == (int)Invoice.InvoiceState.Fulfilled && (int)c.invoiceType == (int)Invoice.InvoiceType.Sale) select c);
                // Layaways are matched by modifiedTime, not fulfilledDate, and must still be
                // InProgress. Whether each one actually has a payment to bill is decided by the
                // payment loops below.
                var invoicesLW = (from c in uow.Query<Invoice>() where (c.FiscalDocumentObjectId == null && c.modifiedTime >= Convert.ToDateTime(FechaCierre) && c.modifiedTime < Convert.ToDateTime(FechaCierre).AddDays(1) && (int)c.state == (int)Invoice.InvoiceState.InProgress && (int)c.invoiceType == (int)Invoice.InvoiceType.Layaway) select c);
                // Each ToList runs the query against the database. These calls sit outside the try
                // block, so a date that does not parse or a query error leaves this method as an
                // exception.
                if ((invoicesIN.ToList().Count < 1 && invoicesLW.ToList().Count < 1))
                {
                    return "No hay ventas por procesar.";
                }
                // With no sales, the document is still issued only if some layaway has a payment
                // posted on the closing day that lacks FiscalIdLayaway. The break leaves only the
                // inner loop, which is enough for a yes-or-no answer.
                if ((invoicesIN.ToList().Count < 1))
                {
                    var apartadosEnIN = false;
                    foreach (var invWithLW in invoicesLW)
                    {
                        var payment = invWithLW.payments;
                        foreach (var inv in payment)
                        {
                            if (inv.postedDate >= Convert.ToDateTime(FechaCierre))
                            {
                                if (inv.postedDate < Convert.ToDateTime(FechaCierre).AddDays(1))
                                {
                                    if(inv.FiscalIdLayaway == "" || inv.FiscalIdLayaway == null)
                                    {
                                        apartadosEnIN = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (!apartadosEnIN)
                    {
                        return "No hay ventas por procesar.";
                    }
                }

                // Errors while building the document end in the outer catch, which returns only
                // the exception message. Errors from sending onward are handled by the inner
                // catch.
                try
                {
                    string invType = "I";
                    // The folio is read here with PeekNextInvoiceNumber, and GetNextInvoiceNumber
                    // is called only after a successful stamp; on any earlier failure that call is
                    // skipped.
                    string FolioFiscal = fiscalDocumentNumberingService.PeekNextInvoiceNumber("INV");
                    // The folio must contain a '-': "A-105" yields Serie "A" and Folio "105".
                    // Without one, serieFolio[1] throws and the outer catch returns its message.
                    string[] serieFolio = FolioFiscal.Split('-');
                    // Only the sales document takes its issue time from DateTimeHelper; returns
                    // and credit notes use DateTime.Now directly. The round trip through the "s"
                    // format below drops fractional seconds.
                    DateTime fechaRegistro = DateTimeHelper.AdjustedFacturaDate(System.DateTime.Now, DateTimeHelper.CurrentTimeInMexicoCity());
                    
                    //COMPROBANTE
                    var COM = new Comprobante
                    {
                        Serie = serieFolio[0],
                        Folio = serieFolio[1],
                        FechaCFDI = 
                        DateTime.Parse(fechaRegistro.ToString("s")).ToString("yyyy-MM-ddTHH:mm:ss")
                    };
                    string fpagos = "";
                    // Rows 0 to 4 stand for cash, check, debit card, credit card and other. Column
                    // 0 accumulates the absolute amount and column 1 the row's code 1 to 5, left
                    // at 0 for an untouched row. Only sales invoices feed this table, so a
                    // document made only of layaway payments ends with all zeros and gets "99".
                    decimal[,] tfpagos = new decimal[5, 2];
                    foreach (var invoice in invoicesIN)
                    {
                        formaPago(invoice, tfpagos);
                    }
                    fpagos = OrdenaFPago(tfpagos);

                    COM.FormaPago = fpagos;
                    COM.CondicionesPago = "CONTADO";
                    COM.Moneda = "MXN";
                    COM.TipoComprobante = invType;
                    COM.MetodoDePago = "PUE";                    
                    COM.LugarExpedicion = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisCP);
                    // The observation carries the closing day as dd/MM/yyyy, not the issue time.
                    COM.Observacion1 = "Factura global de Ingresos correspondiente al: " + Convert.ToDateTime(FechaCierre).ToString("dd/MM/yyyy");

                    //EMISOR
                    var EMI = new Emisor
                    {
                        RazonSocialEmisor = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRazon),
                        RFC = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRFC),
                        RegimenFiscal = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRegimen)
                    };

                    //RECEPTOR
                    var REC = new Receptor
                    {
                        RazonSocial = "Publico en General",
                        RFC = "XAXX010101000",
                        UsoCFDI = "P01"
                    };

                    //SUMARIO DE TOTALES
                    var totales = new Sumario();                    
                    // These three lists and totales are shared accumulators. Each Prepare* call
                    // appends one concept together with its ITC entry at the same index, and
                    // FormatTXTInvoice relies on that pairing.
                    List<Concepto> conceptos = new List<Concepto>();
                    List<ImpuestosTrasladadosConcepto> trasladosConc = new List<ImpuestosTrasladadosConcepto>();
                    List<TotalImpuestosTrasladados> totalTrasl = new List<TotalImpuestosTrasladados>();
                                        
                    foreach (var invoice in invoicesIN)
                    {
                        _logger.Info(string.Format("Processing {0} / InvoiceNumber {1}",
                                    invoice.gid, invoice.invoiceNumber));
                        _logger.Info("     Sending document...");
                        // Every sale becomes one concept that summarizes all its lines, so the
                        // document has one CON line per invoice, not per product.
                        PrepareInvoiceDetail(invoice, conceptos, trasladosConc, totalTrasl, totales, "01010101", "Venta");
                    }

                    // Repeats the selection rule of the check above. Because of the break, each
                    // qualifying layaway is prepared once, and PrepareInvoiceDetailForLW then sums
                    // every unstamped payment it has, not only those posted on the closing day.
                    foreach (var invWithLW in invoicesLW)
                    {
                        var payment = invWithLW.payments;
                        foreach (var inv in payment)
                        {
                            if (inv.postedDate >= Convert.ToDateTime(FechaCierre))
                            {
                                if (inv.postedDate < Convert.ToDateTime(FechaCierre).AddDays(1))
                                {
                                    if (inv.FiscalIdLayaway == "" || inv.FiscalIdLayaway == null)
                                    { 
                                        _logger.Info(string.Format("Processing {0} / InvoiceNumber {1}",
                                                    invWithLW.gid, invWithLW.invoiceNumber));
                                        _logger.Info("     Sending document...");
                                        PrepareInvoiceDetailForLW(invWithLW, conceptos, trasladosConc, totalTrasl, totales);
                                        break;
                                    }                                    
                                }
                            }
                        }
                    }

                    //Totales de traslados
                    List<TotalImpuestosTrasladados> traslados = new List<TotalImpuestosTrasladados>();
                    TotalImpuestosTrasladados total = new TotalImpuestosTrasladados();
                    total.Impuesto = "002";
                    total.TipoFactor = "Tasa";
                    // The document-level tax line takes its rate from the first accumulated entry
                    // and sums the amounts of all entries; for example, entries of 28.80 and 16.00
                    // give Importe 44.80. An empty totalTrasl makes the index throw, and the outer
                    // catch turns that into the returned message.
                    total.TasaoCuota = totalTrasl[0].TasaoCuota;
                    decimal ImpTotalT = new decimal();
                    foreach (TotalImpuestosTrasladados tI in totalTrasl)
                    {
                        ImpTotalT += Convert.ToDecimal(tI.Importe);
                    }
                    total.Importe = ImpTotalT.ToString("F2");
                    traslados.Add(total);

                    //Recibo
                    txtInvoice = new GenesisFactura();
                    txtInvoice.COM = COM;
                    txtInvoice.EMI = EMI;
                    txtInvoice.REC = REC;
                    txtInvoice.CON = conceptos;
                    txtInvoice.ITC = trasladosConc;
                    txtInvoice.TRA = traslados;
                    txtInvoice.SUM = totales;

                    try
                    {
                        // The record joins this unit of work as soon as it is created, so it is
                        // saved only if the success branch commits. DataSent keeps the exact text
                        // that was sent.
                        var charmInvoiceDte = new CharmInvoiceFiscalDocument(uow)
                        {
                            comments = "FACTURA GLOBAL DE INGRESOS",
                            DateGenerated = DateTime.Now
                        };

                        var resp = new Respuesta();
                        var query = FormatTXTInvoice(txtInvoice);
                        charmInvoiceDte.DataSent = query;


                        // sendTxt blocks on the web-service call; the codigo, mensaje, xml and pdf
                        // fields of its reply are used below.
                        resp = sendTxt(query);


                        // Success is the string "200". Any other code is thrown as an exception
                        // carrying the code and message, which the catch below logs and returns.
                        if (resp.codigo == "200")
                        {
                            var msg = resp.mensaje;
                            // The UUID is read from the stamped XML and written to every sale in
                            // the document, so they all share one FiscalDocumentObjectId and drop
                            // out of later queries.
                            var UUID = getUUID(resp.xml);
                            foreach (var invoiceIN in invoicesIN)
                            {
                                invoiceIN.FiscalDocumentNumber = FolioFiscal;
                                invoiceIN.FiscalDocumentGenerationDate = DateTime.Now;
                                invoiceIN.FiscalDocumentObjectId = UUID;
                                invoiceIN.CheckAndPostInvoice(false);
                            }
                            // For each layaway with an unstamped payment posted that day, every
                            // unstamped payment is stamped with this UUID, matching the payments
                            // that were invoiced.
                            foreach (var invoiceLW in invoicesLW)
                            {
                                var payment = invoiceLW.payments;
                                foreach (var inv in payment)
                                {
                                    if (inv.postedDate >= Convert.ToDateTime(FechaCierre))
                                    {
                                        if (inv.postedDate < Convert.ToDateTime(FechaCierre).AddDays(1))
                                        {
                                            if (inv.FiscalIdLayaway == "" || inv.FiscalIdLayaway == null)
                                            {
                                                foreach (var pay in payment)
                                                {
                                                    if (pay.FiscalIdLayaway == "" || pay.FiscalIdLayaway == null)
                                                    {
                                                        pay.FiscalIdLayaway = UUID;
                                                        pay.FiscalIdLayawayGenDate = DateTime.Now;
                                                        pay.FiscalDocumentNumberLayaway = FolioFiscal;
                                                        invoiceLW.CheckAndPostInvoice(false);
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                    }                                    
                                }
                            }
                            charmInvoiceDte.IsPosted = true;
                            charmInvoiceDte.FiscalNumber = FolioFiscal;
                            charmInvoiceDte.DataReceived = resp.codigo.ToString() + "|" + resp.mensaje;
                            // resp.pdf must be valid Base64. Otherwise FromBase64String throws
                            // before the commit, and the inner catch returns the error with
                            // nothing saved.
                            charmInvoiceDte.Pdf = Convert.FromBase64String(resp.pdf);
                            byte[] invPDF = Convert.FromBase64String(resp.pdf);
                            XmlDocument invXML = new XmlDocument();
                            invXML.LoadXml(resp.xml);
                            // The stored XML is UTF-8, as the file on disk written by
                            // XmlDocument.Save with the document's own declared encoding.
                            byte[] invBYTXML = System.Text.Encoding.UTF8.GetBytes(invXML.OuterXml);
                            charmInvoiceDte.Xml = invBYTXML;
                            // The folio advances only here, after a successful stamp and before
                            // the commit, on the same "INV" series that was peeked.
                            fiscalDocumentNumberingService.GetNextInvoiceNumber("INV");
                            uow.CommitChanges();
                            returnMsg = "Factura de Ingresos generada correctamente.";
                            var facturaPath = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRutaComprobantes);
                            // Files are named with the current run date rather than the closing
                            // day, plus the folio, so folio "A-105" gives "yyyyMMdd-A-105.pdf" and
                            // a matching ".xml". The setting is used as a direct prefix, so it
                            // needs a trailing directory separator.
                            File.WriteAllBytes(facturaPath + DateTime.Now.ToString("yyyyMMdd") + "-" + FolioFiscal.ToString() + ".pdf", invPDF);
                            invXML.Save(facturaPath + DateTime.Now.ToString("yyyyMMdd") + "-" + FolioFiscal.ToString() + ".xml");

                        }
                        else
                        {
                            throw new Exception(resp.codigo.ToString() + "|" + resp.mensaje);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex, "     Error when sending document");
                        // A send error is returned as the full exception text, stack trace
                        // included, replacing any earlier message.
                        returnMsg = ex.ToString();
                    }
                }
                catch (Exception ex)
                {
                    var resp = new Respuesta();
                    resp.mensaje = ex.Message;
                    // Build errors return only the message, and this method does not log them.
                    return ex.Message;
                }
                return returnMsg;
            }
        }

        /// <summary>
        /// Builds the returns document from Return invoices fulfilled on the closing day without a
        /// UUID, and relates it to the original documents through REL lines.
        /// </summary>
        private string FGEgresosDevoluciones(string FechaCierre)
        {
            string returnMsg = "";
            GenesisFactura txtInvoice = null;
            FiscalDocumentNumberingService fiscalDocumentNumberingService = new FiscalDocumentNumberingService(_appSession);

            using (var uow = _appSession.BeginUnitOfWork())
            {
                var invoices = (from c in uow.Query<Invoice>() where (c.FiscalDocumentObjectId == null && c.fulfilledDate >= Convert.ToDateTime(FechaCierre) && c.fulfilledDate < Convert.ToDateTime(FechaCierre).AddDays(1) && (int)c.state == (int)Invoice.InvoiceState.Fulfilled && (int)c.invoiceType == (int)Invoice.InvoiceType.Return) select c);
                // Returns are not filtered any further, so any matching invoice produces a
                // document.
                if (invoices.ToList().Count < 1)
                {
                    return "No hay devoluciones por procesar.";
                }
                try
                {
                    string invType = "E";
                    string FolioFiscal = fiscalDocumentNumberingService.PeekNextInvoiceNumber("INV");
                    string[] serieFolio = FolioFiscal.Split('-');
                    // Unlike the sales document, the issue time here is the server's local
                    // DateTime.Now.
                    var fechaRegistro = DateTime.Now;
                    //COMPROBANTE
                    var COM = new Comprobante
                    {
                        Serie = serieFolio[0],
                        Folio = serieFolio[1],
                        FechaCFDI = 
                        DateTime.Parse(fechaRegistro.ToString("s")).ToString("yyyy-MM-ddTHH:mm:ss"),
                        
                    };
                    string fpagos = "";
                    decimal[,] tfpagos = new decimal[5, 2];
                    foreach (var invoice in invoices)
                    {
                        formaPago(invoice, tfpagos);                        
                    }
                    fpagos = OrdenaFPago(tfpagos);

                    COM.FormaPago = fpagos;
                    COM.CondicionesPago = "CONTADO";
                    COM.Moneda = "MXN";
                    COM.TipoComprobante = invType;
                    COM.MetodoDePago = "PUE";                    
                    COM.LugarExpedicion = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisCP);
                    COM.Observacion1 = "Factura global de Devoluciones correspondiente al: " + Convert.ToDateTime(FechaCierre).ToString("dd/MM/yyyy");
                    COM.TipoRelacion = "03";
                    string refUUID = "";
                    // UUIDRelacion starts out null and grows as a '|'-terminated list. An
                    // other-store return adds its refOtherStoreInvoiceNumber, and a local return
                    // adds the UUID of the first original invoice found through its detail lines.
                    // For example, two returns give "U1|U2|", which becomes two REL lines, and
                    // duplicates are kept.
                    foreach (Invoice invoice in invoices)
                    {
                        if (invoice.isOtherStoreReturn)
                            COM.UUIDRelacion = COM.UUIDRelacion + invoice.refOtherStoreInvoiceNumber + "|";
                        else
                        {
                            // Only the first detail with a refInvoiceDetail is used, so details
                            // pointing to other original invoices are ignored. When that original
                            // has a null FiscalDocumentNumber, nothing is added.
                            refUUID = invoice.details.Where(det => det.refInvoiceDetail != null).Select(det => det.refInvoiceDetail.Invoice.FiscalDocumentNumber).FirstOrDefault();
                            if (refUUID != null) 
                            {
                            refUUID = invoice.details.
                            Where(det => det.refInvoiceDetail != null).
                            Select(det => det.refInvoiceDetail.Invoice.FiscalDocumentObjectId).
                            FirstOrDefault();
                            // A null UUID passes this test and appends just "|", and the
                            // RemoveEmptyEntries split in FormatTXTInvoice later drops the
                            // resulting empty piece.
                            if (refUUID != "")
                                COM.UUIDRelacion = COM.UUIDRelacion + refUUID + "|";
                        }
                        }
                    }

                    //EMISOR
                    var EMI = new Emisor
                    {
                        RazonSocialEmisor = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRazon),
                        RFC = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRFC),
                        RegimenFiscal = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRegimen)
                    };

                    //RECEPTOR
                    var REC = new Receptor
                    {
                        RazonSocial = "Publico en General",
                        RFC = "XAXX010101000",
                        UsoCFDI = "P01"
                    };

                    //SUMARIO DE TOTALES
                    var totales = new Sumario();

                    List<Concepto> conceptos = new List<Concepto>();
                    List<ImpuestosTrasladadosConcepto> trasladosConc = new List<ImpuestosTrasladadosConcepto>();
                    List<TotalImpuestosTrasladados> totalTrasl = new List<TotalImpuestosTrasladados>();

                    foreach (var invoice in invoices)
                    {
                        string invvoiceRef = "";
                        if (invoice.isOtherStoreReturn)
                        {
                            invvoiceRef = invoice.refOtherStoreInvoiceNumber;
                        }                            
                        else
                        {
                            // The description names the original in the same way: the other-store
                            // number, or the original's UUID. When no detail is referenced, the
                            // value is null and the description ends with "Devolución - ".
                            invvoiceRef = invoice.details.
                            Where(det => det.refInvoiceDetail != null).
                            Select(det => det.refInvoiceDetail.Invoice.FiscalDocumentNumber).
                            FirstOrDefault();
                            if (invvoiceRef != null)
                            {
                                invvoiceRef = invoice.details.
                                Where(det => det.refInvoiceDetail != null).
                                Select(det => det.refInvoiceDetail.Invoice.FiscalDocumentObjectId).
                                FirstOrDefault();
                            }                            
                        }
                        _logger.Info(string.Format("Processing {0} / InvoiceNumber {1}",
                                    invoice.gid, invoice.invoiceNumber));
                        _logger.Info("     Sending document...");
                        // Returns use the same per-invoice aggregation as sales, with a different
                        // product key and description. Amounts pass through Math.Abs, so negative
                        // return lines become positive values in the document.
                        PrepareInvoiceDetail(invoice, conceptos, trasladosConc, totalTrasl, totales, "84111506", "Devolución - " + invvoiceRef);
                    }

                    //Totales de traslados
                    List<TotalImpuestosTrasladados> traslados = new List<TotalImpuestosTrasladados>();
                    TotalImpuestosTrasladados total = new TotalImpuestosTrasladados();
                    total.Impuesto = "002";
                    total.TipoFactor = "Tasa";
                    total.TasaoCuota = totalTrasl[0].TasaoCuota;
                    decimal ImpTotalT = new decimal();
                    foreach (TotalImpuestosTrasladados tI in totalTrasl)
                    {
                        ImpTotalT += Convert.ToDecimal(tI.Importe);
                    }
                    total.Importe = ImpTotalT.ToString("F2");
                    traslados.Add(total);

                    //Recibo
                    txtInvoice = new GenesisFactura();
                    txtInvoice.COM = COM;
                    txtInvoice.EMI = EMI;
                    txtInvoice.REC = REC;
                    txtInvoice.CON = conceptos;
                    txtInvoice.ITC = trasladosConc;
                    txtInvoice.TRA = traslados;
                    txtInvoice.SUM = totales;

                    try
                    {
                        var charmInvoiceDte = new CharmInvoiceFiscalDocument(uow)
                        {
                            comments = "FACTURA GLOBAL DE DEVOLUCIONES",
                            DateGenerated = DateTime.Now
                        };

                        var resp = new Respuesta();
                        var query = FormatTXTInvoice(txtInvoice);
                        charmInvoiceDte.DataSent = query;


                        resp = sendTxt(query);


                        // Only the returns themselves receive the UUID and folio here; the
                        // original invoices are left unchanged.
                        if (resp.codigo == "200")
                        {
                            var msg = resp.mensaje;
                            var UUID = getUUID(resp.xml);
                            foreach (var invoice in invoices)
                            {
                                invoice.FiscalDocumentNumber = FolioFiscal;
                                invoice.FiscalDocumentGenerationDate = DateTime.Now;
                                invoice.FiscalDocumentObjectId = UUID;
                                invoice.CheckAndPostInvoice(false);
                            }
                            charmInvoiceDte.IsPosted = true;
                            charmInvoiceDte.FiscalNumber = FolioFiscal;
                            charmInvoiceDte.DataReceived = resp.codigo.ToString() + "|" + resp.mensaje;
                            charmInvoiceDte.Pdf = Convert.FromBase64String(resp.pdf);
                            byte[] invPDF = Convert.FromBase64String(resp.pdf);
                            XmlDocument invXML = new XmlDocument();
                            invXML.LoadXml(resp.xml);
                            byte[] invBYTXML = System.Text.Encoding.UTF8.GetBytes(invXML.OuterXml);
                            charmInvoiceDte.Xml = invBYTXML;
                            var facturaPath = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRutaComprobantes);
                            // As in the sales document, the folio advances and changes are
                            // committed before files are written, so a disk failure leaves
                            // committed data without files.
                            fiscalDocumentNumberingService.GetNextInvoiceNumber("INV");
                            uow.CommitChanges();
                            returnMsg = "Factura de Devoluciones generada correctamente.";
                            File.WriteAllBytes(facturaPath + DateTime.Now.ToString("yyyyMMdd") + "-" + FolioFiscal.ToString() + ".pdf", invPDF);
                            invXML.Save(facturaPath + DateTime.Now.ToString("yyyyMMdd") + "-" + FolioFiscal.ToString() + ".xml");

                        }

                        else
                        {
                            throw new Exception(resp.codigo.ToString() + "|" + resp.mensaje);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex, "     Error when sending document");
                        returnMsg = ex.ToString();

                    }
                }
                catch (Exception ex)
                {
                    var resp = new Respuesta();
                    resp.mensaje = ex.Message;
                    return ex.Message;
                }
                return returnMsg;
            }
        }

        /// <summary>
        /// Builds the credit-note document. It emits one concept for each payment that already
        /// carries FiscalIdLayaway, such as those stamped by FGIngresos, on layaways fulfilled on
        /// the closing day.
        /// </summary>
        private string FGEgresosNC(string FechaCierre)
        {
            string returnMsg = "";
            GenesisFactura txtInvoice = null;
            FiscalDocumentNumberingService fiscalDocumentNumberingService = new FiscalDocumentNumberingService(_appSession);

            using (var uow = _appSession.BeginUnitOfWork())
            {
                // Selects layaways, not returns, that were fulfilled on the closing day and still
                // have no FiscalDocumentObjectId.
                var invoices = (from c in uow.Query<Invoice>() where (c.FiscalDocumentObjectId == null && c.fulfilledDate >= Convert.ToDateTime(FechaCierre) && c.fulfilledDate < Convert.ToDateTime(FechaCierre).AddDays(1) && (int)c.state == (int)Invoice.InvoiceState.Fulfilled && (int)c.invoiceType == (int)Invoice.InvoiceType.Layaway) select c);
                if (invoices.ToList().Count < 1)
                {
                    return "No hay Notas de Crédito por procesar.";
                }

                // At least one stamped payment among the selected layaways is required. Otherwise
                // the layaways keep no UUID and are selected again on a later run for the same
                // day.
                bool pagoEnLW = false;
                foreach (var invoice in invoices)
                {
                    var payment = invoice.payments;
                    foreach (var inv in payment)
                    {
                        if (inv.FiscalIdLayaway != "" && inv.FiscalIdLayaway != null)
                        {
                            pagoEnLW = true;
                            break;
                        }
                    }
                }
                if (!pagoEnLW)
                { 
                    return "No hay layaways por procesar.";
                }
                                
                try
                {
                    string invType = "E";
                    string FolioFiscal = fiscalDocumentNumberingService.PeekNextInvoiceNumber("INV");
                    string[] serieFolio = FolioFiscal.Split('-');
                    var fechaRegistro = DateTime.Now;
                    //COMPROBANTE
                    var COM = new Comprobante
                    {
                        Serie = serieFolio[0],
                        Folio = serieFolio[1],
                        FechaCFDI = 
                        DateTime.Parse(fechaRegistro.ToString("s")).ToString("yyyy-MM-ddTHH:mm:ss"),
                    };
                    string fpagos = "";
                    decimal[,] tfpagos = new decimal[5, 2];
                    foreach (var invoice in invoices)
                    {
                        formaPago(invoice, tfpagos);
                    }
                    fpagos = OrdenaFPago(tfpagos);

                    COM.FormaPago = fpagos;
                    COM.CondicionesPago = "CONTADO";
                    COM.Moneda = "MXN";
                    COM.TipoComprobante = invType;
                    COM.MetodoDePago = "PUE";                    
                    COM.LugarExpedicion = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisCP);
                    COM.Observacion1 = "Factura global de Egresos correspondiente al: " + Convert.ToDateTime(FechaCierre).ToString("dd/MM/yyyy");
                    COM.TipoRelacion = "01";
                    
                    //EMISOR
                    var EMI = new Emisor
                    {
                        RazonSocialEmisor = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRazon),
                        RFC = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRFC),
                        RegimenFiscal = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRegimen)
                    };

                    //RECEPTOR
                    var REC = new Receptor
                    {
                        RazonSocial = "Publico en General",
                        RFC = "XAXX010101000",
                        UsoCFDI = "P01"
                    };

                    //SUMARIO DE TOTALES
                    var totales = new Sumario();

                    List<Concepto> conceptos = new List<Concepto>();
                    List<ImpuestosTrasladadosConcepto> trasladosConc = new List<ImpuestosTrasladadosConcepto>();
                    List<TotalImpuestosTrasladados> totalTrasl = new List<TotalImpuestosTrasladados>();

                    // Each layaway with a stamped payment is passed on once, and
                    // PrepareInvoiceDetailForNCLW then walks all of its payments, emitting a
                    // concept for every stamped one.
                    foreach (var invoice in invoices)
                    {
                        var payment = invoice.payments;
                        foreach (var inv in payment)
                        {
                            if(inv.FiscalIdLayaway != "" && inv.FiscalIdLayaway != null)
                            {
                                _logger.Info(string.Format("Processing {0} / InvoiceNumber {1}",
                                            invoice.gid, invoice.invoiceNumber));
                                _logger.Info("     Sending document...");
                                PrepareInvoiceDetailForNCLW(invoice, conceptos, trasladosConc, totalTrasl, totales);
                                break;
                            }
                        }
                    }
                    //Totales de traslados
                    List<TotalImpuestosTrasladados> traslados = new List<TotalImpuestosTrasladados>();
                    TotalImpuestosTrasladados total = new TotalImpuestosTrasladados();
                    total.Impuesto = "002";
                    total.TipoFactor = "Tasa";
                    // The pagoEnLW check guarantees that at least one layaway was prepared, so
                    // totalTrasl has an entry for this index.
                    total.TasaoCuota = totalTrasl[0].TasaoCuota;
                    decimal ImpTotalT = new decimal();
                    foreach (TotalImpuestosTrasladados tI in totalTrasl)
                    {
                        ImpTotalT += Convert.ToDecimal(tI.Importe);
                    }
                    total.Importe = ImpTotalT.ToString("F2");
                    traslados.Add(total);

                    //Recibo
                    txtInvoice = new GenesisFactura();
                    txtInvoice.COM = COM;
                    txtInvoice.EMI = EMI;
                    txtInvoice.REC = REC;
                    txtInvoice.CON = conceptos;
                    txtInvoice.ITC = trasladosConc;
                    txtInvoice.TRA = traslados;
                    txtInvoice.SUM = totales;

                    try
                    {
                        var charmInvoiceDte = new CharmInvoiceFiscalDocument(uow)
                        {
                            comments = "FACTURA GLOBAL DE NOTAS DE CRÉDITO",
                            DateGenerated = DateTime.Now
                        };

                        var resp = new Respuesta();
                        var query = FormatTXTInvoice(txtInvoice);
                        charmInvoiceDte.DataSent = query;


                        resp = sendTxt(query);


                        if (resp.codigo == "200")
                        {
                            var msg = resp.mensaje;
                            var UUID = getUUID(resp.xml);
                            // Credit notes get the FiscalDocumentObjectId here, so the query at the
                            // top no longer selects them on a later run for the same day.
                            foreach (var invoice in invoices)
                            {
                                invoice.FiscalDocumentNumber = FolioFiscal;
                                invoice.FiscalDocumentGenerationDate = DateTime.Now;
                                invoice.FiscalDocumentObjectId = UUID;
                                invoice.CheckAndPostInvoice(false);
                            }
                            charmInvoiceDte.IsPosted = true;
                            charmInvoiceDte.FiscalNumber = FolioFiscal;
                            charmInvoiceDte.DataReceived = resp.codigo.ToString() + "|" + resp.mensaje;
                            charmInvoiceDte.Pdf = Convert.FromBase64String(resp.pdf);
                            byte[] invPDF = Convert.FromBase64String(resp.pdf);
                            XmlDocument invXML = new XmlDocument();
                            invXML.LoadXml(resp.xml);
                            byte[] invBYTXML = System.Text.Encoding.UTF8.GetBytes(invXML.OuterXml);
                            charmInvoiceDte.Xml = invBYTXML;
                            var facturaPath = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisRutaComprobantes);
                            fiscalDocumentNumberingService.GetNextInvoiceNumber("INV");
                            uow.CommitChanges();
                            returnMsg = "Factura de Notas de Crédito generada correctamente.";
                            File.WriteAllBytes(facturaPath + DateTime.Now.ToString("yyyyMMdd") + "-" + FolioFiscal.ToString() + ".pdf", invPDF);
                            invXML.Save(facturaPath + DateTime.Now.ToString("yyyyMMdd") + "-" + FolioFiscal.ToString() + ".xml");

                        }

                        else
                        {
                            throw new Exception(resp.codigo.ToString() + "|" + resp.mensaje);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex, "     Error when sending document");
                        returnMsg = ex.ToString();

                    }
                }
                catch (Exception ex)
                {
                    var resp = new Respuesta();
                    resp.mensaje = ex.Message;
                    // Only this builder logs build errors before returning the message.
                    _logger.Error(ex, "     Error when building document");
                    return ex.Message;
                }
                return returnMsg;
            }
        }
        /// <summary>
        /// Adds one concept per invoice (quantity 1, unit ACT) that sums all its detail lines, plus
        /// a matching per-concept tax and a tax total. It updates the running totales in place,
        /// always returns null, and rethrows any exception, so the caller drops the whole document.
        /// </summary>
        public GenesisFactura PrepareInvoiceDetail(Invoice invoice, List<Concepto> conceptos,
            List<ImpuestosTrasladadosConcepto> traslConc, List<TotalImpuestosTrasladados> totalTrasl, 
            Sumario totales, string claveProd, string descripcion)
        {
            GenesisFactura Conceptos = null;
            try
            {
                // desConc and impConc hold the same sum and become ValorUnitario and Importe,
                // totalDetalle becomes Descuento, and basetras is the taxable base. Each addend is
                // rounded to two decimals through an F2 string round trip before it is summed.
                decimal desConc = 0; decimal impConc = 0; decimal totalDetalle = 0; decimal basetras = 0.0000m; decimal imptras = 0.0000m;
                foreach (InvoiceDetail detail in invoice.details)
                
                {
                    // A line whose list price and sale price are both zero gets listPrice 0.01, so
                    // it adds a nonzero value. This changes the persistent detail in the caller's
                    // unit of work, so the change is saved if the caller commits.
                    if(detail.listPrice == 0.00m && detail.price == 0.00m)
                    {
                        detail.listPrice = 0.01m;
                    }
                    decimal totlP = 0;
                    // totlP decides only whether the line enters the tax base: a product whose
                    // absolute price with tax is zero adds value but no base. For gift
                    // certificates, totlP is replaced by listPrice.
                    totlP = Math.Abs(detail.product.PriceWithTax);
                    if (!String.IsNullOrWhiteSpace(detail.GiftCertificateNumber))
                    {
                        // Gift certificate lines are treated as tax-included: 116.00 / 1.16 =
                        // 100.00 per unit. They add no discount, and their tax base is the net
                        // price multiplied by qty.
                        desConc += Convert.ToDecimal(((Math.Abs((detail.listPrice / 1.16m)) * Math.Abs(detail.qty)).ToString("F2")));
                        impConc += Convert.ToDecimal(((Math.Abs((detail.listPrice / 1.16m)) * Math.Abs(detail.qty)).ToString("F2")));
                        totalDetalle += 0.0m;
                        totlP = detail.listPrice;
                    }
                    else
                    {
                        // Example for a regular line: listPrice 100, qty -2 and discountAmount 10
                        // add 200.00 to value and importe and 20.00 to the concept discount. Abs
                        // makes returns with a negative qty count the same as sales.
                        desConc += Convert.ToDecimal(((Math.Abs(detail.listPrice) * Math.Abs(detail.qty)).ToString("F2")));
                        impConc += Convert.ToDecimal(((Math.Abs(detail.listPrice) * Math.Abs(detail.qty)).ToString("F2")));
                        totalDetalle += Convert.ToDecimal(Math.Abs((detail.discountAmount) * Math.Abs(detail.qty)).ToString("F2"));
                    }
                    
                    if (totlP > 0.00m)
                    {
                        if(!String.IsNullOrWhiteSpace(detail.GiftCertificateNumber))
                            basetras += Convert.ToDecimal((Math.Abs(detail.listPrice/1.16m) * Math.Abs(detail.qty)).ToString("F2"));
                        else
                            basetras += Convert.ToDecimal(Math.Abs(detail.total).ToString("F2"));
                    }
                }

                // Quantity is always 1 and ValorUnitario equals Importe, because one concept
                // stands for the whole invoice. Plain ToString keeps the two decimals carried by
                // the rounded addends.
                var concepto = new Concepto
                {
                    ClaveProdServ = claveProd,
                    NoIdentificacion = invoice.invoiceNumber,
                    Cantidad = "1",
                    ClaveUnidad = "ACT",
                    Unidad = "",
                    Descripcion = descripcion,
                    ValorUnitario = desConc.ToString(),
                    Importe = impConc.ToString(),
                    Descuento = totalDetalle.ToString("F2")
                };
                conceptos.Add(concepto);

                // Tax is computed once on the summed base and then rounded, so a base of 180.00 at
                // a rate of 0.16 from GetTaxRate gives 28.80. The same amount is recorded both per
                // concept and in totalTrasl.
                imptras = Convert.ToDecimal((basetras * invoice.GetTaxRate()).ToString("F2"));

                var traslados = new ImpuestosTrasladadosConcepto
                {
                    Base = basetras.ToString("F2"),
                    Impuesto = "002",
                    TipoFactor = "Tasa",
                    TasaoCuota = invoice.GetTaxRate().ToString("F6"),
                    Importe = imptras.ToString("F2")
                };
                traslConc.Add(traslados);

                var totalTraslados = new TotalImpuestosTrasladados
                {
                    Impuesto = "002",
                    TipoFactor = "Tasa",
                    TasaoCuota = invoice.GetTaxRate().ToString("F6"),
                    Importe = imptras.ToString("F2")
                };
                totalTrasl.Add(totalTraslados);

                // Sumario fields are strings accumulated across invoices. Convert.ToDecimal turns
                // a null string into 0, so the first call starts from zero.
                totales.Subtotal = (Convert.ToDecimal(totales.Subtotal) + Math.Abs(Convert.ToDecimal(concepto.Importe))).ToString("F2");
                // Descuento adds invoice.GetTotalDiscount(), not the totalDetalle sum written into
                // the concept, so the two values come from different sources.
                totales.Descuento = (Convert.ToDecimal(totales.Descuento) + invoice.GetTotalDiscount()).ToString("F2");
                totales.TotalImpuestosTrasladados = (Convert.ToDecimal(totales.TotalImpuestosTrasladados) + Math.Abs(imptras)).ToString("F2");
                // Total is recomputed from the running fields on every call; for example, Subtotal
                // 200.00, Descuento 20.00 and taxes 28.80 give 208.80.
                totales.Total = (Convert.ToDecimal(totales.Subtotal) - Convert.ToDecimal(totales.Descuento) + Convert.ToDecimal(totales.TotalImpuestosTrasladados)).ToString("F2");
                return Conceptos;
            }
            catch (Exception ex)
            {
                var resp = new Respuesta();
                resp.mensaje = ex.Message;
                throw;
            }
        }
        /// <summary>
        /// Adds one "Venta" concept per layaway that covers all its payments without
        /// FiscalIdLayaway, whatever their posted date, plus the matching tax entries. Like
        /// PrepareInvoiceDetail, it updates totales in place, returns null and rethrows.
        /// </summary>
        public GenesisFactura PrepareInvoiceDetailForLW(Invoice invoice, List<Concepto> conceptos,
            List<ImpuestosTrasladadosConcepto> traslConc, List<TotalImpuestosTrasladados> totalTrasl,
            Sumario totales)
        {
            GenesisFactura Conceptos = null;

            try
            {
                // totalDetalle is never increased, so the concept discount is always "0.00" and
                // Descuento grows by zero.
                decimal desConc = 0; decimal impConc = 0; decimal totalDetalle = 0; decimal basetras = 0.0m; decimal imptras = 0.00m;

                foreach (var payment in invoice.payments)
                {
                    if (payment.FiscalIdLayaway == null || payment.FiscalIdLayaway == "")
                    {
                        // Each payment is treated as tax-included: 116.00 / 1.16 = 100.00 goes
                        // into value, importe and base alike, rounded per payment before summing.
                        // The tax is then computed on the summed base with GetTaxRate, so the
                        // divisor and the rate are independent of each other.
                        desConc += Convert.ToDecimal(Math.Abs((payment.amount) / 1.16m).ToString("F2"));
                        impConc += Convert.ToDecimal(Math.Abs((payment.amount) / 1.16m).ToString("F2"));
                        basetras += Convert.ToDecimal(Math.Abs((payment.amount) / 1.16m).ToString("F2"));
                    }                    
                }

                var concepto = new Concepto
                {
                    ClaveProdServ = "01010101",
                    NoIdentificacion = invoice.invoiceNumber,
                    Cantidad = "1",
                    ClaveUnidad = "ACT",
                    Unidad = "",
                    Descripcion = "Venta",
                    ValorUnitario = desConc.ToString(),
                    Importe = impConc.ToString(),
                    Descuento = totalDetalle.ToString("F2")
                };
                conceptos.Add(concepto);

                imptras = Convert.ToDecimal((basetras * invoice.GetTaxRate()).ToString("F2"));

                var traslados = new ImpuestosTrasladadosConcepto
                {
                    Base = basetras.ToString("F2"),
                    Impuesto = "002",
                    TipoFactor = "Tasa",
                    TasaoCuota = invoice.GetTaxRate().ToString("F6"),
                    Importe = imptras.ToString("F2")
                };
                traslConc.Add(traslados);

                var totalTraslados = new TotalImpuestosTrasladados
                {
                    Impuesto = "002",
                    TipoFactor = "Tasa",
                    TasaoCuota = invoice.GetTaxRate().ToString("F6"),
                    Importe = imptras.ToString("F2")
                };
                totalTrasl.Add(totalTraslados);

                totales.Subtotal = (Convert.ToDecimal(totales.Subtotal) + Math.Abs(Convert.ToDecimal(concepto.Importe))).ToString("F2");
                totales.Descuento = (Convert.ToDecimal(totales.Descuento) + totalDetalle).ToString("F2");
                totales.TotalImpuestosTrasladados = (Convert.ToDecimal(totales.TotalImpuestosTrasladados) + Math.Abs(imptras)).ToString("F2");
                totales.Total = (Convert.ToDecimal(totales.Subtotal) - Convert.ToDecimal(totales.Descuento) + Convert.ToDecimal(totales.TotalImpuestosTrasladados)).ToString("F2");

                return Conceptos;
            }
            catch (Exception ex)
            {
                var resp = new Respuesta();
                resp.mensaje = ex.Message;
                throw;
            }
        }
        /// <summary>
        /// Emits one credit concept and one ITC entry for each payment that carries
        /// FiscalIdLayaway, plus a single tax total for the layaway. Unlike the other preparers, it
        /// makes concepts per payment rather than per invoice, updates totales in place, returns
        /// null and rethrows.
        /// </summary>
        public GenesisFactura PrepareInvoiceDetailForNCLW(Invoice invoice, List<Concepto> conceptos,
            List<ImpuestosTrasladadosConcepto> traslConc, List<TotalImpuestosTrasladados> totalTrasl,
            Sumario totales)
        {
            GenesisFactura Conceptos = null;

            try
            {
                decimal des = 0;
                decimal imp = 0;
                decimal basetras = 0.00m;
                decimal imptras = 0.0m;
                foreach (var payment in invoice.payments)
                {
                    decimal importePagoNC = 0;
                    decimal desConc = 0;

                    if (payment.FiscalIdLayaway != null && payment.FiscalIdLayaway != "")
                    {
                        // The payment is rounded first. The base is the unrounded quotient and the
                        // tax is the remainder, so together they equal the rounded payment. For
                        // example, 100.00 gives 86.2068... and 13.7931..., written as 86.21 and
                        // 13.79.
                        importePagoNC = Convert.ToDecimal(Math.Abs(payment.amount).ToString("F2"));
                        desConc = importePagoNC /1.16m;
                        imptras = importePagoNC - desConc;

                        // The description names the income folio and date stored on the payment
                        // when it was stamped. Unidad is "Actividad" here, while the other
                        // preparers leave it empty.
                        var concepto = new Concepto
                        {
                            ClaveProdServ = "84111506",
                            NoIdentificacion = invoice.invoiceNumber,
                            Cantidad = "1",
                            ClaveUnidad = "ACT",
                            Unidad = "Actividad",
                            Descripcion = "Nota de Crédito aplicada al apartado facturado en el documento: " + payment.FiscalDocumentNumberLayaway + " de la fecha: " + Convert.ToDateTime(payment.FiscalIdLayawayGenDate).ToString("dd-MMM-yyyy"),
                            ValorUnitario = desConc.ToString("F2"),
                            Importe = desConc.ToString("F2"),
                            Descuento = "0"
                        };
                        // des and imp sum values already rounded to two decimals, so the totals
                        // agree with the printed concept lines.
                        des += Convert.ToDecimal(concepto.Importe);

                        var traslados = new ImpuestosTrasladadosConcepto
                        {
                            Base = desConc.ToString("F2"),
                            Impuesto = "002",
                            TipoFactor = "Tasa",
                            TasaoCuota = invoice.GetTaxRate().ToString("F6"),
                            Importe = imptras.ToString("F2")
                        };
                        traslConc.Add(traslados);

                        conceptos.Add(concepto);
                        imp += Convert.ToDecimal(imptras.ToString("F2"));
                        basetras += importePagoNC;
                    }                    
                }

                var totalTraslados = new TotalImpuestosTrasladados
                {
                    Impuesto = "002",
                    TipoFactor = "Tasa",
                    TasaoCuota = invoice.GetTaxRate().ToString("F6"),
                    Importe = imp.ToString("F2")
                };
                totalTrasl.Add(totalTraslados);

                totales.Subtotal = (Convert.ToDecimal(totales.Subtotal) + des).ToString("F2");
                totales.Descuento = (Convert.ToDecimal(totales.Descuento) + 0).ToString("F2");
                totales.TotalImpuestosTrasladados = (Convert.ToDecimal(totales.TotalImpuestosTrasladados) + imp).ToString("F2");
                // Total is accumulated from its own previous value here, while the other preparers
                // recompute it from Subtotal, Descuento and taxes. Within the credit-note
                // document, only this method feeds totales.
                totales.Total = (Convert.ToDecimal(totales.Total) + des - 0 + imp).ToString("F2");

                return Conceptos;
            }
            catch (Exception ex)
            {
                var resp = new Respuesta();
                resp.mensaje = ex.Message;
                throw;
            }
        }
        /// <summary>
        /// Flattens the document into the pipe-delimited text sent for stamping. It writes one COM,
        /// EMI and REC line, then each CON line followed by its ITC line, the TRA lines, one SUM
        /// line, and one REL line per related UUID. Every field ends with '|', and a null field
        /// concatenates as an empty string, so field positions stay fixed.
        /// </summary>
        private string FormatTXTInvoice(GenesisFactura txtInvoice)
        {
            var query = @"COM|" + txtInvoice.COM.Serie +
                "|" + txtInvoice.COM.Folio +
                "|" + txtInvoice.COM.FechaCFDI +
                "|" + txtInvoice.COM.FormaPago +
                "|" + txtInvoice.COM.CondicionesPago +
                "|" + txtInvoice.COM.Moneda +
                "|" + txtInvoice.COM.TipoDeCambio +
                "|" + txtInvoice.COM.TipoComprobante +
                "|" + txtInvoice.COM.MetodoDePago +
                "|" + txtInvoice.COM.LugarExpedicion +
                "|" + txtInvoice.COM.Confirmacion +
                "|" + txtInvoice.COM.Observacion1 +
                "|" + txtInvoice.COM.Observacion2 +
                "|" + txtInvoice.COM.TipoRelacion +
                "|";

            var query2 = "\nEMI|" + txtInvoice.EMI.RazonSocialEmisor +
                    "|" + txtInvoice.EMI.RFC +
                    "|" + txtInvoice.EMI.RegimenFiscal +
                    "|";

            var query3 = "\nREC|" + txtInvoice.REC.RazonSocial +
                    "|" + txtInvoice.REC.RFC +
                    "|" + txtInvoice.REC.UsoCFDI +
                    "|" + txtInvoice.REC.Calle +
                    "|" + txtInvoice.REC.NoExterior +
                    "|" + txtInvoice.REC.NoInterior +
                    "|" + txtInvoice.REC.Colonia +
                    "|" + txtInvoice.REC.Municipio +
                    "|" + txtInvoice.REC.Estado +
                    "|" + txtInvoice.REC.Pais +
                    "|" + txtInvoice.REC.CodigoPostal +
                    "|" + txtInvoice.REC.CorreoReceptor +
                    "|";

            var query4 = @"";
            // CON and ITC are paired by index, so ITC needs at least as many entries as CON; the
            // Prepare* methods add them one for one. An ITC whose Importe is null is left out, and
            // its concept then has no tax line.
            for (int i = 0; i < txtInvoice.CON.Count; i++)
            {
                query4 = query4 + "\nCON|" + txtInvoice.CON[i].ClaveProdServ +
                "|" + txtInvoice.CON[i].NoIdentificacion +
                "|" + txtInvoice.CON[i].Cantidad +
                "|" + txtInvoice.CON[i].ClaveUnidad +
                "|" + txtInvoice.CON[i].Unidad +
                "|" + txtInvoice.CON[i].Descripcion +
                "|" + txtInvoice.CON[i].ValorUnitario +
                "|" + txtInvoice.CON[i].Importe +
                "|" + txtInvoice.CON[i].Descuento +
                "|" + txtInvoice.CON[i].NumeroPedimento +
                "|" + txtInvoice.CON[i].CuentaPredial +
                "|";

                if (txtInvoice.ITC[i].Importe != null)
                {
                    query4 = query4 +
                    "\nITC|" + txtInvoice.ITC[i].Base +
                    "|" + txtInvoice.ITC[i].Impuesto +
                    "|" + txtInvoice.ITC[i].TipoFactor +
                    "|" + txtInvoice.ITC[i].TasaoCuota +
                    "|" + txtInvoice.ITC[i].Importe +
                    "|";
                }
            }

            var query5 = @"";
            // Each builder puts exactly one entry in TRA, so the document carries a single TRA
            // line.
            foreach (var tra in txtInvoice.TRA)
            {
                query5 = query5 + "\nTRA|" + tra.Impuesto +
                    "|" + tra.TipoFactor +
                    "|" + tra.TasaoCuota +
                    "|" + tra.Importe +
                    "|";
            }

            // The field order is Subtotal, Descuento, Total, transferred taxes, withheld taxes.
            // TotalImpuestosRetenidos is not set anywhere in this class.
            var query6 = "\nSUM|" + txtInvoice.SUM.Subtotal +
                    "|" + txtInvoice.SUM.Descuento +
                    "|" + txtInvoice.SUM.Total +
                    "|" + txtInvoice.SUM.TotalImpuestosTrasladados +
                    "|" + txtInvoice.SUM.TotalImpuestosRetenidos +
                    "|";

            // Related UUIDs go last. Splitting with RemoveEmptyEntries drops the empty pieces left
            // by the trailing '|' and by null references.
            if (txtInvoice.COM.UUIDRelacion != "" && txtInvoice.COM.UUIDRelacion != null)
            {
                var cfdisRelacionados = txtInvoice.COM.UUIDRelacion.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                string queryCATCfdisRel = "";
                foreach(string fiscalIds in cfdisRelacionados)
                {
                    queryCATCfdisRel = queryCATCfdisRel + "\nREL|" + fiscalIds +
                    "|";                    
                }
                return query + query2 + query3 + query4 + query5 + query6 + queryCATCfdisRel;
            }
            else
            {
                return query + query2 + query3 + query4 + query5 + query6;
            }                        
        }
        /// <summary>
        /// Sends the text to the stamping web service selected by the environment setting:
        /// "pruebas" and "produccion" use different generated proxies, and any other value makes no
        /// call, leaving the reply empty. The text travels as Base64 of its Encoding.Default bytes,
        /// and the password is sent as its MD5 hex digest.
        /// </summary>
        private dynamic sendTxt(string comprobanteB64)
        {
            var ambiente = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisAmbiente);
            var usuario = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisUsuario);
            var contrasena = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltraGenesisContrasena);

            MD5 md5Hash = MD5.Create();
            var appserv = "";
            if (ambiente == "pruebas")
            {
                var proxy = new UltraGenesis_dev.ApplicationServices();
                appserv = proxy.timbrarCFDITxt(usuario, GetMd5Hash(md5Hash, contrasena), Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(comprobanteB64)), "true");
            }
            if (ambiente == "produccion")
            {
                var proxy = new UltraGenesis_pro.ApplicationServices();
                appserv = proxy.timbrarCFDITxt(usuario, GetMd5Hash(md5Hash, contrasena), Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(comprobanteB64)), "true");
            }

            // The reply is parsed as Respuesta JSON, serialized back and parsed again, so the
            // caller receives a Respuesta through the dynamic return type.
            var response = JsonConvert.SerializeObject(JsonConvert.DeserializeObject<Respuesta>(appserv), Newtonsoft.Json.Formatting.Indented);
            return JsonConvert.DeserializeObject<Respuesta>(response);
        }

        /// <summary>
        /// Returns the MD5 of the UTF-8 bytes as 32 lowercase hex characters, two per byte via
        /// "x2", so byte 0x0A becomes "0a".
        /// </summary>
        private static string GetMd5Hash(MD5 md5Hash, string input)
        {

            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }
        /// <summary>
        /// Adds each payment's absolute amount to its row of the table supplied by the caller. A
        /// tender whose SystemPaymentType prints as "0" is classified by its parent tender's type
        /// instead. Column 1 receives the row's code, so it stays 0 only for rows no payment
        /// touched.
        /// </summary>
        private void formaPago(Invoice invoice, decimal[,] fpago)
        {
            foreach (var pagoIn in invoice.payments)
            {
                if (pagoIn.TenderType.SystemPaymentType.ToString() == "0")
                {
                    switch (pagoIn.TenderType.Parent.SystemPaymentType.ToString())
                    {
                        case "Cash":
                            // Example: cash payments of 300 and -50 leave row 0 at 350 with code
                            // 1, because Math.Abs makes refunds count the same as sales.
                            fpago[0, 0] += Math.Abs(pagoIn.amount);
                            fpago[0, 1] = 1;
                            break;
                        case "Check":
                            fpago[1, 0] += Math.Abs(pagoIn.amount);
                            fpago[1, 1] = 2;
                            break;
                        case "DebitCard":
                            fpago[2, 0] += Math.Abs(pagoIn.amount);
                            fpago[2, 1] = 3;
                            break;
                        case "CreditCard":
                            fpago[3, 0] += Math.Abs(pagoIn.amount);
                            fpago[3, 1] = 4;
                            break;
                        default:
                            fpago[4, 0] += Math.Abs(pagoIn.amount);
                            fpago[4, 1] = 5;
                            break;
                    }
                }
                else
                {
                    switch (pagoIn.TenderType.SystemPaymentType.ToString())
                    {
                        case "Cash":
                            fpago[0, 0] += Math.Abs(pagoIn.amount);
                            fpago[0, 1] = 1;
                            break;
                        case "Check":
                            fpago[1, 0] += Math.Abs(pagoIn.amount);
                            fpago[1, 1] = 2;
                            break;
                        case "DebitCard":
                            fpago[2, 0] += Math.Abs(pagoIn.amount);
                            fpago[2, 1] = 3;
                            break;
                        case "CreditCard":
                            fpago[3, 0] += Math.Abs(pagoIn.amount);
                            fpago[3, 1] = 4;
                            break;
                        default:
                            fpago[4, 0] += Math.Abs(pagoIn.amount);
                            fpago[4, 1] = 5;
                            break;
                    }
                }
                }
                        
        }
        /// <summary>
        /// Picks the payment form with the largest total, which sits in the last row after the
        /// ascending sort. Its code maps 1 to "01", 2 to "02", 3 to "28" and 4 to "04", and
        /// anything else, including 5 or an untouched 0, maps to "99".
        /// </summary>
        private string OrdenaFPago(decimal[,] fpago)
        {
            // Ordenar sorts the caller's array in place and returns that same array.
            fpago = Ordenar(fpago);
            // Example: cash 500 and credit card 300 sort with cash last, giving "01". With equal
            // totals the stable sort keeps the later row last, so cash 100 and credit card 100
            // give "04".
            switch(fpago[4,1])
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
        /// Insertion sort of the rows by column 0 in ascending order, moving both columns together.
        /// The strict &gt; comparison keeps rows with equal amounts in their original order.
        /// </summary>
        public decimal[,] Ordenar(decimal[,] fpago)
        {
            decimal temp1, temp2;
            int j;
            // Length counts all elements, so Length / 2 is the row count, which is 5 for the
            // tables built here.
            for (int i = 0; i < fpago.Length / 2; i++)
            {
                temp1 = fpago[i, 0];
                temp2 = fpago[i, 1];
                j = (i - 1);
                while ((j >= 0) && (fpago[j, 0] > temp1))
                {
                    fpago[j + 1, 0] = fpago[j, 0];
                    fpago[j + 1, 1] = fpago[j, 1];
                    j--;
                }
                fpago[j + 1, 0] = temp1;
                fpago[j + 1, 1] = temp2;
            }
            return fpago;
        }
        /// <summary>
        /// Extracts the stamp UUID from the reply XML. It takes the first cfdi:Comprobante and its
        /// first cfdi:Complemento, then returns the UUID attribute of the last
        /// tfd:TimbreFiscalDigital inside, or an empty string when there is none. A missing
        /// Comprobante or Complemento makes the cast yield null, and the next call throws.
        /// </summary>
        private string getUUID(string xml)
        {
            string returnMsg = "";
            // Re-reads the text as if its Latin-1 bytes were UTF-8, so characters that hold the
            // separate bytes of a UTF-8 sequence are joined back into single characters. Non-ASCII
            // characters that do not form valid UTF-8 become replacement characters.
            byte[] utf8bytes = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(xml);
            xml = System.Text.Encoding.UTF8.GetString(utf8bytes);

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);
            // GetElementsByTagName matches qualified names including the cfdi and tfd prefixes, so
            // a reply that uses other prefixes finds nothing.
            XmlNodeList nodes = xmlDoc.GetElementsByTagName("cfdi:Comprobante");
            XmlNodeList elements2 = ((XmlElement)nodes[0]).GetElementsByTagName("cfdi:Complemento");
            XmlNodeList elements3 = ((XmlElement)elements2[0]).GetElementsByTagName("tfd:TimbreFiscalDigital");

            foreach (XmlElement element in elements3)
            {
                returnMsg = element.GetAttribute("UUID");
            }                
            return returnMsg;
        }
        /// <summary>
        /// Quartz entry point. It runs synchronously despite the async signature, and it logs any
        /// exception instead of rethrowing it, so the returned task always completes normally.
        /// </summary>
        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                _logger.Info("Job Triggered");
                // The scheduled run closes yesterday, the closing day (an empty date does not parse).
                RunInterface(DateTime.Today.AddDays(-1).ToString());
                _logger.Info("Job Done");
            }

            catch (Exception ex)
            {
                _logger.Error(ex, "Error running SAP Ventas Job");

            }
        }
        


    }
}
