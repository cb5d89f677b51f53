/*
 * Turns a stored invoice into a JSON message, publishes it to an Amazon SNS topic, and then marks
 * the invoice as fiscally generated. GenerateFiscalDocumentForInvoice loads the invoice in its own
 * unit of work and checks customer and tax data. It then builds the message through getInvoice and
 * publishes it through PublishToTopicAsync, using credentials and a topic chosen by an environment
 * setting. For layaway invoices the send loop can run twice, first as an opening and then as a
 * payment report, and it flags payments once they are reported so later calls need new activity.
 * GetConfig and CloseoutLocation answer the host's configuration questions for this provider.
 */
using Amazon;
using Amazon.Runtime;
using Amazon.SimpleNotificationService;
using Amazon.SimpleNotificationService.Model;
using DevExpress.Xpo;
using Newtonsoft.Json;
using Galtefen.JSMS.Business.Services;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using Galtefen.JSMS.Business.FiscalDocuments.Providers.Mexico.UltraFactura40.Interface.Objects;
using Galtefen.JSMS.Business.FiscalDocuments.Services;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Constants;
using static Galtefen.JSMS.Business.Model.Invoice;
using UltraFactura40Model = Galtefen.JSMS.Business.FiscalDocuments.Providers.Mexico.UltraFactura40.Interface.Objects.UltraFactura40;

namespace Galtefen.CYDETIA.Business.FiscalDocuments.Providers.Mexico.UltraFactura40
{
    /// <summary>
    /// Implements both the generating-service and the config-provider contracts, so one instance
    /// performs generation and also answers configuration queries.
    /// </summary>
    public class UltraFactura40FiscalDocumentGeneratingService : IFiscalDocumentGeneratingService, IFiscalDocumentConfigProvider
    {
        private static NLog.Logger _logger = LogManager.GetCurrentClassLogger();

        private IAppSession _appSession;
        /// <summary>
        /// Source of every setting read here: the environment selector, the per-environment SNS
        /// credentials and topic, and the store's fiscal identity.
        /// </summary>
        private Galtefen.JSMS.Business.Services.Framework.Services.Settings.ISettingsCoordinator _settingsCoordinator;
        private IFiscalDocumentNumberingService _numberingService;

        private const int DECIMALES = 4;

        /// <summary>
        /// Only stores the dependencies; settings are read on each generation call, not here.
        /// </summary>
        public UltraFactura40FiscalDocumentGeneratingService(IAppSession appSession, Galtefen.JSMS.Business.Services.Framework.Services.Settings.ISettingsCoordinator settings, IFiscalDocumentNumberingService numberingService)
        {
            _appSession = appSession;
            _settingsCoordinator = settings;
            _numberingService = numberingService;
        }

        /// <summary>
        /// Fixed display name for this provider.
        /// </summary>
        public string Name
        {
            get
            {
                return "Ultra Factura 4.0 E-Invoicing";
            }
        }

        /// <summary>
        /// Returns null for every location, whatever Guid is passed.
        /// </summary>
        public Guid? CloseoutLocation(Guid locationGid)
        {
            return null;
        }
        /// <summary>
        /// Runs validation, message building, publishing and invoice updates inside one unit of
        /// work. Validation failures and caught exceptions both come back as FiscalJobResults.Error
        /// rather than as a thrown exception. Changes are committed only after a full success, or
        /// just before a failed publish is reported.
        /// </summary>
        public FiscalJobResults GenerateFiscalDocumentForInvoice(FiscalDocumentGenerationRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                Galtefen.JSMS.Business.Model.Invoice invoice = null;
                try
                {
                    status.StatusText = "Procesando";
                    // Looks the invoice up by gid; an unknown gid yields null and the first error
                    // below.
                    invoice = uow.Query<Galtefen.JSMS.Business.Model.Invoice>().FirstOrDefault(i => i.gid == parms.InvoiceGid);

                    if (invoice == null)
                    {
                        return FiscalJobResults.Error("No se puede encuentra la factura.");
                    }
                    // A return that already carries a fiscal object id is refused, so the same
                    // return is not sent twice; other invoice types are not checked this way.
                    if (invoice.invoiceType.ToString() == "Return" && invoice.FiscalDocumentObjectId != null)
                    {
                        return FiscalJobResults.Error("El documento fiscal ya fue generado.");
                    }
                    // A null class counts as an empty code and never matches; class code F
                    // additionally requires an identification document type and a non-blank
                    // ClientId.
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
                        else
                        {
                            if (string.IsNullOrWhiteSpace(invoice.customer.ClientId))
                            {
                                return FiscalJobResults.Error("El cliente no ha entregado alguna identificación.");
                            }
                        }
                    }

                    // Customer Validations
                    if (invoice.customer == null)
                    {
                        // Every invoice needs a customer, whatever its class; the CustomerTaxType
                        // check below reads invoice.customer without a null guard.
                        return FiscalJobResults.Error("No hay ningún cliente asociado a la transacción.");
                    }

                    // The RFC and EXT fiscal codes drive the remaining checks. RFC needs ClientId,
                    // email, UsoCFDI and a tax type, and EXT needs email and an international
                    // primary address. Any other code, or none, skips them all.
                    if (invoice.customer?.customerIdDocumentType?.FiscalCode == "RFC" &&
                        string.IsNullOrWhiteSpace(invoice.customer.ClientId))
                    {
                        return FiscalJobResults.Error("El cliente no ha entregado su RFC.");
                    }

                    if (invoice.customer?.customerIdDocumentType?.FiscalCode == "RFC" || invoice.customer?.customerIdDocumentType?.FiscalCode == "EXT")
                    {
                        if (String.IsNullOrEmpty(invoice.customer.email))
                        {
                            return FiscalJobResults.Error("Para clientes nominativos es obligatorio capturar un correo electrónico");
                        }
                    }

                    // primaryAddress is read without a null check, so an EXT customer with no
                    // primary address throws here, and the outer catch returns that as an error.
                    if (invoice.customer?.customerIdDocumentType?.FiscalCode == "EXT" && !invoice.customer.primaryAddress.internationalAddress)
                    {
                        return FiscalJobResults.Error("Para clientes extrajeros es obligatorio tener una dirección internacional");
                    }

                    if (String.IsNullOrEmpty(invoice.UsoCFDI))
                    {
                        if (invoice.customer?.customerIdDocumentType?.FiscalCode == "RFC")
                        {
                            return FiscalJobResults.Error("Debe seleccionar el Uso de CFDI");
                        }
                    }

                    // The customer is known to be non-null by this point because of the check
                    // above.
                    if (invoice.customer.CustomerTaxType  == null)
                    {
                        if (invoice.customer?.customerIdDocumentType?.FiscalCode == "RFC")
                        {
                            return FiscalJobResults.Error("No se ha especificado el régimen fiscal del cliente.");
                        }
                    }

                    // Created before any send so that the failure branch and the inner catch can
                    // both record ErrorMessage and DataReceived on it.
                    Galtefen.JSMS.Business.Model.FiscalDocuments.CharmInvoiceFiscalDocument payload = Galtefen.JSMS.Business.Model.FiscalDocuments.CharmInvoiceFiscalDocument.NewFiscalDocumentFromInvoice(invoice);
                    try
                    {
                        // Controls the loop: it stays true while another pass is needed, and only
                        // the layaway opening path leaves it true after a successful pass.
                        bool lwFirstTime = true;
                        // True while no payment has yet been reported as layaway. It is passed to
                        // getInvoice as that method's lwFirstTime argument, where it selects an
                        // opening document over a payment document.
                        bool PendingToPostLWPayments = true;

                        // For a new layaway with two unreported payments, pass one sends an
                        // opening with no payments listed and clears PendingToPostLWPayments. Pass
                        // two then sends a payment document listing both payments, flags them
                        // reported and ends the loop.
                        while (lwFirstTime)
                        {
                            // Non-layaway invoices clear both flags on entry, so they make one
                            // pass and always include their payments.
                            if (Convert.ToInt32(invoice.invoiceType) != (int)InvoiceType.Layaway)
                            {
                                lwFirstTime = false;
                                PendingToPostLWPayments = false;
                            }

                            // Inventory log rows for this invoice, newest id first, so
                            // getInvoice's first match for a product is that product's latest log
                            // entry.
                            var oldQty = uow.Query<Galtefen.JSMS.Business.Model.ProductInventoryLog>().OrderByDescending(i => i.id).Where(i => i.invoice.id == invoice.id).ToList();

                            // Any payment already reported means the layaway was opened earlier,
                            // so this send is a payment rather than an opening.
                            foreach (var item in invoice.payments)
                            {
                                if (item.IsReportedToUltraAsLW == true)
                                {
                                    PendingToPostLWPayments = false;
                                    break;
                                }
                            }

                            var invoiceToSend = new UltraFactura40Model();

                            // A layaway needs at least one payment, and at least one that is new;
                            // otherwise the call ends with an error and nothing is committed.
                            if (Convert.ToInt32(invoice.invoiceType) == (int)InvoiceType.Layaway)
                            {
                                if (invoice.payments.Count == 0)
                                {
                                    return FiscalJobResults.Error("Aún no hay pagos por procesar, intente de nuevo cuando exista al menos un pago.");
                                }

                                bool pendingPaySend = false;
                                foreach (InvoicePayment item in invoice.payments)
                                {
                                    // A payment counts as new when its flag is false or null. A
                                    // negative amount also qualifies even if the payment is
                                    // already flagged.
                                    if (item.IsReportedToUltraAsLW == false || item.IsReportedToUltraAsLW == null || item.amount < 0)
                                    {
                                        pendingPaySend = true;
                                        break;
                                    }
                                }

                                if (pendingPaySend == false)
                                {
                                    return FiscalJobResults.Error("No hay pagos nuevos por procesar, intente de nuevo cuando exista al menos un pago nuevo.");
                                }
                            }

                            // getInvoice's lwFirstTime parameter receives PendingToPostLWPayments
                            // here, not this loop's lwFirstTime variable.
                            var jsonInvoice = JsonConvert.SerializeObject(getInvoice(invoice, PendingToPostLWPayments, oldQty), Newtonsoft.Json.Formatting.Indented);
                            var data = Encoding.Default.GetBytes(jsonInvoice);
                            var jsonSend = Encoding.UTF8.GetString(data);
                            // The environment setting picks the credential and topic settings:
                            // 'pruebas' uses the Dev keys and 'produccion' the Pro keys. Any other
                            // value leaves all three empty, and the publish is attempted with
                            // those empty values.
                            var ambiente = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Ambiente);
                            var accessKey = "";
                            var secretKey = "";
                            var topicArn = "";
                            if (ambiente == "pruebas")
                            {
                                accessKey = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40AccessKeyDev);
                                secretKey = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40SecretKeyDev);
                                topicArn = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TopicARNDev);
                            }
                            else if (ambiente == "produccion")
                            {
                                accessKey = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40AccessKeyPro);
                                secretKey = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40SecretKeyPro);
                                topicArn = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TopicARNPro);
                            }
                            // The client is fixed to the us-east-1 region whatever the
                            // environment, so both configured topic ARNs are published through
                            // that region.
                            AmazonSimpleNotificationServiceClient client = new AmazonSimpleNotificationServiceClient(new BasicAWSCredentials(accessKey, secretKey), RegionEndpoint.USEast1);
                            payload.DataSent = jsonInvoice;

                            // PublishToTopicAsync has no await and blocks until Publish finishes,
                            // so the returned task is already complete here. Its status is
                            // RanToCompletion on success, or Faulted if Publish threw, because the
                            // async method stores the exception in the task instead of throwing
                            // it.
                            Task result = PublishToTopicAsync(client, topicArn, jsonInvoice);
                            if (result.Status == TaskStatus.RanToCompletion)
                            {
                                invoice.FiscalDocumentGenerated = true;
                                invoice.FiscalDocumentNumber = invoice.invoiceNumber;

                                // Formatting to a seconds-precision string and parsing it back
                                // drops the sub-second part, so 10:15:30.742 is stored as
                                // 10:15:30.
                                invoice.FiscalDocumentGenerationDate = Convert.ToDateTime(CurrentTimeInCancun().ToString("yyyy-MM-ddTHH:mm:ss"));
                                invoice.CheckAndPostInvoice(false);

                                payload.IsPosted = true;
                                payload.FiscalNumber = invoice.invoiceNumber;

                                payload.DataReceived = result.ToString();

                                invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, (result.Status.ToString()));

                                // After a payment pass (Pending already false), every payment is
                                // flagged reported and the loop ends. After the opening pass, only
                                // Pending is cleared; lwFirstTime stays true, so the loop runs
                                // again as a payment pass.
                                if (Convert.ToInt32(invoice.invoiceType) == (int)InvoiceType.Layaway && PendingToPostLWPayments == false)
                                {
                                    foreach (InvoicePayment item in invoice.payments)
                                    {
                                        item.IsReportedToUltraAsLW = true;
                                        lwFirstTime = false;
                                    }
                                }
                                else if (Convert.ToInt32(invoice.invoiceType) == (int)InvoiceType.Layaway && PendingToPostLWPayments == true)
                                {
                                    PendingToPostLWPayments = false;
                                }

                                // A layaway with zero balance is flagged for the mall report; a
                                // nonzero balance leaves that flag untouched.
                                if (Convert.ToInt32(invoice.invoiceType) == (int)InvoiceType.Layaway && invoice.balance == 0)
                                {
                                    invoice.IsReportedToMall = true;
                                }

                                // Set on every successful pass, for any invoice type.
                                invoice.IsReadOnly = true;
                            }
                            else
                            {
                                // This is the only path where a failed send still commits: the
                                // status is recorded on the payload and committed before the
                                // throw. The throw then passes through the inner catch, which
                                // overwrites ErrorMessage with this exception's message.
                                payload.ErrorMessage = result.Status.ToString();
                                payload.DataReceived = result.ToString();
                                uow.CommitChanges();
                                throw new Exception("Ocurrió un error al enviar la factura. \n Error: " + result.Status.ToString());
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Records the message on the payload for exceptions from getInvoice,
                        // publishing or the failure branch, then rethrows to the outer catch.
                        payload.ErrorMessage = e.Message;
                        throw;
                    }
                    // Reached only when the loop ends normally; this commit saves the invoice and
                    // payment changes made during the loop.
                    status.StatusText = "Saving Changes";

                    uow.CommitChanges();
                    return FiscalJobResults.Success();
                }
                catch (Exception e)
                {
                    // invoice is still null here when the failure happened during the lookup
                    // itself.
                    if (invoice != null)
                    {
                        invoice.AddLogMessage(InvoiceLog.LogEntryType.letError, "Exception " + e.Message);
                    }
                    return FiscalJobResults.Error("Exception: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Builds the outbound model from header fields, one detail per invoice line, payments
        /// unless this is a layaway opening, the customer with address and nationality, and the
        /// store identity from settings. lwFirstTime selects the opening form of a layaway, and
        /// oldQty supplies reserved quantities for zero-quantity layaway lines. Any exception is
        /// rethrown as a new Exception carrying only the original message.
        /// </summary>
        private UltraFactura40Model getInvoice(Galtefen.JSMS.Business.Model.Invoice invoice, bool lwFirstTime, List<Galtefen.JSMS.Business.Model.ProductInventoryLog> oldQty)
        {
            UltraFactura40Model invoiceToSend = null;
            try
            {
                invoiceToSend = new UltraFactura40Model();

                // The type id and description start from the invoice and can be overridden for
                // layaways, both just below and later in the detail loop.
                invoiceToSend.id = invoice.id;
                invoiceToSend.invoiceTypeId = Convert.ToInt32(invoice.invoiceType);
                invoiceToSend.invoiceTypeDesc = invoice.invoiceTypeAsString;

                // Layaway label rules: opening when lwFirstTime is true, otherwise a payment.
                // State Fulfilled (the layaway completed and picked up) overrides both and labels the document a pickup. A zero-quantity
                // line later in the method overrides all of them as a cancellation.
                if (Convert.ToInt32(invoice.invoiceType) == (int)InvoiceType.Layaway)
                {
                    if (lwFirstTime)
                    {
                        invoiceToSend.invoiceTypeId = (int)InvoiceType.Layaway;
                        invoiceToSend.invoiceTypeDesc = "Apertura Apartado";
                    }
                    else
                    {
                        invoiceToSend.invoiceTypeId = (int)InvoiceType.LayAwayPayment;
                        invoiceToSend.invoiceTypeDesc = "Abono Apartado";
                    }

                    if (Convert.ToInt32(invoice.state) == (int)InvoiceState.Fulfilled)
                    {
                        invoiceToSend.invoiceTypeId = (int)InvoiceType.LayAwayPickUp;
                        invoiceToSend.invoiceTypeDesc = "Descarga Apartado";
                    }
                }

                invoiceToSend.comments = invoice.comments;
                invoiceToSend.Subtotal = invoice.subTotal;
                invoiceToSend.Total = invoice.total;
                invoiceToSend.Tax = invoice.tax;
                invoiceToSend.TaxRate = invoice.GetTaxRate();
                invoiceToSend.stateId = Convert.ToInt32(invoice.state);
                invoiceToSend.stateDesc = invoice.stateAsString;
                invoiceToSend.previousState = Convert.ToInt32(invoice.previousState);
                invoiceToSend.previousStateDesc = invoice.previousStateAsString;
                invoiceToSend.invoiceNumber = invoice.invoiceNumber;
                invoiceToSend.invoiceNumberTemp = invoice.tempNumber;
                invoiceToSend.fulfilledDate = invoice.fulfilledDate;
                invoiceToSend.taxableSubTotal = invoice.taxableSubTotal;
                invoiceToSend.isVoided = invoice.IsVoided;
                invoiceToSend.fiscalDocumentGenerated = invoice.FiscalDocumentGenerated;
                invoiceToSend.fiscalDocumentNumber = invoice.FiscalDocumentNumber;
                invoiceToSend.fiscalDocumentGenerationDate = invoice.FiscalDocumentGenerationDate;
                invoiceToSend.isFiscalRequired = invoice.IsFiscalRequired;
                invoiceToSend.FiscalDocumentObjectId = invoice.FiscalDocumentObjectId;
                invoiceToSend.FiscalDocumentNumberConcatenated = invoice.FiscalDocumentNumberConcatenated;
                invoiceToSend.fiscalDocumentBarCodeData = invoice.FiscalDocumentBarCodeData;
                invoiceToSend.refOtherStoreInvoiceNumber = invoice.refOtherStoreInvoiceNumber;
                invoiceToSend.isOtherStoreReturn = invoice.isOtherStoreReturn;

                // soldBy stays null when there is no seller; by contrast, createdBy and modifiedBy
                // on details and payments are read without a check.
                if (invoice.soldBy != null)
                {
                    invoiceToSend.soldBy = invoice.soldBy.UserName;
                }

                // Holds the id of the last detail seen with a reference; below, only whether it is
                // positive matters.
                int refInvoiceDetailId = 0;
                List<UltraInvoiceDetail> invoiceDetails = new List<UltraInvoiceDetail>();

                foreach (InvoiceDetail item in invoice.details)
                {
                    UltraInvoiceDetail det = new UltraInvoiceDetail()
                    {
                        id = item.id,
                        createdBy = item.createdBy.UserName,
                        createdTime = item.createdTime,
                        modifiedBy = item.modifiedBy.UserName,
                        modifiedTime = item.modifiedTime,
                        qty = item.qty,
                        total = item.total,
                        listPrice = item.listPrice,
                        price = item.price,
                        taxAmount = item.taxAmount,
                        discountAmount = item.discountAmount,
                        discountPercent = item.discountPercent,
                        discountType = item.discountType.ToString(),
                        cost = item.cost
                    };

                    // For a zero-quantity layaway line, the sent qty becomes qtyOnHandReserved
                    // from the newest inventory log for the same product. If that log shows 2
                    // reserved, the line goes out with qty 2; if no log matches, qty stays 0.
                    // Either way, the whole document is relabelled as a layaway cancellation.
                    if (Convert.ToInt32(invoice.invoiceType) == (int)InvoiceType.Layaway && item.qty == 0)
                    {

                        foreach (ProductInventoryLog quantity in oldQty)
                        {
                            if (quantity.product.id == item.product.id)
                            {
                                det.qty = quantity.qtyOnHandReserved;
                                break;
                            }
                        }

                        invoiceToSend.invoiceTypeId = (int)InvoiceType.Void;
                        invoiceToSend.invoiceTypeDesc = "Cancelación de apartado";
                    }

                    // priceWithTax comes from the product's current price rather than the line; a
                    // gift certificate line replaces it below.
                    if (item.product != null)
                    {
                        det.priceWithTax = item.product.PriceWithTax;
                    }

                    UltraProduct product = new UltraProduct();

                    // Gift certificate lines are sent under a fixed external item number, with
                    // their amounts stripped of tax and rounded to four places. If GetTaxRate
                    // returns 0.16 and the line total is 116, total becomes 100.0000, taxAmount
                    // 16.0000 and priceWithTax 116; price and listPrice are divided the same way.
                    if (item.GiftCertificateNumber != null)
                    {
                        det.giftCertificateId = item.GiftCertificateNumber;

                        product.ExternalItemNumber = "000058804";
                        det.total = Math.Round(item.total / (1 + invoice.GetTaxRate()), 4);
                        det.listPrice = Math.Round(item.listPrice / (1 + invoice.GetTaxRate()), 4);
                        det.price = Math.Round(item.price / (1 + invoice.GetTaxRate()), 4);
                        det.taxAmount = Math.Round((item.total) - (item.total / (1 + invoice.GetTaxRate())), 4);
                        det.priceWithTax = item.total;
                    }
                    else
                    {
                        // Non-gift lines copy product data, so item.product must be set on them.
                        product.id = item.product.id;
                        product.description = item.product.description;
                        product.title = item.product.title;
                        product.styleNumber = item.product.styleNumber;
                        product.ean = item.product.ean;
                        product.ExternalItemNumber = item.product.ExternalItemNumber;
                    }

                    det.product = product;

                    if (item.refInvoiceDetail != null)
                    {
                        det.refInvoiceDetailId = item.refInvoiceDetail.id;
                        refInvoiceDetailId = item.refInvoiceDetail.id;
                    }

                    invoiceDetails.Add(det);
                }

                invoiceToSend.invoiceDetail = invoiceDetails;

                // The reference id and number come from the first line, in detail order, that has
                // a reference, not from the line that last set refInvoiceDetailId. If lines
                // reference different invoices, only that first invoice is sent.
                if (refInvoiceDetailId > 0)
                {
                    invoiceToSend.refInvoiceId = invoice.details.Where(det => det.refInvoiceDetail != null).Select(det => det.refInvoiceDetail.Invoice.id).FirstOrDefault();
                    invoiceToSend.refInvoiceNumber = invoice.details.Where(det => det.refInvoiceDetail != null).Select(det => det.refInvoiceDetail.Invoice.invoiceNumber).FirstOrDefault();
                }

                List<UltraInvoicePayment> invoicePayments = new List<UltraInvoicePayment>();

                // Payments are listed only for a payment pass or a non-layaway invoice; an opening
                // sends an empty list.
                if (!lwFirstTime)
                {
                    foreach (Galtefen.JSMS.Business.Model.InvoicePayment invoicePayment in invoice.payments)
                    {
                        UltraInvoicePayment payment = new UltraInvoicePayment()
                        {
                            id = invoicePayment.id,
                            amount = invoicePayment.amount,
                            createdBy = invoicePayment.createdBy.UserName,
                            createdTime = invoicePayment.createdTime,
                            modifiedBy = invoicePayment.modifiedBy.UserName,
                            modifiedTime = invoicePayment.modifiedTime,
                            posted = invoicePayment.posted,
                            postedDate = invoicePayment.postedDate,
                            type = invoicePayment.type.ToString(),
                            methodId = invoicePayment.method.Value.ToString(),
                            methodDesc = invoicePayment.method.ToString(),
                            creditCardType = invoicePayment.creditCardType.ToString(),
                            ccpApprovalCode = invoicePayment.ccpApprovalCode,
                            cpAmountTendered = invoicePayment.cpAmountTendered,
                            cpChangeDue = invoicePayment.cpChangeDue,
                            giftCertificateTypeId = invoicePayment.GiftCertificateTypeId.ToString(),
                            giftCertificateNumber = invoicePayment.GiftCertificateNumber,
                            giftCertificatePaymentRemainingBalance = invoicePayment.GiftCertificatePaymentRemainingBalance,
                            foreignCurrency = invoicePayment.ForeignCurrency,
                            foreignCurrencyCode = invoicePayment.ForeignCurrencyCode,
                            foreignCurrencyAmount = invoicePayment.ForeignCurrencyAmount,
                            foreignCurrencyExchangeRate = invoicePayment.ForeignCurrencyExchangeRate,
                            tenderTypeCode = invoicePayment.TenderType.Code,
                            tenderTypeFiscalCode = invoicePayment.TenderType.FiscalCode,
                            tenderTypeTitle = invoicePayment.TenderType.Title,
                            fullPathName = invoicePayment.TenderType.FullPathName,
                            isVoided = invoicePayment.isVoided
                        };

                        if (invoicePayment.LinkedPaymentMaster != null)
                        {
                            payment.refInvoicePaymentId = invoicePayment.LinkedPaymentMaster.id;
                        }

                        if (invoicePayment.otherType != null)
                        {
                            payment.otherType = invoicePayment.otherType.description;
                        }

                        if (Convert.ToInt32(invoice.invoiceType) == (int)InvoiceType.Layaway)
                        {
                            // For layaways a null flag is sent as false; other invoice types leave
                            // the field at its default.
                            payment.IsReportedToUltraAsLW = invoicePayment.IsReportedToUltraAsLW == null ? false : invoicePayment.IsReportedToUltraAsLW;
                        }

                        invoicePayments.Add(payment);
                    }
                }
                else
                {
                    // Only an opening reaches here, and the caller has already ensured that a
                    // layaway has at least one payment, so payments[0] exists.
                    invoiceToSend.fulfilledDate = invoice.payments[0].postedDate;
                }

                invoiceToSend.invoicePayment = invoicePayments;

                UltraCustomer customer = null;

                // A customer is mapped whenever present; Phone takes the first phone number, so
                // the customer needs at least one.
                if (invoice.customer != null)
                {
                    customer = new UltraCustomer()
                    {
                        id = invoice.customer.id,
                        FirstName = invoice.customer.firstName,
                        LastName = invoice.customer.lastName,
                        MiddleName = invoice.customer.middleName,
                        company = invoice.customer.company,
                        fullName = invoice.customer.fullName,
                        email = invoice.customer.email,
                        Phone = invoice.customer.phoneNumbers[0].number,
                        ClientId = invoice.customer.ClientId,
                        customerIdDocumentCode = invoice.customer?.customerIdDocumentType?.Code,
                        customerIdDocumentFiscalCode = invoice.customer?.customerIdDocumentType?.FiscalCode,
                        customerType = invoice.customer.CustomerType.ToString(),
                        RegimenFiscal = invoice.customer.CustomerTaxType?.Code,
                        UsoCFDI = invoice.UsoCFDI
                    };

                    // A missing identification document type maps to the general-public codes,
                    // which also skips the address block below.
                    if (invoice.customer?.customerIdDocumentType == null)
                    {
                        customer.customerIdDocumentCode = "Publico en General";
                        customer.customerIdDocumentFiscalCode = "PG";
                    }

                    UltraCustomerAddress ultraCustomerAddress = null;

                    // The address is built only for non-PG customers with a non-null address list.
                    // An empty list is rejected, while a null list leaves customerAddress and
                    // nationality unset.
                    if (customer.customerIdDocumentFiscalCode != "PG" && invoice.customer.addresses != null)
                    {

                        if (invoice.customer.addresses.Count == 0)
                        {
                            throw new Exception("El cliente no ha proporcionado ninguna dirección, debe proporcionar al menos el código postal");
                        }

                        // Always maps primaryAddress rather than an entry from the list. zipCode
                        // has leading and trailing underscores trimmed, so '775__' becomes '775'.
                        ultraCustomerAddress = new UltraCustomerAddress()
                        {
                            id = invoice.customer.primaryAddress.id,
                            address1 = invoice.customer.primaryAddress.address1,
                            address2 = invoice.customer.primaryAddress.address2,
                            address3 = invoice.customer.primaryAddress.address3,
                            zipCode = invoice.customer.primaryAddress.zipCode.Trim('_'),
                            AddressDescription = invoice.customer.primaryAddress.addressDescription,
                            internationalAddress = Convert.ToBoolean(invoice.customer.primaryAddress.internationalAddress)
                        };

                        if (invoice.customer.primaryAddress.city != null)
                        {
                            ultraCustomerAddress.cityName = invoice.customer.primaryAddress.city.name;
                        }

                        if (invoice.customer.primaryAddress.state != null)
                        {
                            ultraCustomerAddress.stateName = invoice.customer.primaryAddress.state.name;
                        }

                        if (invoice.customer.primaryAddress.country != null)
                        {
                            ultraCustomerAddress.countryName = invoice.customer.primaryAddress.country.name;
                        }

                        if (invoice.customer.primaryAddress.cityInternational != null)
                        {
                            ultraCustomerAddress.cityNameInternational = invoice.customer.primaryAddress.cityInternational.name;
                        }

                        if (invoice.customer.primaryAddress.province != null)
                        {
                            ultraCustomerAddress.provinceName = invoice.customer.primaryAddress.province.name;
                        }

                        if (invoice.customer.primaryAddress.Municipality != null)
                        {
                            ultraCustomerAddress.MunicipalityName = invoice.customer.primaryAddress.Municipality.name;
                        }

                        // International addresses take nationality from the country's FiscalCode
                        // and require a passport from CustomField3 and transport from
                        // CustomField2; domestic ones are sent as MEX.
                        if (invoice.customer.primaryAddress.internationalAddress)
                        {
                            customer.nationality = invoice.customer.primaryAddress.country.FiscalCode;

                            if (string.IsNullOrEmpty(invoice.CustomField3))
                            {
                                throw new Exception("El cliente no ha proporcionado ningún pasaporte");
                            }

                            customer.Passport = invoice.CustomField3;

                            if (string.IsNullOrEmpty(invoice.CustomField2))
                            {
                                throw new Exception("El cliente no ha proporcionado ningún medio de transporte");
                            }

                            customer.Transport = invoice.CustomField2;

                        }
                        else
                        {
                            customer.nationality = "MEX";
                        }
                    }

                    customer.customerAddress = ultraCustomerAddress;
                }

                invoiceToSend.customer = customer;

                // Store identity is read from settings on every call, and IdCaja is always sent as
                // 1.
                UltraStore store = new UltraStore()
                {
                    RazonSocial = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Razon),
                    RFC = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40RFC),
                    RegimenFiscal = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Regimen),
                    CodigoPostal = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40CP),
                    IdTiendaCharm = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TiendaCharm),
                    IdTiendaSAP = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TiendaSAP),
                    IdCaja = "1",
                    DireccionTienda = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TiendaDireccion)
                };

                invoiceToSend.store = store;

                return invoiceToSend;
            }
            catch (Exception ev)
            {
                // Rethrows with only the message, so callers see the original text but a new
                // exception type and stack trace.
                throw new Exception(ev.Message);
            }
        }

        /// <summary>
        /// Publishes one message and waits for it synchronously despite the async signature:
        /// Publish runs on a pool thread while this method spins until it finishes.
        /// </summary>
        public static async Task PublishToTopicAsync(IAmazonSimpleNotificationService client, string topicArn, string messageText)
        {
            // Fresh GUIDs for MessageGroupId and MessageDeduplicationId on every call give each
            // message its own group and deduplication key, so a FIFO topic does not collapse
            // repeated sends of the same invoice.
            var request = new PublishRequest
            {
                TopicArn = topicArn,
                Message = messageText,
                MessageGroupId = Guid.NewGuid().ToString(),
                MessageDeduplicationId = Guid.NewGuid().ToString()
            };

            Task<PublishResponse> result = Task.Run(() =>
            {
                return client.Publish(request);
            });

            // Spins on IsCompleted, keeping the calling thread busy until Publish returns or
            // throws.
            do
            {

            } while (!result.IsCompleted);

            // Reading result.Result rethrows a Publish failure as an AggregateException, and the
            // async method stores that exception in the task it returns.
            Console.WriteLine("Result: {0}", result.Result);
            Console.WriteLine("Finished.");
        }

        /// <summary>
        /// Converts the current UTC time to the zone looked up by its system id. On a host without
        /// that id, FindSystemTimeZoneById throws, and the caller reports that as an error result.
        /// </summary>
        public static DateTime CurrentTimeInCancun()
        {
            DateTime utcTime = DateTime.UtcNow;
            TimeZoneInfo cstZone = TimeZoneInfo.FindSystemTimeZoneById("SA Pacific Standard Time");
            return TimeZoneInfo.ConvertTime(utcTime, TimeZoneInfo.Utc, cstZone);
        }

        /// <summary>
        /// This provider produces no receipts; GetConfig sets both receipt flags to false, matching
        /// this.
        /// </summary>
        public FiscalJobResults GenerateReceiptForInvoice(FiscalDocumentReceiptRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Builds a fresh config with fixed values on each call; there is no await, so the task is
        /// already complete when returned.
        /// </summary>
        public async Task<FiscalDocumentGenerationServiceConfig> GetConfig()
        {
            FiscalDocumentGenerationServiceConfig fiscalDocumentConfig = new FiscalDocumentGenerationServiceConfig();
            fiscalDocumentConfig.CharmInvoiceMustBeFulfilled = true;
            fiscalDocumentConfig.AutoGenerateFiscalDocument = true;
            fiscalDocumentConfig.Enabled = true;
            fiscalDocumentConfig.CanGenerateGiftReceipts = false;
            fiscalDocumentConfig.CanGenerateRegularReceipts = false;
            // A single destination, described as MX, with an empty Gid.
            fiscalDocumentConfig.Destinations = new FiscalDocumentGenerationDestination[] {
                new FiscalDocumentGenerationDestination() {
                    Description = "MX",
                    Gid = Guid.Empty
                }
            };
            return fiscalDocumentConfig;
        }
    }
}
