/*
 * Builds DevExpress XtraReport receipts from report templates stored in the database, binds them
 * to receipt models made from invoices or gift cards, and then returns, exports, prints or
 * previews them. Each Get method creates a ReportData over the lazily started XPO session, reads
 * the template bytes, deserializes the report and sets its DataSource to a one-item RDCollection.
 * Store and gift receipts are mapped by the injected InvoiceToReceiptModelMapper, while void
 * receipts and gift card receipts are mapped by private methods here. The Print, Show and export
 * methods call the Get methods again each time, so every call reloads the template and rebuilds
 * the model. The new methods return models filled only with literal values and touch no data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Reports.ReportDesigner;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Data;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Reports.ReportDesigner.Models;
using System.Drawing.Printing;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Mappers;
using DevExpress.XtraPrinting;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Services.Reports
{
    public class ReportManager
    {
        /// <summary>
        /// Application session; its BeginUnitOfWork supplies the XPO session the first time
        /// XpoSession is read.
        /// </summary>
        private IAppSession _appSession;

        /// <summary>
        /// Assigned only by GetFirstVendor; the report methods create their own local ReportData
        /// and never read this field.
        /// </summary>
        private ReportData _data;
        /// <summary>
        /// Backing field for XpoSession; it stays null until the first read or until a caller
        /// assigns a session.
        /// </summary>
        private DevExpress.Xpo.Session _xpoSession;
        /// <summary>
        /// Settings source for the store name, address and phone that the local mappers copy onto
        /// each receipt.
        /// </summary>
        private ISettingsCoordinator _settings;

        /// <summary>
        /// Builds store and gift receipt models; void and gift card receipts do not use it.
        /// </summary>
        private InvoiceToReceiptModelMapper _modelMapper;

        /// <summary>
        /// Copied onto each gift card receipt by mapToGiftCard, so it must be set before
        /// GetGiftCardReceipt or the print and show methods that call it.
        /// </summary>
        public bool ShowGiftCardDetails { get; set; }

        public DevExpress.Xpo.Session XpoSession
        {
            get {
                // The first read begins one unit of work and every later read reuses it, so all
                // ReportData instances and mapped objects from this manager share a single session
                // unless the setter replaces it.
                if (_xpoSession == null) _xpoSession = _appSession.BeginUnitOfWork();
                return _xpoSession;
            }
            set { _xpoSession = value; }
        }

        /// <summary>
        /// Takes every dependency from the caller; no session is opened until XpoSession is first
        /// read.
        /// </summary>
        public ReportManager(IAppSession s, ISettingsCoordinator settings, InvoiceToReceiptModelMapper modelMapper)
        {
            _appSession = s;
            _settings = settings;
            _modelMapper = modelMapper;
        }

        /// <summary>
        /// Convenience overload that builds the settings coordinator from the same session and
        /// resolves the mapper from the service locator.
        /// </summary>
        public ReportManager(IAppSession s)
            : this(s, new SettingsCoordinator(s), ServiceLocator.Resolve<InvoiceToReceiptModelMapper>())
        {
        }

        /// <summary>
        /// Replaces _data with a new ReportData on the shared session on each call and returns what
        /// it reports as the first vendor.
        /// </summary>
        public int GetFirstVendor()
        {
            _data = new ReportData(XpoSession);
            return _data.getFirstVendor();
        }

        /// <summary>
        /// Needs no invoice or database. It holds one detail line where qty 4 at 99.99 gives the
        /// stated total 399.96, and one cash payment where 50.00 tendered minus 25.00 change gives
        /// the 25.00 payment.
        /// </summary>
        public RDStoreReceipt newRDStoreReceipt()
        {
            RDStoreReceipt rsr = new RDStoreReceipt()
            {
                Balance = 9999.99M,
                Clerk = "Sales Assocate A",
                CurrentPaymentType = "Credit Card",
                CustomerAddress1 = "12345 Main Street Apt#102B",
                CustomerFullCityStateZip = "Hialeah, Florida 33333",
                CustomerFullName = "Mr. Testing A Tester, Esq.",
                CustomerPhoneNumber = "(555) 010-0100",
                InvoiceNumber = "S2011121545854564",
                Shipping = 0.0M,
                StoreAddress1 = "999 Main Street USA",
                StoreFullCityStateZip = "Pembroke Pines, Florida 33332",
                StoreName = "Sample Jewelers, Inc.",
                StorePhoneNumber = "(555) 010-0199",
                SubTotal = 13235.12M,
                Tax = 235.23M,
                Total = 100000.00M,
                PaymentsTotal = 900.99M
            };

            RDCashPayment rcp = new RDCashPayment()
            {
                Balance = 25.00M,
                CashAmountTendered = 50.00M,
                CashChangeReceived = 25.00M,
                CashPaymentAmount = 25.00M

            };

            RDInvoiceDetail d = new RDInvoiceDetail()
            {
                Price = 99.99M,
                ProductDescription = "Ixmezo Everlasting Love Bead",
                ProductStyleNumber = "790323A",
                qty = 4,
                total = 399.96M
            };

            rsr.InvoiceDetails.Add(d);
            rsr.CashPayments.Add(rcp);

            return rsr;
        }

        /// <summary>
        /// Same literal layout as newRDStoreReceipt but typed as a void receipt, and without
        /// PaymentsTotal.
        /// </summary>
        public RDVoidReceipt newRDVoidReceipt()
        {
            RDVoidReceipt rsr = new RDVoidReceipt()
            {
                Balance = 9999.99M,
                Clerk = "Sales Assocate A",
                CurrentPaymentType = "Credit Card",
                CustomerAddress1 = "12345 Main Street Apt#102B",
                CustomerFullCityStateZip = "Hialeah, Florida 33333",
                CustomerFullName = "Mr. Testing A Tester, Esq.",
                CustomerPhoneNumber = "(555) 010-0100",
                InvoiceNumber = "S2011121545854564",
                Shipping = 0.0M,
                StoreAddress1 = "999 Main Street USA",
                StoreFullCityStateZip = "Pembroke Pines, Florida 33332",
                StoreName = "Sample Jewelers, Inc.",
                StorePhoneNumber = "(555) 010-0199",
                SubTotal = 13235.12M,
                Tax = 235.23M,
                Total = 100000.00M
            };

            RDCashPayment rcp = new RDCashPayment()
            {
                Balance = 25.00M,
                CashAmountTendered = 50.00M,
                CashChangeReceived = 25.00M,
                CashPaymentAmount = 25.00M

            };

            RDInvoiceDetail d = new RDInvoiceDetail()
            {
                Price = 99.99M,
                ProductDescription = "Ixmezo Everlasting Love Bead",
                ProductStyleNumber = "790323A",
                qty = 4,
                total = 399.96M
            };

            rsr.InvoiceDetails.Add(d);
            rsr.CashPayments.Add(rcp);

            return rsr;
        }

        /// <summary>
        /// Returns null when no void template is stored, so callers that use the result directly
        /// receive a null report.
        /// </summary>
        public XtraReport GetVoidReceipt(Invoice invoice)
        {
            var data = new ReportData(XpoSession);
            ReportTemplate template = data.GetVoidReceiptTemplate();

            if (template == null)
                return null;

            // The stored byte array is wrapped in a MemoryStream and deserialized with the
            // loadState flag set to true.
            XtraReport report = XtraReport.FromStream(new MemoryStream(template.report), true);

            RDVoidReceipt rsr = new RDVoidReceipt();
            rsr = mapInvoiceToVoidReceipt(invoice);

            // The report binds to a one-item collection. It uses the same "Store Receipt" name as
            // the store receipt, so the template sees the same data member name.
            report.DataSource = new RDCollection<RDVoidReceipt>("Store Receipt") { rsr };

            return report;
        }

        /// <summary>
        /// Unlike GetVoidReceipt, the template here is used without a null check, so a missing
        /// store template surfaces as an exception from this call rather than as a null report.
        /// </summary>
        public XtraReport GetStoreReceipt(Invoice invoice)
        {
            var data = new ReportData(XpoSession);

            XtraReport report = XtraReport.FromStream(new MemoryStream(data.GetStoreReceiptTemplate().report), true);
            RDStoreReceipt rsr = new RDStoreReceipt();

            // The injected mapper builds a Regular receipt with no partial gift details; all
            // invoice-to-receipt logic for this report lives in that mapper.
            rsr = _modelMapper.MapInvoiceToReceipt(invoice, ReceiptTypeToPrint.Regular, null);

            report.DataSource = new RDCollection<RDStoreReceipt>("Store Receipt") { rsr };

            return report;
        }

        /// <summary>
        /// Always renders the store receipt, whatever the invoice state. The caller owns the
        /// returned stream.
        /// </summary>
        public MemoryStream getReportAsPdfMemoryStream(Invoice invoice)
        {
            var stream = new MemoryStream();
            GetStoreReceipt(invoice).ExportToPdf(stream);

            // Rewinds after export so the caller reads the PDF from its first byte rather than
            // from the end of the written data.
            stream.Seek(0, SeekOrigin.Begin);

            return stream;
        }

        /// <summary>
        /// Chooses the template by invoice state: a Voided invoice renders the void receipt and any
        /// other state renders the store receipt.
        /// </summary>
        public MemoryStream getReportAsPngMemoryStream(Invoice invoice)
        {
            var stream = new MemoryStream();

            if (invoice.state != Invoice.InvoiceState.Voided)
            {
                GetStoreReceipt(invoice).ExportToImage(stream, System.Drawing.Imaging.ImageFormat.Png);
            }
            else
            {
                GetVoidReceipt(invoice).ExportToImage(stream, System.Drawing.Imaging.ImageFormat.Png);
            }

            // Rewinds so the PNG bytes can be read from the start.
            stream.Seek(0, SeekOrigin.Begin);

            return stream;
        }

        /// <summary>
        /// The printer name goes straight to Print, with an empty string as the default. Any
        /// exception, including one from building the report, ends the call with nothing printed
        /// and nothing reported.
        /// </summary>
        public void PrintVoidReceipt(Invoice invoice, string printer = "")
        {
            try
            {
                ReportPrintTool printTool = new ReportPrintTool(GetVoidReceipt(invoice));
                printTool.Print(printer);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Prints the store receipt to the named printer.
        /// </summary>
        public void PrintStoreReceipt(Invoice invoice, string printer = "")
        {
            try
            {
                ReportPrintTool printTool = new ReportPrintTool(GetStoreReceipt(invoice));
                printTool.Print(printer);
            }
            catch (Exception)
            {
                // On a print failure the report is built a second time, reloading the template and
                // remapping the invoice, and shown in a preview dialog. An exception here leaves
                // this method.
                GetStoreReceipt(invoice).ShowPreviewDialog();
            }
        }

        /// <summary>
        /// Same load-and-bind path as GetStoreReceipt, but with the gift template and the Gift
        /// receipt type. partialDetails may be null and is passed to the mapper unchanged.
        /// </summary>
        public XtraReport GetStoreGiftReceipt(Galtefen.JSMS.Business.Model.Invoice invoice, IEnumerable<PartialGiftReceiptDetailDTO> partialDetails)
        {
            var data = new ReportData(XpoSession);

            XtraReport report = XtraReport.FromStream(new MemoryStream(data.GetStoreGiftReceiptTemplate().report), true);
            RDStoreReceipt rsr = new RDStoreReceipt();

            rsr = _modelMapper.MapInvoiceToReceipt(invoice, ReceiptTypeToPrint.Gift, partialDetails);

            report.DataSource = new RDCollection<RDStoreReceipt>("Store Gift Receipt") { rsr };

            return report;
        }

        /// <summary>
        /// With showPreview set, the modal preview opens first and the receipt is printed after it
        /// closes. All exceptions are swallowed, so a failure while building or previewing also
        /// skips printing.
        /// </summary>
        public void PrintOrShowStoreGiftReceipt(Invoice invoice, bool showPreview, string printer = "", IEnumerable<PartialGiftReceiptDetailDTO> partialDetails = null)
        {
            try
            {
                if (showPreview)
                {
                    GetStoreGiftReceipt(invoice, partialDetails).ShowPreviewDialog();
                }

                // Builds the gift receipt again for printing instead of reusing the previewed
                // report.
                PrintStoreGiftReceipt(invoice, printer, partialDetails);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Has no exception handling; template, mapping and printer errors reach the caller.
        /// </summary>
        public void PrintStoreGiftReceipt(Invoice invoice, string printer = "", IEnumerable<PartialGiftReceiptDetailDTO> partialDetails = null)
        {
            ReportPrintTool printTool = new ReportPrintTool(GetStoreGiftReceipt(invoice, partialDetails));
            printTool.Print(printer);
        }

        /// <summary>
        /// Binds a gift card receipt mapped from the card number to the gift card template; the
        /// template is used without a null check.
        /// </summary>
        public XtraReport GetGiftCardReceipt(string giftCardNumber)
        {
            var data = new ReportData(XpoSession);

            XtraReport report = XtraReport.FromStream(new MemoryStream(data.GetGiftCardReceiptTemplate().report), true);

            RDGiftCardReceipt rsr = new RDGiftCardReceipt();
            rsr = mapToGiftCard(giftCardNumber);

            report.DataSource = new RDCollection<RDGiftCardReceipt>("Gift Card Receipt") { rsr };

            return report;
        }

        /// <summary>
        /// Prints to the named printer and falls back to a preview on failure, like
        /// PrintStoreReceipt.
        /// </summary>
        public void PrintGiftCardReceipt(string giftCardNumber, string printer = "")
        {
            try
            {
                ReportPrintTool printTool = new ReportPrintTool(GetGiftCardReceipt(giftCardNumber));
                printTool.Print(printer);
            }
            catch (Exception)
            {
                //if error, then show preview
                GetGiftCardReceipt(giftCardNumber).ShowPreviewDialog();
            }
        }

        /// <summary>
        /// Prints the store receipt with no exception handling, so every failure propagates to the
        /// caller.
        /// </summary>
        public void printOrDie(Invoice invoice, string printer = "")
        {
            var report = GetStoreReceipt(invoice);
            var reportPrintTool = new ReportPrintTool(report);
            reportPrintTool.Print(printer);
        }

        /// <summary>
        /// Returns the same output as the non-voided branch of getReportAsPngMemoryStream, but
        /// always uses the store receipt, even for a voided invoice.
        /// </summary>
        public Stream getImage(Invoice invoice)
        {
            MemoryStream ms = new MemoryStream();
            GetStoreReceipt(invoice).ExportToImage(ms, System.Drawing.Imaging.ImageFormat.Png);
            // Rewinds so readers start at the beginning of the image.
            ms.Seek(0, SeekOrigin.Begin);

            return ms;
        }

        /// <summary>
        /// Opens a preview of a freshly built void receipt; a missing void template gives a null
        /// report here.
        /// </summary>
        public void ShowVoidedReceipt(Invoice invoice)
        {
            GetVoidReceipt(invoice).ShowPreviewDialog();
        }

        /// <summary>
        /// Opens a preview of a freshly built store receipt.
        /// </summary>
        public void ShowStoreReceipt(Invoice invoice)
        {
            GetStoreReceipt(invoice).ShowPreviewDialog();
        }

        /// <summary>
        /// Opens a preview of a freshly built gift receipt; partialDetails defaults to null as in
        /// the print methods.
        /// </summary>
        public void ShowStoreGiftReceipt(Invoice invoice, IEnumerable<PartialGiftReceiptDetailDTO> partialDetails = null)
        {
            GetStoreGiftReceipt(invoice, partialDetails).ShowPreviewDialog();
        }

        /// <summary>
        /// Opens a preview of a freshly built gift card receipt.
        /// </summary>
        public void ShowGiftCardReceipt(string giftCardNumber)
        {
            GetGiftCardReceipt(giftCardNumber).ShowPreviewDialog();
        }

        /// <summary>
        /// Builds the gift card receipt from the certificate found by number, with store details
        /// taken from system settings.
        /// </summary>
        RDGiftCardReceipt mapToGiftCard(string giftCardNumber)
        {
            var data = new ReportData(XpoSession);
            GiftCertificate gc = data.getGiftCardLogByNumber(giftCardNumber);

            RDGiftCardReceipt rgrc = new RDGiftCardReceipt();
            rgrc.Balance = gc.balance;
            rgrc.SerialNumber = gc.serialNumber;
            rgrc.StoreAddress1 = _settings.system[SettingKeys.skSystemStoreAddress1];
            rgrc.StoreFullCityStateZip = _settings.system[SettingKeys.skSystemStoreCityStateZip];
            rgrc.StoreName = _settings.system[SettingKeys.skSystemStoreName];
            rgrc.StorePhoneNumber = _settings.system[SettingKeys.skSystemStorePhone];
            rgrc.ShowGiftCardDetails = ShowGiftCardDetails;

            // Copies only posted log entries, in the collection's order. Each becomes a line with
            // amount, timestamp, description, and invoice id as the reference number.
            foreach (var gscle in gc.giftCertificateLogEntries)
            {
                if (gscle.posted)
                {
                    RDGiftCardLog gscl = new RDGiftCardLog();
                    gscl.Amount = gscle.amount;
                    gscl.Date = gscle.timeStamp;
                    gscl.Description = gscle.SimpleDescription;
                    gscl.ReferenceNumber = gscle.InvoiceId;

                    rgrc.GiftCardPaymentDetails.Add(gscl);
                }
            }

            return rgrc;
        }

        /// <summary>
        /// Literal gift card receipt with a balance and store details only; it has no log lines.
        /// </summary>
        public RDGiftCardReceipt newRDGiftCardReceipt()
        {
            RDGiftCardReceipt rgrc = new RDGiftCardReceipt()
            {
                Balance = 9999.99M,
                StoreAddress1 = "999 Main Street USA",
                StoreFullCityStateZip = "Pembroke Pines, Florida 33332",
                StoreName = "Sample Jewelers, Inc.",
                StorePhoneNumber = "(555) 010-0199"
            };

            return rgrc;
        }

        /// <summary>
        /// Maps an invoice onto a void receipt: customer and shipping blocks, totals, earlier
        /// payments, detail lines, class and type texts, and one payment section for the latest
        /// payment.
        /// </summary>
        private RDVoidReceipt mapInvoiceToVoidReceipt(Invoice inv)
        {
            InvoicePayment currentPayment = null;
            // The current payment is the one with the highest id, whatever its posted flag. With
            // no payments it stays null, and every block below that depends on it is skipped.
            if (inv.payments.Count > 0) currentPayment = inv.payments.OrderBy(ip => ip.id).Last();

            RDVoidReceipt store = new RDVoidReceipt();
            store.Balance = inv.balance;
            // createdBy is read without a null check.
            store.Clerk = inv.createdBy.Name;

            if (currentPayment != null) store.CurrentPaymentType = currentPayment.type.ToString();

            // With no billing address, the customer address and phone fields stay unset rather
            // than becoming empty strings.
            if (inv.billingAddress != null)
            {
                // For an international address the phone field carries the country name when a
                // country is set, and the phone number otherwise.
                if (inv.billingAddress.internationalAddress)
                {
                    store.CustomerAddress1 = inv.billingAddress == null ? "" : inv.billingAddress.address1;
                    store.CustomerFullCityStateZip = inv.billingAddress == null ? "" : inv.billingAddress.CityStateZip;

                    if (inv.billingAddress.country != null)
                    {
                        store.CustomerPhoneNumber = inv.billingAddress == null ? "" : inv.billingAddress.country.name;
                    }
                    else
                    {
                        store.CustomerPhoneNumber = inv.billingAddress == null ? "" : inv.billingAddress.phoneNumber;
                    }

                }
                else
                {
                    store.CustomerAddress1 = inv.billingAddress == null ? "" : inv.billingAddress.address1;
                    store.CustomerFullCityStateZip = inv.billingAddress == null ? "" : inv.billingAddress.CityStateZip;
                    store.CustomerPhoneNumber = inv.billingAddress == null ? "" : inv.billingAddress.phoneNumber;
                }
            }

            // Shipping fields follow the same rules as billing, including the country name in the
            // phone field for international addresses.
            if (inv.shippingAddress != null)
            {
                if (inv.shippingAddress.internationalAddress)
                {
                    store.ShippingAddress1 = inv.shippingAddress == null ? "" : inv.shippingAddress.address1;
                    store.ShippingFullCityStateZip = inv.shippingAddress == null ? "" : inv.shippingAddress.CityStateZip;

                    if (inv.shippingAddress.country != null)
                    {
                        store.ShippingPhoneNumber = inv.shippingAddress == null ? "" : inv.shippingAddress.country.name;
                    }
                    else
                    {
                        store.ShippingPhoneNumber = inv.shippingAddress == null ? "" : inv.shippingAddress.phoneNumber;
                    }
                }
                else
                {
                    store.ShippingAddress1 = inv.shippingAddress == null ? "" : inv.shippingAddress.address1;
                    store.ShippingFullCityStateZip = inv.shippingAddress == null ? "" : inv.shippingAddress.CityStateZip;
                    store.ShippingPhoneNumber = inv.shippingAddress == null ? "" : inv.shippingAddress.phoneNumber;
                }

                // Set from the shipping address first, so the customer name is used below only
                // when this value is null or empty.
                store.ShippingName = inv.shippingAddress.name;
            }

            if (inv.customer != null)
            {
                // CustomerFullName is always taken from the customer; the shipping name falls
                // back to it only when the shipping name is null or empty.
                store.CustomerFullName = inv.customer.fullName;
                if (string.IsNullOrEmpty(store.ShippingName))
                    store.ShippingName = store.CustomerFullName;
                // Customer fields are set only when a customer is attached; otherwise the name,
                // client id and company stay unset.
                store.CientId = inv.customer.ClientId;
            }

            store.InvoiceNumber = inv.invoiceNumber;
            store.Shipping = inv.shippingAmount;
            store.StoreAddress1 = _settings.system[SettingKeys.skSystemStoreAddress1];
            store.StoreFullCityStateZip = _settings.system[SettingKeys.skSystemStoreCityStateZip];
            store.StoreName = _settings.system[SettingKeys.skSystemStoreName];
            store.StorePhoneNumber = _settings.system[SettingKeys.skSystemStorePhone];
            store.SubTotal = inv.subTotal;
            store.Tax = inv.tax;
            store.Total = inv.total;

            if (currentPayment != null)
            {
                store.Signature = currentPayment.signatureImage;
            }

            // Both the transaction date and the invoice date come from the fulfilled date.
            store.TransactionDate = inv.fulfilledDate;
            store.InvoiceDate = inv.fulfilledDate;

            if (inv.customer != null)
            {
                store.CustomerCompanyName = inv.customer.company;
            }

            if (currentPayment != null)
            {
                store.CurrentPaymentAmount = currentPayment.amount;
            }

            //paymentsToShowOnReceipt
            List<InvoicePayment> paymentsToShowOnReceipt = new List<InvoicePayment>();
            // Previous payments are posted payments other than the current one, ordered by id. For
            // example, ids 3, 5 and 8 with 5 unposted give current 8 and previous [3]. With no
            // current payment the list stays empty.
            if (currentPayment != null)
                paymentsToShowOnReceipt.AddRange(
                    inv.payments.Where(ip => ip.id != currentPayment.id && ip.posted).OrderBy(ip => ip.id).ToList());

            foreach (var ip in paymentsToShowOnReceipt)
            {
                RDPreviousPayments prev = new RDPreviousPayments();
                prev.Amount = ip.amount;
                prev.PaymentMethodDescription = ip.methodDescription;
                store.PreviousPayments.Add(prev);
            }

            // Every detail line is copied. The style number is read only for Product widgets, and
            // the weight only when a product is attached.
            foreach (var detail in inv.details)
            {
                RDInvoiceDetail d = new RDInvoiceDetail();
                d.Price = detail.price;
                d.ProductDescription = detail.description;

                if (detail.widgetType == InvoiceDetail.WidgetType.Product)
                {
                    d.ProductStyleNumber = detail.product.styleNumber;
                }

                d.qty = detail.qty;
                d.total = detail.total;
                if (detail.product != null)
                    d.weight = detail.product.weight;

                store.InvoiceDetails.Add(d);
            }

            if (inv.Class != null)
            {
                store.ClassCode = inv.Class.Code;
                store.ClassName = inv.Class.Name;
                store.ClassReceiptCode = inv.Class.ReceiptCode;
                store.ClassReceiptData1 = inv.Class.ReceiptData1;
                store.ClassReceiptData2 = inv.Class.ReceiptData2;
                store.ClassReceiptText = inv.Class.ReceiptText;
            }

            // The type-specific texts come from GetReceiptTextForInvoice, and the default texts
            // come from the separate record below. Both can appear on the same receipt.
            var itr = GetReceiptTextForInvoice(inv);
            if (itr != null)
            {
                store.TypeText1 = itr.Text1;
                store.TypeText2 = itr.Text2;
                store.TypeText3 = itr.Text3;
                store.TypeText4 = itr.Text4;
                store.TypeText5 = itr.Text5;
                store.TypeText6 = itr.Text6;
            }

            // The default texts come from the first record whose InvoiceType is null, queried in
            // the invoice's own session.
            itr = new XPQuery<InvoiceTypeReceiptText>(inv.Session).FirstOrDefault(it => it.InvoiceType == null);
            if (itr != null)
            {
                store.DefaultTypeText1 = itr.Text1;
                store.DefaultTypeText2 = itr.Text2;
                store.DefaultTypeText3 = itr.Text3;
                store.DefaultTypeText4 = itr.Text4;
                store.DefaultTypeText5 = itr.Text5;
                store.DefaultTypeText6 = itr.Text6;
            }

            // Each if tests the same method value, so at most one payment section is added. A
            // method not listed here leaves PaymentTerms and every payment list empty.
            if (currentPayment != null)
            {
                if (currentPayment.method == InvoicePayment.InvoicePaymentMethodType.cash)
                {
                    // Built from the payment itself, then given the balance, tendered amount,
                    // change and paid amount explicitly.
                    RDCashPayment cp = new RDCashPayment(currentPayment);

                    cp.Balance = inv.balance;
                    cp.CashAmountTendered = currentPayment.cpAmountTendered;
                    cp.CashChangeReceived = currentPayment.cpChangeDue;
                    cp.CashPaymentAmount = currentPayment.amount;

                    store.CashPayments.Add(cp);
                    store.PaymentTerms = "Cash";
                }

                if (currentPayment.method == InvoicePayment.InvoicePaymentMethodType.check)
                {
                    RDCheckPayment cp = new RDCheckPayment();

                    cp.Balance = inv.balance;
                    cp.CheckPaymentAmount = currentPayment.amount;

                    store.CheckPayments.Add(cp);
                    store.PaymentTerms = "Check";
                }

                if (currentPayment.method == InvoicePayment.InvoicePaymentMethodType.creditCard)
                {
                    RDCreditPayment cp = new RDCreditPayment(currentPayment);

                    cp.Balance = inv.balance;
                    cp.CreditCardPaymentAmount = currentPayment.amount;
                    cp.CreditCardPaymentApprovalCode = currentPayment.ccpApprovalCode;
                    cp.CreditCardPaymentLast4DigitsCard = currentPayment.ccpCreditCardNumberOnlyLast4digits;

                    // The method label is set only when the description is exactly "creditCard";
                    // otherwise it keeps whatever value the constructor set.
                    if (currentPayment.methodDescription == "creditCard") cp.CreditCardPaymentMethod = "Credit Card";

                    // Each card type sets the same display name on both the payment type and
                    // PaymentTerms; a type not listed here falls to the last branch.
                    if (currentPayment.creditCardType == CreditCardHelper.CreditCardType.visa)
                    {
                        store.PaymentTerms = cp.CreditCardPaymentType = "Visa";
                    }
                        
                    else if (currentPayment.creditCardType == CreditCardHelper.CreditCardType.amex)
                    {
                        store.PaymentTerms = cp.CreditCardPaymentType = "American Express";
                    }
                        
                    else if (currentPayment.creditCardType == CreditCardHelper.CreditCardType.discover)
                    {
                        store.PaymentTerms = cp.CreditCardPaymentType = "Discover Card";
                    }
                        
                    else if (currentPayment.creditCardType == CreditCardHelper.CreditCardType.masterCard)
                    {
                        store.PaymentTerms = cp.CreditCardPaymentType = "Mastercard";
                    }
                        
                    else if (currentPayment.creditCardType == CreditCardHelper.CreditCardType.dinersClub)
                    {
                        store.PaymentTerms = cp.CreditCardPaymentType = "Diners Club";
                    }
                        
                    else
                    {
                        store.PaymentTerms = cp.CreditCardPaymentType = "Unknow";
                    }
                        

                    store.CreditPayments.Add(cp);
                }

                if (currentPayment.method == InvoicePayment.InvoicePaymentMethodType.debitCard)
                {
                    RDDebitPayment cp = new RDDebitPayment();

                    cp.Balance = inv.balance;
                    cp.DebitCardAmount = currentPayment.amount;

                    store.DebitPayments.Add(cp);
                    store.PaymentTerms = "Debit Card";
                }

                if (currentPayment.method == InvoicePayment.InvoicePaymentMethodType.other)
                {
                    RDOtherPayment op = new RDOtherPayment();

                    op.Balance = inv.balance;
                    // otherType is read without a null check for other payments.
                    op.OtherPaymentType = currentPayment.otherType.description;
                    op.OtherPaymentTypeAmount = currentPayment.amount;

                    store.OtherPayments.Add(op);
                    store.PaymentTerms = "Other Payment Type";
                }

                if (currentPayment.method == InvoicePayment.InvoicePaymentMethodType.giftCertificate)
                {
                    RDGiftCardPayment rgcp = new RDGiftCardPayment();

                    rgcp.Balance = inv.balance;
                    // Shows the gift certificate's remaining balance next to the amount taken from
                    // it.
                    rgcp.GiftCardBalance = currentPayment.GiftCertificatePaymentRemainingBalance;
                    rgcp.GiftCardPaymentAmount = currentPayment.amount;

                    store.GiftCardPayments.Add(rgcp);
                    store.PaymentTerms = "Gift Card";
                }

                // Adds both the store credit payment and a snapshot of the customer's credit, read
                // through the payment's invoice rather than through inv.
                if (currentPayment.method == InvoicePayment.InvoicePaymentMethodType.storeCredit)
                {
                    RDStoreCreditPayment scp = new RDStoreCreditPayment();

                    scp.Balance = inv.balance;
                    scp.StoreCreditAmount = currentPayment.amount;

                    store.StoreCreditPayments.Add(scp);

                    RDStoreCredit sc = new RDStoreCredit();

                    // Available credit is the limit minus the balance used; for example, a limit
                    // of 1000 and a balance of 250 show 750.
                    sc.CustomerStoreCredit = currentPayment.Invoice.customer.CreditLimit - currentPayment.Invoice.customer.CreditBalance;
                    sc.CustomerStoreCreditBalance = currentPayment.Invoice.customer.CreditBalance;
                    sc.CustomerStoreCreditLimit = currentPayment.Invoice.customer.CreditLimit;

                    store.StoreCreditInformation.Add(sc);
                    store.PaymentTerms = "Client Credit";
                }
            }

            // Layaway invoices add one entry carrying the invoice balance, whether or not any
            // payment exists.
            if (inv.invoiceType == Invoice.InvoiceType.Layaway)
            {
                RDLayaway rl = new RDLayaway();

                rl.LayawayBalance = inv.balance;

                store.LayawayInformation.Add(rl);
            }

            return store;
        }

        /// <summary>
        /// Looks up receipt texts for the invoice's type, preferring a record that also matches the
        /// invoice class.
        /// </summary>
        public InvoiceTypeReceiptText GetReceiptTextForInvoice(Invoice inv)
        {
            if (inv.Class != null)
            {
                // Used only when a class is set: the first record with both the same class id and
                // the same invoice type wins.
                var itrewc = new XPQuery<InvoiceTypeReceiptText>(inv.Session).FirstOrDefault(it => it.InvoiceClass.id == inv.Class.id && it.InvoiceType == inv.invoiceType);
                if (itrewc != null) return itrewc;
            }

            // The fallback filters on type only, with no ordering, so it can return any record of
            // that type, including one tied to another class. Null means no texts are set.
            return new XPQuery<InvoiceTypeReceiptText>(inv.Session).FirstOrDefault(it => it.InvoiceType == inv.invoiceType);
        }
    }
}
