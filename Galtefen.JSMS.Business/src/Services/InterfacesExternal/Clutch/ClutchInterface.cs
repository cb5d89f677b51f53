using Galtefen.Framework.Business.Services.Settings;
using Galtefen.Framework.Business;
 using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Galtefen.Charm.Constants;
using System;
using System.Globalization;
using NLog;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Clutch
{
    /// <summary>
    /// Writes the customer and completed-ticket exports as CSV files in OutputFolder, one new
    /// timestamped file per type on each run.
    /// </summary>
    public class ClutchInterface
    {
        private ISettingsCoordinator _settingsCoordinator;
        private IAppSession _appSession;

        private string _storeInternationalId;

        public const string OutputFolder = "C:\\charm\\interfaces\\clutch";

        public ClutchInterface(ISettingsCoordinator settingsCoordinator, IAppSession appSession)
        {
            _settingsCoordinator = settingsCoordinator;
            _appSession = appSession;
            // Read once at construction, so a changed store id only applies to instances created
            // afterwards. Transaction export takes its first two characters as the country, so it
            // must be at least two characters long.
            _storeInternationalId = _settingsCoordinator.system[Constants.SettingKeys.skSystemInternationalStoreId];
        }

        public string GetFileNameForType(string type)
        {
            // The timestamp has one-second resolution, so two files of the same type started
            // within the same second get the same name, and File.CreateText overwrites the earlier
            // one.
            string start = DateTime.Now.ToString("yyyyMMddHHmmss");
            // Example: type "user", store "US-CM000001", started 2016-02-12 11:57:10 gives
            // "user-US-CM000001-20160212115710.csv".
            return $"{type}-{_storeInternationalId}-{start}.csv";
        }

        public void ValidateFolderExists()
        {
            if (!Directory.Exists(OutputFolder))
            {
                Directory.CreateDirectory(OutputFolder);
            }
        }

        public void GenerateFiles()
        {
            // Transactions are written before customers. Neither call gets a date range, so each
            // covers everything from 1990-01-01 up to today.
            GenerateTransactionFileFor();
            GenerateCustomerFileFor();
        }

        public StreamWriter GetStreamWriterOfType(string type)
        {
            ValidateFolderExists();
            // CreateText truncates an existing file of the same name. The caller owns the returned
            // writer and must close it.
            return File.CreateText(Path.Combine(OutputFolder, GetFileNameForType(type)));
        }

        #region Customer File
        public void GenerateCustomerFileFor(DateTime? startDate = null, DateTime? endDate = null)
        {
            _logger.Trace($"GenerateCustomerFileFor(startDate: {startDate}, endDate: {endDate}");
            // With no start date the range begins at 1990-01-01. Both bounds are cut to whole days
            // and the end is inclusive, so a range ending today covers all of today.
            DateTime rptStartDate = (startDate.HasValue ? startDate.GetValueOrDefault().Date : new DateTime(1990, 1, 1));
            DateTime rptEndDate = (endDate.HasValue ? endDate.GetValueOrDefault().Date : DateTime.Now.Date);
            _logger.Info($"Generating For startDate: {rptStartDate}, endDate: {rptEndDate}");

            using (StreamWriter tw = GetStreamWriterOfType("user"))
            {

            tw.WriteLine("cardNumber,pin,forcePinValidation,customerCardNumber,firstName,lastName,address1,address2,city,state,postal,country,phone,email,gender,birthday,anniversary,emailOptIn,phoneOptIn,modifiedDate,signupStore,signupDate,signupTime,enrollment,childCardNumber,childCustomCardNumber");

            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                // Only ids are loaded up front, and each customer is fetched separately in the
                // loop. A customer deleted in between comes back null and is skipped with a
                // warning.
                var customerIds = (from i in uow.Query<Customer>()
                                   where
                                   i.modifiedTime.Date >= rptStartDate && i.modifiedTime.Date <= rptEndDate
                                   select i.id).ToList();

                int count = customerIds.Count();
                _logger.Info($"Found {count} customers.");
                int processed = 0;
                DateTime lastLogPost = DateTime.Now;
                foreach (int customerId in customerIds)
                {
                    Customer customer = uow.Query<Customer>().FirstOrDefault(i => i.id == customerId);

                    if (customer == null)
                    {
                        _logger.Warn("Null customer found?? ");
                        continue;
                    }

                    // cardNumber - leave empty for now, Clutch Loyalty will appropriately populate the cardNumbers based upon the content of the file
                    string cardNumber = "";

                    // pin - leave empty for now, Clutch Loyalty will appropriately populate the pin for the needed conditions, based upon the content of the file
                    string pin = "";

                    // forcePinValidation - leave empty, this has been removed and is ignored
                    string forcePinValidation = "";

                    //customerCardNumber - Customers unique ID, this should be constructed in the form of: `<storeInternationalId>-<CustomerId>` for example:  US-CM000001-123
                    string customerCardNumber = $"{this._storeInternationalId}-{customer.id}";

                    // firstName - leave empty if missing
                    string firstName = ClutchInterfaceFileGenerator.CsvField(customer.firstName ?? "");

                    // lastName - leave empty if missing
                    string lastName = ClutchInterfaceFileGenerator.CsvField(customer.lastName ?? "");

                    // address1 - Leave empty for now
                    string address1 = "";

                    // address2 - Leave empty for now
                    string address2 = "";

                    // city - Leave empty for now
                    string city = "";

                    // state - Leave empty for now
                    string state = "";

                    // postal - Leave empty for now
                    string postal = "";

                    // country - Leave empty for now
                    string country = "";

                    // phone - Leave empty for now
                    string phone = "";

                    // email - The customer's email as stored
                    string email = ClutchInterfaceFileGenerator.CsvField(customer.email);

                    // gender - Leave empty for now
                    string gender = "";

                    // birthday - Leave empty for now
                    string birthday = "";

                    // anniversary - Leave empty for now
                    string anniversary = "";

                    // emailOptIn - 1 when the customer has an email address, 0 otherwise
                    string emailOptIn = (string.IsNullOrWhiteSpace(customer.email) ? "0" : "1");

                    // phoneOptIn - Leave empty for now
                    string phoneOptIn = "";

                    // modifiedDate - Leave empty for now
                    string modifiedDate = "";

                    // signupStore - Store the customer signed up at, this store's InternationalStoreId
                    string signupStore = this._storeInternationalId;

                    // signupDate - Date the customer was created
                    string signupDate = customer.createdTime.Date.ToString("yyyy-MM-dd");

                    // signupTime - Time the customer was created
                    string signupTime = customer.createdTime.ToString("HH:mm:ss");

                    // enrollment - Leave empty for now
                    string enrollment = "";

                    // childCardNumber - Leave empty for now
                    string childCardNumber = "";

                    // childCustomCardNumber - Leave empty for now
                    string childCustomCardNumber = "";

                    // Fields are joined with commas; names and email are quoted where they hold a
                    // comma, quote or line break. A null email gives an empty field.
                    tw.WriteLine($"{cardNumber},{pin},{forcePinValidation},{customerCardNumber},{firstName},{lastName},{address1},{address2}," +
                        $"{city},{state},{postal},{country},{phone},{email},{gender}," +
                        $"{birthday},{anniversary},{emailOptIn},{phoneOptIn},{modifiedDate},{signupStore},{signupDate},{signupTime}," +
                        $"{enrollment},{childCardNumber},{childCustomCardNumber}");
                    processed++;
                    // Progress is logged at most about once every five seconds, however many rows
                    // there are.
                    if (DateTime.Now.Subtract(lastLogPost).TotalSeconds > 5)
                    {
                        _logger.Info($"Processed {processed}/{count}");
                        lastLogPost = DateTime.Now;
                    }
                    
                }

            }

            // The writer is closed here on success. If anything throws before this line, the writer
            // is still closed, but the file is left partly written.
            tw.Close();
            }
        }
        #endregion

        #region Transaction File
        public void GenerateTransactionFileFor(DateTime? startDate = null, DateTime? endDate = null)
        {
            _logger.Trace($"GenerateTransactionFileFor(startDate: {startDate}, endDate: {endDate}");
            DateTime rptStartDate = (startDate.HasValue ? startDate.GetValueOrDefault().Date : new DateTime(1990, 1, 1));
            DateTime rptEndDate = (endDate.HasValue ? endDate.GetValueOrDefault().Date : DateTime.Now.Date);
            _logger.Info($"Generating For startDate: {rptStartDate}, endDate: {rptEndDate}");

            using (StreamWriter tw = GetStreamWriterOfType("transaction"))
            {

            tw.WriteLine("orderId,transactionType,locationId,terminalId,cardId,terminalTime,orderRefId,total,orderItems,discountTotal,taxTotal,shippingTotal,country,customerCardNumber,childCardNumber,childCustomCardNumber,useParentBalancesOnly,paymentMethod,redeemBalance");

            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                // Only fulfilled invoices count, filtered by the calendar day of fulfilledDate.
                // The range is inclusive, using the same defaults as the customer export.
                var invoiceIds = (from i in uow.Query<Invoice>().Where(i => i.state == Invoice.InvoiceState.Fulfilled).Where(i => i.fulfilledDate.Date >= rptStartDate).Where(i => i.fulfilledDate.Date <= rptEndDate)
                                  select i.id).ToList();

                int count = invoiceIds.Count();
                _logger.Info($"Found {count} tickets.");
                int processed = 0;
                DateTime lastLogPost = DateTime.Now;
                foreach (int invoiceId in invoiceIds)
                {
                    Invoice invoice = uow.Query<Invoice>().FirstOrDefault(i => i.id == invoiceId);

                    if (invoice == null)
                    {
                        _logger.Warn("Null invoice found?? ");
                        continue;
                    }
                    string orderId = invoice.invoiceNumber;

                    // transactionType - Valid types are Checkout, Return.
                    string transactionType = (invoice.invoiceType == Invoice.InvoiceType.Return ? "Return" : "Checkout");

                    // locationId - Clutch Store is this stores InternationalStoreId
                    string locationId = this._storeInternationalId;

                    // terminalId - Leave empty for now
                    string terminalId = "";

                    // cardId - Leave empty for now
                    string cardId = "";

                    // terminalTime - Date - Format like this 2016-02-12T11:57:10.627-05:00 
                    string terminalTime = invoice.fulfilledDate.ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzz");

                    // orderRefId - On a return, the original InvoiceId of the transaction
                    string orderRefId = GetOrderRefId(invoice);

                    // total - Total of the order after discounts and taxes
                    string total = invoice.total.ToString("F2",CultureInfo.InvariantCulture);

                    // orderItems - Product Information
                    string orderItems = GetInvoiceItems(invoice);

                    // discountTotal - Total we've applied from discounts
                    string discountTotal = invoice.GetTotalDiscount().ToString("F2",CultureInfo.InvariantCulture);

                    // taxTotal - Total amount of taxes applied
                    string taxTotal = (invoice.tax + invoice.SecondaryTaxTotal).ToString("F2",CultureInfo.InvariantCulture);

                    // shippingTotal - Always zero
                    string shippingTotal = decimal.Zero.ToString("F2",CultureInfo.InvariantCulture);

                    // country - First two characters of this stores InternationalStoreId
                    string country = this._storeInternationalId.Substring(0, 2);

                    // customerCardNumber - Links up to the CustomerCardNumber from the import files
                    string customerCardNumber = (invoice.customer != null ? $"{this._storeInternationalId}-{invoice.customer.id}" : "");

                    // childCardNumber - Not sure of what this is so omitting it
                    string childCardNumber = "";

                    // childCustomCardNumber - Not sure of what this is so omitting it
                    string childCustomCardNumber = "";

                    // useParentBalancesOnly - Leave empty for now
                    string useParentBalancesOnly = "";

                    // paymentMethod - Payment methods to reduce the balance of
                    string paymentMethod = GetInvoicePaymentMethods(invoice.payments);

                    // redeemBalance - Leave empty for now
                    string redeemBalance = "";

                    tw.WriteLine($"{orderId},{transactionType},{locationId},{terminalId},{cardId},{terminalTime},{orderRefId},{total}," +
                        $"{orderItems},{discountTotal},{taxTotal},{shippingTotal},{country},{customerCardNumber},{childCardNumber},{childCustomCardNumber}," +
                        $"{useParentBalancesOnly},{paymentMethod},{redeemBalance}");
                    processed++;
                    if (DateTime.Now.Subtract(lastLogPost).TotalSeconds > 5)
                    {
                        _logger.Info($"Processed {processed}/{count}");
                        lastLogPost = DateTime.Now;
                    }
                }
            }

            tw.Close();
            }
        }

        public string GetOrderRefId(Invoice invoice)
        {
            if (invoice.invoiceType == Invoice.InvoiceType.Return)
            {
                // Takes the first detail line that references an earlier line, and returns that
                // line's invoice number. Gives an empty string if no such line exists or any link
                // in the chain is null.
                return invoice.details.Where(r => r.refInvoiceDetail != null).FirstOrDefault()?.refInvoiceDetail?.Invoice?.invoiceNumber ?? "";
            }
            return "";
        }

        public string GetInvoiceItems(Invoice invoice)
        {
            // Only product lines are included. Each item reads as style;qty;list price;price;0.00,
            // and items are separated by "|". Prices are made positive, so return lines show
            // positive amounts, while qty keeps its sign.
            IEnumerable<string> invoiceDetails = invoice.details.Where(d => d.widgetType == InvoiceDetail.WidgetType.Product).Select(d =>
            {
                // Example: style "AB12", qty 2, listPrice -19.5, price -15 gives
                // "AB12;2;19.50;15.00;0.00". A product line with a null product throws here.
                return $"{d.product.styleNumber};{d.qty};{Math.Abs(d.listPrice).ToString("F2",CultureInfo.InvariantCulture)};{Math.Abs(d.price).ToString("F2",CultureInfo.InvariantCulture)};0.00";
            });
            return string.Join("|", invoiceDetails);
        }

        public string GetInvoicePaymentMethods(IEnumerable<InvoicePayment> invoicePayments)
        {

            // Only posted payments count. Amounts are summed per exported type and the groups are
            // sorted by their text, e.g. "Cash;10.00|CreditCard;25.50". Several unmapped methods
            // merge into a single Other entry.
            var itms = invoicePayments.Where(ip => ip.posted).GroupBy(ip => InvoicePaymentPaymentType(ip)).Select(ip => ip.Key +
            ";" + ip.Sum(p => p.amount).ToString("F2",CultureInfo.InvariantCulture)).OrderBy(s => s);
            return string.Join("|", itms);
        }

        public string InvoicePaymentPaymentType(InvoicePayment invoicePayment)
        {
            // Any method without a value, or one not listed below, is reported as Other.
            if (invoicePayment.method.HasValue)
                switch (invoicePayment.method.GetValueOrDefault())
                {
                    case Model.InvoicePayment.InvoicePaymentMethodType.cash:
                        return "Cash";
                    case InvoicePayment.InvoicePaymentMethodType.debitCard:
                        return "DebitCard";
                    case InvoicePayment.InvoicePaymentMethodType.creditCard:
                        return "CreditCard";
                }
            return "Other";
        }
        #endregion

        private static Logger _logger = LogManager.GetCurrentClassLogger();
    }
}
