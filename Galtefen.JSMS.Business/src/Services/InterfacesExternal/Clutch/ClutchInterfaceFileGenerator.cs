/*
 * Builds two CSV export files in a fixed output folder: one of customers and one of fulfilled
 * invoices. Each file name carries its type, the store's international id and a timestamp. Both
 * generators normalise an optional date range, open the file through GetStreamWriterOfType, write
 * a header, then query matching ids inside one unit of work and reload each record to write its
 * row. Transaction rows use helper methods that flatten an invoice's product lines, its referenced
 * original invoice and its posted payments into single fields. Each run returns a
 * FileGenerationResults holding the path, the written row count and the range used.
 */
using DevExpress.Xpo;
using NLog;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Clutch
{
    public class ClutchInterfaceFileGenerator : IClutchInterfaceFileGenerator
    {
        /// <summary>
        /// Every row is joined with this separator, and only names and email pass through CsvField,
        /// so any other value containing a comma would shift the columns after it.
        /// </summary>
        private const string _colSeperator = ",";
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private ISettingsCoordinator _settingsCoordinator;
        private Framework.Services.Security.IAppSession _appSession;
        /// <summary>
        /// Files are never cleaned up here; each call adds a new timestamped file to this folder.
        /// </summary>
        public const string OutputFolder = "C:\\charm\\interfaces\\clutch";
        /// <summary>
        /// Read once, in the constructor, and reused as a file-name part, the location and
        /// enrollment store, the prefix of card numbers, and (its first two characters) the
        /// transaction country.
        /// </summary>
        string _storeInternationalId;

        public ClutchInterfaceFileGenerator(ISettingsCoordinator settingsCoordinator,
            Framework.Services.Security.IAppSession appSession
            )
        {
            _settingsCoordinator = settingsCoordinator;
            _appSession = appSession;
            _storeInternationalId = _settingsCoordinator.system[global::Galtefen.JSMS.Business.Constants.SettingKeys.skSystemInternationalStoreId];
        }

        public string GetFileNameForType(string type)
        {
            // Local time to the second, 14 digits. Two calls for the same type within one second
            // produce the same name, and File.CreateText then overwrites the earlier file.
            var now = DateTime.Now.ToString("yyyyMMddHHmmss");
            return $"{type}-{_storeInternationalId}-{now}.csv";
        }

        public void ValidateFolderExists()
        {
            // Directory.CreateDirectory also creates missing parent folders and does nothing if
            // the folder already exists.
            if (!System.IO.Directory.Exists(ClutchInterfaceFileGenerator.OutputFolder))
            {
                System.IO.Directory.CreateDirectory(ClutchInterfaceFileGenerator.OutputFolder);
            }
        }

        /// <summary>
        /// The transaction file is built first, so a missing or short store id throws there before
        /// the customer file is started. Both results are discarded.
        /// </summary>
        public void GenerateFiles()
        {
            var transResult = GenerateTransactionFileFor();
            var customerResults = GenerateCustomerFileFor();
        }

        /// <summary>
        /// The callback gets the full path before the file is opened, so the caller's results
        /// already hold a name even if creation fails. The callback's return value is ignored. The
        /// caller owns and must dispose the returned writer.
        /// </summary>
        public StreamWriter GetStreamWriterOfType(string type, Func<string,object> fileNameSetTo)
        {
            ValidateFolderExists();
            var filename = Path.Combine(OutputFolder, GetFileNameForType(type));
            fileNameSetTo(filename);
            return File.CreateText(filename);
        }

        /// <summary>
        /// Quotes a field that holds a comma, a double quote or a line break, doubling its quotes.
        /// </summary>
        internal static string CsvField(string value)
        {
            // Example: Pat, Lee becomes "Pat, Lee", and say "hi" becomes "say ""hi""". Null comes
            // back as null, which concatenates as an empty field.
            if (value == null || value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
                return value;
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        public FileGenerationResults GenerateCustomerFileFor(DateTime?startDate = null, DateTime?endDate = null)
        {
            // FileGenerated is set true before any work and is not changed later in this method.
            FileGenerationResults results = new FileGenerationResults() { FileGenerated = true, FileType = "user" };

            _logger.Trace($"GenerateCustomerFileFor(startDate: {startDate}, endDate: {endDate}");

            // By default the range runs from 1990-01-01 to today. Time parts are dropped, and the
            // query compares dates inclusively, so the whole end day is covered.
            var rptStartDate = startDate?.Date ?? new DateTime(1990, 1, 1);
            var rptEndDate = endDate?.Date ?? DateTime.Now.Date;

            // A start earlier than 1990 is raised to 1990-01-01.
            if (rptStartDate.Year < 1990)
            {
                rptStartDate = new DateTime(1990, 1, 1);
            }

            // An end year before 1990 becomes 1900-01-01. That date precedes every possible start,
            // so the query then matches no customers and only the header is written.
            if (rptEndDate.Year < 1990)
            {
                rptEndDate = new DateTime(1900, 1, 1);
            }

            results.FromReportDate = rptStartDate;
            results.ToReportDate = rptEndDate;

            _logger.Info($"Generating For startDate: {rptStartDate}, endDate: {rptEndDate}");



            // The file is created before the query runs.
            using var sw = GetStreamWriterOfType("user", s => results.FileName = s);
            //Write Header
            sw.WriteLine(
"cardNumber" + _colSeperator
+ "pin" + _colSeperator
+ "forcePinValidation" + _colSeperator
+ "customCardNumber" + _colSeperator
+ "firstName" + _colSeperator
+ "lastName" + _colSeperator
+ "address1" + _colSeperator
+ "address2" + _colSeperator
+ "city" + _colSeperator
+ "state" + _colSeperator
+ "postal" + _colSeperator
+ "country" + _colSeperator
+ "phone" + _colSeperator
+ "email" + _colSeperator
+ "gender" + _colSeperator
+ "birthday" + _colSeperator
+ "anniversary" + _colSeperator
+ "emailOptIn" + _colSeperator
+ "phoneOptIn" + _colSeperator
+ "modifiedDate" + _colSeperator
+ "signupStore" + _colSeperator
+ "signupDate" + _colSeperator
+ "signupTime" + _colSeperator
+ "enrollment" + _colSeperator
+ "childCardNumber" + _colSeperator
+ "childCustomCardNumber"
);

            using (var uow = _appSession.BeginUnitOfWork())
            {
                // Only ids are fetched here; each customer is then loaded one at a time by id
                // within the same unit of work.
                var customerIds = (from i in uow.Query<Model.Customer>()
                              where (i.modifiedTime.Date >= rptStartDate) && (i.modifiedTime.Date <= rptEndDate)
                              select i.id).ToList();

                int count = customerIds.Count();
                _logger.Info($"Found {count} customers.");


                int processed = 0;
                DateTime lastProgressLog = DateTime.Now;
                foreach (var customerId in customerIds)
                {
                    // FirstOrDefault yields null when no row matches the id any more; such ids are
                    // skipped with a warning and are not counted.
                    var cust = (from i in uow.Query<Model.Customer>() where i.id == customerId select i).FirstOrDefault();
                    if (cust == null)
                    {
                        _logger.Warn($"Null customer found?? ");
                        continue;
                    }
                    var storeCardNumber = "";
                    var customCardNumber = "";
                    var pin = "";
                    // Example: store id ABCD1234 and customer 57 give ABCD1234-57. The transaction
                    // file builds the same value, which links its rows to this file. It fills the
                    // customCardNumber column.
                    var loyaltyCardNumber = $"{_storeInternationalId}-{cust.id}";
                    var firstName = CsvField(cust.firstName ?? "");
                    var lastName = CsvField(cust.lastName ??  "");
                    var address1 = "";
                    var address2 = "";
                    var city = "";
                    var state = "";
                    var postal = "";
                    var country = "";
                    var phone = "";
                    // Names and email are quoted where they hold a comma, quote or line break.
                    var email = CsvField(cust.email);
                    var gender = "";
                    var birthday = "";
                    var anniversary = "";
                    // Email opt-in is 1 whenever the email has any non-whitespace character, and 0
                    // for null, empty or blank.
                    var emailOptIn = string.IsNullOrWhiteSpace(cust.email) ? "0" : "1";
                    var phoneOptIn = "";
                    var modifiedDate = "";
                    var enrollmentStore = _storeInternationalId;
                    // Signup date and time come from createdTime and are split across two columns.
                    // The store column always carries this store's id.
                    var enrollmentDate = cust.createdTime.Date.ToString("yyyy-MM-dd");
                    var enrollmentTime = cust.createdTime.ToString("HH:mm:ss");

                    var childCardNumber = "";
                    var childCustomCardNumber = "";
                    var enrollment = "";

                    // Fields are concatenated in header order with no quoting apart from the
                    // CsvField values above, so the row has the same 26 columns as the header.
                    sw.WriteLine(storeCardNumber + _colSeperator
    + pin + _colSeperator
    + phoneOptIn + _colSeperator
    + loyaltyCardNumber + _colSeperator
    + firstName + _colSeperator
    + lastName + _colSeperator
    + address1 + _colSeperator
    + address2 + _colSeperator
    + city + _colSeperator
    + state + _colSeperator
    + postal + _colSeperator
    + country + _colSeperator
    + phone + _colSeperator
    + email + _colSeperator
    + gender + _colSeperator
    + birthday + _colSeperator
    + anniversary + _colSeperator
    + emailOptIn + _colSeperator
    + phoneOptIn + _colSeperator
    + modifiedDate + _colSeperator
    + enrollmentStore + _colSeperator
    + enrollmentDate + _colSeperator
    + enrollmentTime + _colSeperator
    + enrollment + _colSeperator
    + childCardNumber + _colSeperator
    + childCustomCardNumber
    );

                    ++processed;
                    // Progress is logged at most about once every five seconds, however many rows
                    // are written.
                    if (DateTime.Now.Subtract(lastProgressLog).TotalSeconds > 5)
                    {
                        _logger.Info($"Processed {processed}/{count}");
                        lastProgressLog = DateTime.Now;
                    }
                }

                // Rows actually written; this can be below the id count when reloads returned
                // null.
                results.NumberOfRecords = processed;
            }

            // The stream's Name is the full path, which the upload can find under Mono too.
            results.FileName = ((FileStream) sw.BaseStream).Name;
            // Close flushes buffered rows to disk before the results are returned; the using
            // declaration then disposes the already-closed writer.
            sw.Close();
            return results;
        }

        public FileGenerationResults GenerateTransactionFileFor(DateTime? startDate= null, DateTime?endDate =null)
        {
            // These checks run only for the transaction file. The length check guarantees the
            // two-character Substring used for the country below. An id of exactly eight
            // characters passes.
            if (string.IsNullOrWhiteSpace(_storeInternationalId))
            {
                throw new global::Galtefen.JSMS.Business.Services.Framework.Services.Base.ConfigurationNeededException(100, "International ID", "Store does not have an international ID");
            }

            if (_storeInternationalId.Length < 8)
            {
                throw new global::Galtefen.JSMS.Business.Services.Framework.Services.Base.ConfigurationNeededException(101, "International Id Short", "International ID should be more than 8 characters");
            }


            // As with the customer file, FileGenerated is set true up front and is not changed
            // afterwards.
            FileGenerationResults results = new FileGenerationResults() { FileGenerated = true, FileType = "transaction" };

            _logger.Trace($"GenerateTransactionFileFor(startDate: {startDate}, endDate: {endDate}");

            // Same range rules as the customer file: 1990-01-01 to today by default, early starts
            // raised, and an end year before 1990 set to 1900 so nothing matches.
            var rptStartDate = startDate?.Date ?? new DateTime(1990, 1, 1);
            var rptEndDate = endDate?.Date ?? DateTime.Now.Date;

            if (rptStartDate.Year < 1990)
            {
                rptStartDate = new DateTime(1990, 1, 1);
            }

            if (rptEndDate.Year < 1990)
            {
                rptEndDate = new DateTime(1900, 1, 1);
            }

            results.FromReportDate = rptStartDate;
            results.ToReportDate = rptEndDate;

            _logger.Info($"Generating For startDate: {rptStartDate}, endDate: {rptEndDate}");

            using var sw = GetStreamWriterOfType("transaction", s => results.FileName = s);
            //Write Header
            sw.WriteLine(
"orderId" + _colSeperator
+ "transactionType" + _colSeperator
+ "locationId" + _colSeperator
+ "terminalId" + _colSeperator
+ "cardId" + _colSeperator
+ "terminalTime" + _colSeperator
+ "orderRefId" + _colSeperator
+ "total" + _colSeperator
+ "orderItems" + _colSeperator
+ "discountTotal" + _colSeperator
+ "taxTotal" + _colSeperator
+ "shippingTotal" + _colSeperator
+ "country" + _colSeperator
+ "customCardNumber" + _colSeperator
+ "childCardNumber" + _colSeperator
+ "childCustomCardNumber" + _colSeperator
+ "useParentBalancesOnly" + _colSeperator
+ "paymentMethod" + _colSeperator
+ "redeemBalance"

);

            using (var uow = _appSession.BeginUnitOfWork())
            {
                // Only fulfilled invoices are included, selected by the date part of fulfilledDate
                // with both ends inclusive.
                var invoiceIds = (from i in uow.Query<Model.Invoice>()
                               where (i.state == Model.Invoice.InvoiceState.Fulfilled)
                               where (i.fulfilledDate.Date >= rptStartDate) && (i.fulfilledDate.Date <= rptEndDate)
                               select i.id).ToList();

                int count = invoiceIds.Count();
                _logger.Info($"Found {count} tickets.");


                int processed = 0;
                DateTime lastProgressLog = DateTime.Now;
                foreach (var invoiceId in invoiceIds)
                {
                    // Reloads each invoice by id. An id with no match is skipped with a warning
                    // and left out of the count.
                    var invoice = (from i in uow.Query<Model.Invoice>() where i.id == invoiceId select i).FirstOrDefault();
                    if (invoice == null)
                    {
                        _logger.Warn($"Null invoice found?? ");
                        continue;
                    }
                    var orderId = invoice.invoiceNumber;
                    // Any invoice type other than Return is reported as Checkout.
                    var transactionType = invoice.invoiceType == Model.Invoice.InvoiceType.Return ? "Return" : "Checkout";

                    var locationId = _storeInternationalId;
                    var terminalId = "";
                    var cardId = "";

                    // The zzz specifier appends the UTC offset of the machine's local time zone,
                    // for example +02:00, after the milliseconds.
                    var terminalTime = invoice.fulfilledDate.ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzz");
                    var orderRefId = this.GetOrderRefId(invoice);
                    // Invariant culture keeps a dot as the decimal point regardless of machine
                    // locale, so amounts never add commas to the row. For example, 12.5 becomes
                    // 12.50.
                    var total = invoice.total.ToString("F2", CultureInfo.InvariantCulture);
                    var orderItems = this.GetInvoiceItems(invoice);
                    var discountTotal = invoice.GetTotalDiscount().ToString("F2", CultureInfo.InvariantCulture);
                    // The reported tax adds the primary tax and the secondary tax total.
                    var taxTotal = (invoice.tax + invoice.SecondaryTaxTotal).ToString("F2", CultureInfo.InvariantCulture);
                    var shippingTotal = decimal.Zero.ToString("F2", CultureInfo.InvariantCulture);
                    var country = _storeInternationalId.Substring(0,2);
                    // Empty for invoices without a customer; otherwise the same id-customer form
                    // used in the customer file.
                    var customCardNumber = invoice.customer?.id != null ? $"{_storeInternationalId}-{invoice.customer.id}" : "";
                    var childCardNumber = "";
                    var childCustomCardNumber = "";

                    var paymentMethod = GetInvoicePaymentMethods(invoice.payments);
                    var useParentBalancesOnly = "";
                    // The row ends with a separator, so the final redeemBalance column is always
                    // empty, as are useParentBalancesOnly and the child card columns.
                    sw.WriteLine(
                          orderId
                        + _colSeperator + transactionType
                        + _colSeperator + locationId
                        + _colSeperator + terminalId
                        + _colSeperator + cardId
                        + _colSeperator + terminalTime
                        + _colSeperator + orderRefId
                        + _colSeperator + total
                        + _colSeperator + orderItems
                        + _colSeperator + discountTotal
                        + _colSeperator + taxTotal
                        + _colSeperator + shippingTotal
                        + _colSeperator + country
                        + _colSeperator + customCardNumber
                        + _colSeperator + childCardNumber
                        + _colSeperator + childCustomCardNumber
                        + _colSeperator + useParentBalancesOnly
                        + _colSeperator + paymentMethod
                        + _colSeperator
                        );

                    ++processed;
                    if (DateTime.Now.Subtract(lastProgressLog).TotalSeconds > 5)
                    {
                        _logger.Info($"Processed {processed}/{count}");
                        lastProgressLog = DateTime.Now;
                    }
                }

                results.NumberOfRecords = processed;
            }

            // The stream's Name is the full path, which the upload can find under Mono too.
            results.FileName = ((FileStream) sw.BaseStream).Name;
            sw.Close();
            return results;
        }


        public string GetOrderRefId(Model.Invoice  invoice)
        {
            // For a return, the reference is the invoice number of the first detail that points
            // back to an original detail. It is empty when no detail does, and for every
            // non-return.
            if (invoice.invoiceType == Model.Invoice.InvoiceType.Return)
            {
                return (from r in invoice.details where r.refInvoiceDetail != null select r).FirstOrDefault()?.refInvoiceDetail?.Invoice?.invoiceNumber ?? "";
            }

            return "";
        }

        public string GetInvoiceItems(Model.Invoice invoice)
        {
            // Only product details are kept, each as style;qty;listPrice;price;0.00, and lines are
            // joined by pipes. Prices are made positive but qty is not. For example, a return line
            // with qty -2, list -20 and price -15 gives A12;-2;20.00;15.00;0.00.
            var invoiceItems = from d in invoice.details
                               where d.widgetType == Model.InvoiceDetail.WidgetType.Product
                               select $"{d.product.styleNumber};{d.qty};{Math.Abs(d.listPrice).ToString("F2", CultureInfo.InvariantCulture)};{Math.Abs(d.price).ToString("F2", CultureInfo.InvariantCulture)};0.00";


            return string.Join("|", invoiceItems);
        }

        public string GetInvoicePaymentMethods(IEnumerable<Model.InvoicePayment> invoicePayments)
        {
            // Unposted payments are dropped, and the rest are grouped by their mapped type so that
            // repeated methods add up.
            var paymentStrings = from ip in (from ip in invoicePayments
                                             where ip.posted
                                             select ip)
                                 group ip by InvoicePaymentPaymentType(ip) into grouped
                                 select grouped;

            // Each group becomes type;sum. For example, cash payments of 10 and 5.50 plus credit
            // 20 give Cash;15.50 and CreditCard;20.00.
            var methodAmounts = from ip in paymentStrings
                                select ip.Key + ";" + ip.Sum(p => p.amount).ToString("F2", CultureInfo.InvariantCulture);

            // Sorting the finished strings orders the groups by type name. An invoice with no
            // posted payments yields an empty field.
            var results = from s in methodAmounts
                          orderby s
                          select s;

            return string.Join("|", results);
        }

        public string InvoicePaymentPaymentType(Model.InvoicePayment  invoicePayment)
        {
            
            // Every method outside these three maps to Other, so all such payments are summed into
            // one Other entry.
            switch (invoicePayment.method)
            {
                case Model.InvoicePayment.InvoicePaymentMethodType.cash:
                    return "Cash";
                case Model.InvoicePayment.InvoicePaymentMethodType.debitCard:
                    return "DebitCard";
                case Model.InvoicePayment.InvoicePaymentMethodType.creditCard:
                    return "CreditCard";
                default:
                    return "Other";
            }
        }
    }
}
