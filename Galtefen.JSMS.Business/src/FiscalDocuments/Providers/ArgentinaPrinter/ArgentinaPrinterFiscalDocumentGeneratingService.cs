/*
 * Connects invoices to an Argentine fiscal printer reached over IP. It prints gift receipts as
 * non-fiscal documents, sends fiscal tickets built from invoice lines, posted payments and
 * customer data, lists the printers as destinations and runs a day closeout. Each public operation
 * opens its own unit of work, finds the FiscalPrinter row by gid and points a new ArPrinter at
 * that row's address and port. GenerateFiscalDocumentForInvoice builds its ticket in two steps:
 * MapTemplate supplies the header and footer lines from settings through FromSettings, then
 * MapToArPrinterTicket adds details, payments, ticket type and client data. The two invoice
 * operations report failures as FiscalJobResults errors, while CloseoutLocation throws.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Xpo;
using Newtonsoft.Json;
using Galtefen.Charm.Objects;
using Galtefen.Charm.Objects.Customers;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.Charm.PrinterInterface.Argentina;
using Galtefen.Charm.PrinterInterface.Argentina.Objects;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Reports.ReportDesigner;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Mappers;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.ReceiptTextTemplates;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.ArgentinaPrinter;

/// <summary>
/// Acts both as the generating service named "ArgentinaPrinter" and as the provider of its own
/// configuration through GetConfig.
/// </summary>
public class ArgentinaPrinterFiscalDocumentGeneratingService : IFiscalDocumentGeneratingService, IFiscalDocumentConfigProvider
{
    /// <summary>
    /// Injected collaborators that are shared by every call: the session opens units of work, the
    /// settings coordinator supplies system settings, and the generator and culture info feed
    /// receipt rendering.
    /// </summary>
    private IAppSession _appSession;
    private ISettingsCoordinator _settingsCoordinator;
    private ReceiptFromTemplateGenerator _generator;
    private ICharmCultureInfo _charmCultureInfo;

    public ArgentinaPrinterFiscalDocumentGeneratingService(IAppSession appSession, ISettingsCoordinator settings, ReceiptFromTemplateGenerator generator, ICharmCultureInfo charmCultureInfo)
    {
        _appSession = appSession;
        _settingsCoordinator = settings;
        _generator = generator;
        _charmCultureInfo = charmCultureInfo;
    }

    /// <summary>
    /// One static logger for the class; it records the serialized ticket at trace level before each
    /// print.
    /// </summary>
    private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

    public string Name => "ArgentinaPrinter";

    /// <summary>
    /// Prints the invoice as a gift receipt without a fiscal number. The invoice must be fulfilled,
    /// and the destination gid must match a FiscalPrinter row. Nothing in the unit of work is
    /// changed or committed on any path.
    /// </summary>
    public FiscalJobResults GenerateReceiptForInvoice(FiscalDocumentReceiptRequestParameters parms, FiscalDocumentGenerationStatus status)
    {
        Invoice invoice = null;
        using (var uow = _appSession.BeginUnitOfWork())
        {
            // Created before the try so that the catch block can reach the same printer and close
            // its document.
            var printer = new ArPrinter();
            try
            {
                status.StatusText = "Processing";
                
                invoice = uow.Query<Invoice>().FirstOrDefault(i => i.gid == parms.InvoiceGid);

                if (invoice == null)
                {
                    return FiscalJobResults.Error("Unable to find invoice");
                }

                if (invoice.IsInFulfilledState() == false)
                {
                    return FiscalJobResults.Error("Invoice is not fulfilled");
                }

                var fp = uow.Query<FiscalPrinter>().FirstOrDefault(fp => fp.Gid == parms.DestinationGid);

                if (fp == null)
                {
                    return FiscalJobResults.Error("Printer not found with gid");
                }

                var invoiceToReceiptModelMapper = new InvoiceToReceiptModelMapper(_settingsCoordinator, _charmCultureInfo);
                // Maps the invoice to a receipt model of gift type, passing the partial gift
                // details through so the mapper can limit the lines; the generator then renders
                // that model as text lines.
                var receipt = invoiceToReceiptModelMapper.MapInvoiceToReceipt(invoice, ReceiptTypeToPrint.Gift, parms.PartialGiftReceiptDetails);
                var giftReceiptLines = _generator.GenerateFiscalGiftReceipt(receipt);

                printer.IpAddress = fp.IpAddress;
                printer.Port = fp.Port;

                printer.BeginNonFiscalDocument();

                foreach (var line in giftReceiptLines)
                {
                    // Copied because the foreach variable cannot be reassigned, and the bold
                    // markers must be stripped before printing.
                    var actualLine = line;

                    // Blank or whitespace-only template lines are dropped rather than sent as
                    // empty printer lines.
                    if (string.IsNullOrWhiteSpace(actualLine))
                    {
                        continue;
                    }
                
                    var isBold = false;
                    // A line starting with the two characters backslash and b is printed bold.
                    // Replace removes every occurrence in the line, not only the prefix, so
                    // "\bTOTAL \b" prints as "TOTAL ".
                    if (actualLine.StartsWith("\\b"))
                    {
                        actualLine = actualLine.Replace("\\b", "");
                        isBold = true;
                    }
                
                    // Checked after the lowercase marker, so a line starting "\b\B" loses both
                    // markers and is still bold once.
                    if (actualLine.StartsWith("\\B"))
                    {
                        actualLine = actualLine.Replace("\\B", "");
                        isBold = true;
                    }
                
                    printer.PrintNonFiscalLine(actualLine, isBold);
                }

                // Clamps the copy count into 0..3 on the request object itself before closing; for
                // example 5 becomes 3 and -1 becomes 0.
                if (parms.NumberOfCopies < 0)
                {
                    parms.NumberOfCopies = 0;
                }

                if (parms.NumberOfCopies > 3)
                {
                    parms.NumberOfCopies = 3;
                }

                printer.CloseNonFiscalDocument(parms.NumberOfCopies);

                return FiscalJobResults.Success();
            }
            catch (Exception ex)
            {
                // Tries to close any open non-fiscal document with zero copies. A failure here,
                // for example when nothing was begun yet, is swallowed so that the returned
                // message is the original exception's.
                try
                {
                    printer.CloseNonFiscalDocument(0);
                }
                catch (Exception )
                {
                    
                }

                return FiscalJobResults.Error("Exception: "+ex.Message);
            }         
        }
    }

    /// <summary>
    /// Produces the fiscal document for an invoice. A manual request only records a number supplied
    /// by the caller. Otherwise a ticket is built and printed, the invoice receives the printer's
    /// fiscal number, and changes are committed. Failures are logged on the invoice and returned as
    /// errors.
    /// </summary>
    public FiscalJobResults GenerateFiscalDocumentForInvoice(FiscalDocumentGenerationRequestParameters parms, FiscalDocumentGenerationStatus status)
    {
        Invoice invoice = null;
        using (var uow = _appSession.BeginUnitOfWork())
        {
            try
            {
                status.StatusText = "Processing";
                invoice = uow.Query<Invoice>().FirstOrDefault(i => i.gid == parms.InvoiceGid);

                if (invoice == null)
                {
                    return FiscalJobResults.Error("Unable to find invoice");
                }

                // The readiness check is the invoice's own rule; this method adds only the resend
                // guard below.
                if (invoice.IsReadyForFiscalDocument() == false)
                {
                    return FiscalJobResults.Error("Invoice is not ready for fiscal document.");
                }

                // A second generation is refused unless the allow-resending system setting is
                // true; the setting defaults to false when missing.
                if (invoice.FiscalDocumentGenerated
                    && _settingsCoordinator.system.getSettingAsBool(
                        SettingKeys.skSystemFiscalInterfaceAllowResending,
                        false) == false)
                {
                    return FiscalJobResults.Error("Fiscal Document already generated");
                }

                // The fiscal document record is filled along each path: manual number, data sent,
                // printer number or error details.
                var fiscalDoc = CharmInvoiceFiscalDocument.NewFiscalDocumentFromInvoice(invoice);

                // The manual path never looks up or contacts a printer, and it does not call
                // CheckAndPostInvoice as the printer path does; it marks both the document and the
                // invoice with the given number and commits straight away.
                if (parms.IsManual)
                {
                    fiscalDoc.IsManual = true;
                    fiscalDoc.FiscalNumber = parms.FiscalDocumentNumber;
                    fiscalDoc.IsPosted = true;
                    
                    invoice.FiscalDocumentNumber = parms.FiscalDocumentNumber;
                    invoice.FiscalDocumentGenerationDate = DateTime.Now;
                    invoice.FiscalDocumentGenerated = true;
                    invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo,"Manual Fiscal Document Generation");
                    invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo,"Using "+invoice.FiscalDocumentNumber+" as number.");
                    uow.CommitChanges();
                    
                    return FiscalJobResults.Success();
                }

                var fp = uow.Query<FiscalPrinter>().FirstOrDefault(fp => fp.Gid == parms.DestinationGid);

                if (fp == null)
                {
                    return FiscalJobResults.Error("Printer not found with gid");
                }

                var invoiceToReceiptModelMapper = new InvoiceToReceiptModelMapper(_settingsCoordinator, _charmCultureInfo);
                // The regular receipt model is used only by MapTemplate; the ticket details come
                // from the invoice itself in MapToArPrinterTicket.
                var receipt = invoiceToReceiptModelMapper.MapInvoiceToReceipt(invoice, ReceiptTypeToPrint.Regular, null);

                var ticketData = new ArPrinterTicket();
                ticketData.Template = MapTemplate(receipt);
                MapToArPrinterTicket(invoice, ticketData);

                var printer = new ArPrinter();
                printer.IpAddress = fp.IpAddress;
                printer.Port = fp.Port;

                // The same JSON text is written to the invoice log and the trace log and stored as
                // the document's DataSent, so all three show exactly what was sent.
                var ticketDataText = JsonConvert.SerializeObject(ticketData);
                invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo,"Requesting Fiscal Document");
                invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo,"TicketData = "+ticketDataText);
                _logger.Trace("Sending ticket to printer -> " + ticketDataText);

                status.StatusText = "Sending data to printer";
                fiscalDoc.DataSent = ticketDataText;
                try
                {
                    // The printer returns the fiscal number as a string; the invoice is changed
                    // only after this call returns.
                    var fiscalNumberString = printer.PrintTicket(ticketData, parms.NumberOfCopies);

                    invoice.FiscalDocumentGenerated = true;
                    invoice.FiscalDocumentNumber = fiscalNumberString;
                    invoice.FiscalDocumentGenerationDate = DateTime.Now;
                    // Posting happens after the fiscal fields are set, so the invoice already
                    // carries its number when CheckAndPostInvoice runs.
                    invoice.CheckAndPostInvoice(false);

                    fiscalDoc.IsPosted = true;
                    fiscalDoc.FiscalNumber = fiscalNumberString;
                }
                catch (ArPrinterDocumentGenerationException ex)
                {
                    fiscalDoc.ErrorMessage = ex.Message;
                    fiscalDoc.FiscalNumber = ex.DocumentNumber;
                    throw;
                }
                catch (Exception ex)
                {
                    fiscalDoc.ErrorMessage = ex.Message;
                    throw;
                }

                // Committed only on success; failures reach the commit in the outer catch instead.
                status.StatusText = "Saving Changes";
                uow.CommitChanges();

                return FiscalJobResults.Success();
            }
            catch (Exception ex)
            {
                // The invoice is null when the exception came before or during its lookup, and
                // then nothing is logged. Otherwise the error log entry and any pending changes in
                // this unit of work are committed, and a commit failure is ignored.
                if (invoice != null)
                {
                    invoice.AddLogMessage(InvoiceLog.LogEntryType.letError,"Exception "+ex.Message);
                    try
                    {
                        uow.CommitChanges();
                    }
                    catch (Exception )
                    {
                        
                    }
                    
                }
                
                return FiscalJobResults.Error("Exception: "+ex.Message);
            }
         
        }
    }

    /// <summary>
    /// Fills ticket details and payments from the invoice, then chooses the ticket type from the
    /// invoice class code. Client data is attached only when a customer exists and the class rules
    /// below require it. Details and Payments are deferred LINQ queries, so they are evaluated when
    /// the ticket is enumerated, for example on serialization.
    /// </summary>
    public void MapToArPrinterTicket(Invoice invoice, ArPrinterTicket ticket)
    {
        // Details are sorted by product type, and lines without a product sort as Discount.
        // Absolute values make return lines print as positive amounts. Example: list 100, price
        // 80, qty -2 gives qty 2 and discount (100-80)*2 = 40. Rates are sent as percentages, so
        // 0.21 becomes 21. UnitPrice adds per-unit taxes: list 100 with tax 42 over qty 2 gives
        // 100 + 21 = 121, plus any secondary tax per unit.
        ticket.Details = invoice.details
            .OrderBy(d => d.product?.productType ?? Galtefen.JSMS.Business.Model.ProductType.Discount)
            .Select(td =>
            {
                return new ArPrinterTicketDetail
                {
                    ItemDescription = string.IsNullOrWhiteSpace(td.description) ? td.product?.styleNumber : td.description,
                    ItemNumber = td.product?.styleNumber,
                    ItemQty = Math.Abs(td.qty),
                    LineItemDiscount = (Math.Abs(td.listPrice) - Math.Abs(td.price)) * Math.Abs(td.qty),
                    TaxRate1 = td.taxable ? invoice.taxTable.rate * 100 : 0,
                    TaxRate2 = (td.Taxable2 && td.taxable) ? invoice.taxTable.SecondaryTaxRate * 100 : 0,
                    UnitPrice = Math.Abs(td.listPrice) + Math.Abs(td.taxAmount / td.qty) +
                                Math.Abs(td.SecondaryTaxAmount / td.qty),
                };
            });
        // Only posted payments are sent. Type stays null when the tender's fiscal code matches
        // none of the known kinds.
        ticket.Payments = invoice.payments.Where(p => p.posted).Select(tp => new ArPrinterTicketPayment()
        {
            Amount = tp.amount,
            Descrip = tp.TenderType?.Title,
            Type = MapCharmPaymentType(tp.TenderType)
        });

        // The threshold setting defaults to 0, which makes every FacturaB and NotaCreditoB qualify
        // for client data.
        var inRequiredRange = false;
        var minRange = _settingsCoordinator.system.getSettingAsDecimal(
            SettingKeys.skSystemFiscalInterfaceArgentinaRequireCustomerInfoForFacturaBOver, 0);

        // "A" classes always carry client data, and "B" classes carry it from the threshold up. A
        // credit note compares its absolute total, so with a threshold of 1000 a NotaB total of
        // -1500 qualifies. Any other code leaves TicketType unassigned here and sends no client
        // data.
        switch (invoice.Class?.Code)
        {
            case "FacA":
                ticket.TicketType = ArPrinterTicketType.FacturaA;
                inRequiredRange = true;
                break;
            case "FacB":
                ticket.TicketType = ArPrinterTicketType.FacturaB;
                inRequiredRange = invoice.total >= minRange;
                break;
            case "NotaA":
                ticket.TicketType = ArPrinterTicketType.NotaCreditoA;
                inRequiredRange = true;
                break;
            case "NotaB":
                ticket.TicketType = ArPrinterTicketType.NotaCreditoB;
                inRequiredRange = Math.Abs(invoice.total) >= minRange;
                break;
        }

        if (invoice.customer != null && inRequiredRange)
        {
            ticket.ClientData = new ArPrinterClientData();
            // Business customers are named by company and all others by full name.
            if (invoice.customer.CustomerType == CustomerType.BusinessEntity)
            {
                ticket.ClientData.RazonSocial = invoice.customer.company;
            }
            else
            {
                ticket.ClientData.RazonSocial = invoice.customer.fullName;
            }

            // A customer without a tax type passes an empty code, which falls through to
            // ConsumedorFinal.
            ticket.ClientData.ResponsabilidadIVA =
                MapClientTaxTypeFromFiscalCode(invoice.customer.CustomerTaxType?.FiscalCode ?? "");
            ticket.ClientData.Domicilio = invoice.customer.primaryAddress?.ToString();
            ticket.ClientData.NumeroDocument = invoice.customer.ClientId;
            ticket.ClientData.TipoDocumento =
                MapClientDocumentTypeFromFiscalCode(invoice.customer.customerIdDocumentType?.FiscalCode);

            // Dashes and spaces are stripped from the document number, so "12-345 6" is sent as
            // "123456".
            if (!string.IsNullOrWhiteSpace(ticket.ClientData?.NumeroDocument))
            {
                ticket.ClientData.NumeroDocument = ticket.ClientData?.NumeroDocument?.Replace("-", "").Replace(" ", "");
            }

        }
    }

    /// <summary>
    /// Matches the tender's fiscal code case-insensitively against three known values. A null
    /// tender or fiscal code becomes an empty string and, like any other unmatched code, yields
    /// null.
    /// </summary>
    public ArPrinterPaymentType? MapCharmPaymentType(TenderType tender)
    {
        string? fiscalCode = tender?.FiscalCode ?? "";

        if (fiscalCode.ToLower() == "tarjetadecredito")
        {
            return ArPrinterPaymentType.TARJETA_DE_CREDITO;
        }

        if (fiscalCode.ToLower() == "tarjetadedebito")
        {
            return ArPrinterPaymentType.TARJETA_DE_DEBITO;
        }

        if (fiscalCode.ToLower() == "efectivo")
        {
            return ArPrinterPaymentType.EFECTIVO;
        }

        return null;
    }

    /// <summary>
    /// Compares the code case-insensitively against the known document kinds. A null or
    /// unrecognized code maps to None.
    /// </summary>
    public ArPrinterClientDocumentType MapClientDocumentTypeFromFiscalCode(string? code)
    {
        if (code == null)
        {
            return ArPrinterClientDocumentType.None;
        }

        if (code.ToUpper() == "CUIT")
        {
            return ArPrinterClientDocumentType.Cuit;
        }

        if (code.ToUpper() == "CUIL")
        {
            return ArPrinterClientDocumentType.Cuil;
        }

        if (code.ToUpper() == "LE")
        {
            return ArPrinterClientDocumentType.Le;
        }

        if (code.ToUpper() == "LC")
        {
            return ArPrinterClientDocumentType.Lc;
        }

        if (code.ToUpper() == "DNI")
        {
            return ArPrinterClientDocumentType.Dni;
        }

        if (code.ToUpper() == "PASAPORTE")
        {
            return ArPrinterClientDocumentType.Pasaporte;
        }

        if (code.ToUpper() == "CI")
        {
            return ArPrinterClientDocumentType.Ci;
        }

        return ArPrinterClientDocumentType.None;
    }

    /// <summary>
    /// Maps a one-letter tax responsibility code case-insensitively. A null or unrecognized code
    /// falls back to ConsumedorFinal, the same result as "C".
    /// </summary>
    public ArPrinterResponsabilidadIVA MapClientTaxTypeFromFiscalCode(string code)
    {
        if (code == null)
        {
            return ArPrinterResponsabilidadIVA.ConsumedorFinal;
        }

        if (code.ToUpper() == "I")
        {
            return ArPrinterResponsabilidadIVA.ResponsableInscripto;
        }

        if (code.ToUpper() == "E")
        {
            return ArPrinterResponsabilidadIVA.ResponsableExento;
        }

        if (code.ToUpper() == "A")
        {
            return ArPrinterResponsabilidadIVA.NoResponsable;
        }

        if (code.ToUpper() == "C")
        {
            return ArPrinterResponsabilidadIVA.ConsumedorFinal;
        }

        if (code.ToUpper() == "T")
        {
            return ArPrinterResponsabilidadIVA.NoCategorizado;
        }

        if (code.ToUpper() == "M")
        {
            return ArPrinterResponsabilidadIVA.Monotributo;
        }

        if (code.ToUpper() == "S")
        {
            return ArPrinterResponsabilidadIVA.MonotributoSocial;
        }

        if (code.ToUpper() == "V")
        {
            return ArPrinterResponsabilidadIVA.Eventual;
        }

        if (code.ToUpper() == "W")
        {
            return ArPrinterResponsabilidadIVA.EventualSocial;
        }

        return ArPrinterResponsabilidadIVA.ConsumedorFinal;
    }
    
    
    /// <summary>
    /// Fills each fixed zone slot from a pair of system settings, one for the text and one for the
    /// attributes. The slots written are 2 fantasia lines, 4 issuer address lines, 3 lines in each
    /// header zone, and 4 and 6 lines in the two footer zones.
    /// </summary>
    public ArPrinterReceiptLineTemplate MapTemplate(RDStoreReceipt receipt)
    {
        var template = new ArPrinterReceiptLineTemplate();

        template.ZonaFantasia[0] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaFantasia1Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaFantasia1attr);
        template.ZonaFantasia[1] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaFantasia2Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaFantasia2attr);

        template.ZonaDomicilioEmisor[0] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor1Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor1attr);
        template.ZonaDomicilioEmisor[1] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor2Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor2attr);
        template.ZonaDomicilioEmisor[2] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor3Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor3attr);
        template.ZonaDomicilioEmisor[3] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor4Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor4attr);
        
        template.Zona1Encabezado[0] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Encabezado1Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Encabezado1attr);
        template.Zona1Encabezado[1] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Encabezado2Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Encabezado2attr);
        template.Zona1Encabezado[2] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Encabezado3Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Encabezado3attr);

        template.Zona2Encabezado[0] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Encabezado1Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Encabezado1attr);
        template.Zona2Encabezado[1] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Encabezado2Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Encabezado2attr);
        template.Zona2Encabezado[2] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Encabezado3Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Encabezado3attr);
        
        template.Zona1Cola[0] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola1Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola1attr);
        template.Zona1Cola[1] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola2Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola2attr);
        template.Zona1Cola[2] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola3Text, SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola3attr);
        template.Zona1Cola[3] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola4Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola4attr);

        template.Zona2Cola[0] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola1Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola1attr);
        template.Zona2Cola[1] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola2Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola2attr);
        template.Zona2Cola[2] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola3Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola3attr);
        template.Zona2Cola[3] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola4Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola4attr);
        template.Zona2Cola[4] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola5Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola5attr);
        template.Zona2Cola[5] = FromSettings(SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola6Text,SettingKeys.skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola6attr);

        return template;
    }

    /// <summary>
    /// The line text is the raw setting value, and the attribute setting is parsed by
    /// ReceiptTextLine.SetAttributes.
    /// </summary>
    public ReceiptTextLine FromSettings(string textKey, string attrKey, RDStoreReceipt receipt = null)
    {
        var line = new ReceiptTextLine("");
        line.Text = _settingsCoordinator.system[textKey];
        line.SetAttributes(_settingsCoordinator.system[attrKey]);
        return line;
    }
    
    /// <summary>
    /// Advertises fixed capabilities: gift receipts can be generated but regular receipts cannot,
    /// invoices must be fulfilled, nothing is generated automatically, and printers are overridden.
    /// Every FiscalPrinter row is listed as a destination, identified by its gid and named after
    /// the printer.
    /// </summary>
    public async Task<FiscalDocumentGenerationServiceConfig> GetConfig()
    {
        var settings = new FiscalDocumentGenerationServiceConfig();
        settings.CharmInvoiceMustBeFulfilled = true;
        settings.AutoGenerateFiscalDocument = false;
        settings.Enabled = true;
        settings.OverridePrinters = true;
        settings.CanGenerateGiftReceipts = true;
        settings.CanGenerateRegularReceipts = false;
        
        using (var uow = _appSession.BeginUnitOfWork())
        {
            settings.Destinations = uow.Query<FiscalPrinter>().Select(fp => new FiscalDocumentGenerationDestination
            {
                Gid = fp.Gid,
                Description = fp.Name,
            }).ToList();
        }
        
        return settings;
    }

    /// <summary>
    /// Closes the fiscal day on the given printer. The printer's report totals are copied, along
    /// with the full report as JSON, into a new FiscalCloseoutResults created in the same unit of
    /// work, and its gid is returned after the commit. An unknown destination throws instead of
    /// returning null.
    /// </summary>
    public Guid? CloseoutLocation(Guid destinationGid)
    {
        using (var uow = _appSession.BeginUnitOfWork())
        {
            var fp = uow.Query<FiscalPrinter>().FirstOrDefault(fp => fp.Gid == destinationGid);

            if (fp == null)
            {
                throw new Exception("Printer not found with gid");
            }
            
            var printer = new ArPrinter();
            printer.IpAddress = fp.IpAddress;
            printer.Port = fp.Port;

            var report = printer.CloseDay();
            var jsonReport = JsonConvert.SerializeObject(report);

            var closeout = new FiscalCloseoutResults(uow);
            closeout.LocationGid = destinationGid;
            closeout.NumberOfInvoices = report.FacturaCantidadEmitidos;
            closeout.TotalInvoiceAmount = report.FacturaTotal;
            closeout.NumberOfCreditNotes = report.NotaDeCreditoCantidadEmitidos;
            closeout.TotalCreditNotesAmount = report.NotaDeCreditoTotal;
            closeout.SourceDoc = jsonReport;
            closeout.ReportDate = report.Fecha;
            
            uow.CommitChanges();
            return closeout.Gid;
        }
    }
    
}
