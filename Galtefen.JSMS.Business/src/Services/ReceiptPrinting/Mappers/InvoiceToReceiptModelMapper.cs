/*
 * Builds printable receipt models from stored sales data. It makes store receipts from invoices,
 * one-entry payment receipts from single payments, click-and-collect pickup receipts from
 * e-commerce orders, and a fixed sample store receipt that needs no database. Store name, address
 * and phone come from the system settings behind the injected settings coordinator, and the
 * injected culture service is read only when totals are turned into words. MapInvoiceToReceipt is
 * the main path: it picks a current payment, copies header, address, customer, tax, fiscal and
 * custom fields, converts amounts through the receipt's ToRefCur, then builds line items and a
 * payment section for the current payment's method. MapEComOrderToReceipt groups fulfillment rows
 * with MapFulfillmentDetailsTo and sums each section with TotalsFor.
 */
using DevExpress.Xpo;
using Humanizer;
using Galtefen.Charm.Objects.DTO.ECom;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.ECom;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Properties;
using Galtefen.JSMS.Business.Reports.ReportDesigner;
using Galtefen.JSMS.Business.Reports.ReportDesigner.Models;
using Galtefen.JSMS.Business.Resources;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Mappers {
    /// <summary>
    /// Holds no per-call state beyond its two readonly injected services, so one instance can map
    /// many invoices and orders in turn.
    /// </summary>
    public class InvoiceToReceiptModelMapper {
        /// <summary>
        /// Read through its system indexer with SettingKeys for the store name, address,
        /// city/state/zip and phone on both invoice and pickup receipts.
        /// </summary>
        private readonly ISettingsCoordinator _settingsCoordinator;
        /// <summary>
        /// Used only by TotalToText; if reading its CultureInfo throws, the current thread culture
        /// is used instead.
        /// </summary>
        private readonly ICharmCultureInfo _cultureInfo;

        public InvoiceToReceiptModelMapper(ISettingsCoordinator settingsCoordinator, ICharmCultureInfo cultureInfo) {
            _settingsCoordinator = settingsCoordinator;
            _cultureInfo = cultureInfo;
        }

        /// <summary>
        /// Finds the configurable text lines for an invoice's type. A row matching both the
        /// invoice's class and its type wins; otherwise the first row matching the type alone is
        /// returned; null comes back when neither exists. Both queries run in the invoice's own XPO
        /// session. Example: a Return invoice of class A with no Return/A row falls back to
        /// whichever Return row the query yields first, whatever class that row carries.
        /// </summary>
        public InvoiceTypeReceiptText GetReceiptTextForInvoice(Invoice inv) {
            InvoiceTypeReceiptText receiptText;

            if (inv.Class != null) {
                // Class is compared by id. If several rows share the same class and type,
                // FirstOrDefault returns whichever the query yields first.
                receiptText = inv.Session.Query<InvoiceTypeReceiptText>().FirstOrDefault(it => it.InvoiceClass.id == inv.Class.id && it.InvoiceType == inv.invoiceType);
                if (receiptText != null)
                    return receiptText;

            }

            // This fallback ignores class entirely, so a row set up for another class can be
            // returned here.
            return (from it in inv.Session.Query<InvoiceTypeReceiptText>()
                    where it.InvoiceType == inv.invoiceType
                    select it).FirstOrDefault();


        }

        /// <summary>
        /// Wraps one payment in a receipt holding exactly one payment entry plus the owning
        /// invoice's number. TenderType and Invoice are dereferenced without null checks, so both
        /// must be set. A missing otherType only leaves OtherPaymentDescription null.
        /// </summary>
        public RDPaymentReceipt MapPaymentToReceipt(InvoicePayment p)
        {
            var receipt = new RDPaymentReceipt()
            {
                PaymentInfo = new List<RDPaymentInfo>()
                {
                    new RDPaymentInfo()
                    {
                        // A payment with no method is shown as the "other" method type rather than
                        // failing.
                        PaymentType = p.type,
                        PaymentMethodType = p.method ?? InvoicePayment.InvoicePaymentMethodType.other,
                        Amount = p.amount,
                        OtherPaymentDescription = p.otherType?.description,
                        TenderTypeCode = p.TenderType.Code,
                        TenderTypeFullName = p.TenderType.FullPathName,
                        TenderTypeTitle = p.TenderType.Title,
                        ForeignCurrencyCode = p.ForeignCurrencyCode,
                        ForeignCurrencyAmount = p.ForeignCurrencyAmount,
                        ExchangeRate = p.ForeignCurrencyExchangeRate,
                        ChangeDue = p.cpChangeDue,
                        AmountTendered = p.cpAmountTendered,
                    },
                },
                RDInvoiceNumber = p.Invoice.invoiceNumber
            };
            return receipt;
        }

        /// <summary>
        /// Builds a pickup receipt for an e-commerce order. Missing fulfilled or order dates become
        /// DateTime.MaxValue instead of staying empty, so the layout always receives a date value.
        /// Customer fields stay at their defaults when the order has no customer. Line sections are
        /// built last, from the order's fulfillment rows.
        /// </summary>
        public RDClickAndCollectPickupReceipt MapEComOrderToReceipt(EComOrder eComOrder)
        {
            RDClickAndCollectPickupReceipt receipt = new RDClickAndCollectPickupReceipt()
            {
                Id = eComOrder.id,
                EComOrderNumber = eComOrder.OrderNumber,
                PickupDate = eComOrder.FulfilledDate ?? DateTime.MaxValue,
                OrderDate = eComOrder.OrderDate ?? DateTime.MaxValue,
                StoreAddress1 = _settingsCoordinator.system[SettingKeys.skSystemStoreAddress1],
                StoreFullCityStateZip = _settingsCoordinator.system[SettingKeys.skSystemStoreCityStateZip],
                StoreName = _settingsCoordinator.system[SettingKeys.skSystemStoreName],
                StorePhoneNumber = _settingsCoordinator.system[SettingKeys.skSystemStorePhone],
            };

            // All customer and address fields are filled only inside this block, so an order
            // without a customer prints store data and lines only.
            if (eComOrder.Customer != null)
            {

                receipt.CustomerFullName = eComOrder.Customer.fullName;
                receipt.ClientId = eComOrder.Customer.ClientId;
                receipt.SecondaryClientId = eComOrder.Customer.secondaryClientId;
                receipt.ClientNationality = eComOrder.Customer.Nationality;
                receipt.CustomerEmail = eComOrder.Customer.email;
                if (eComOrder.Customer.primaryAddress != null)
                {
                    receipt.CustomerAddress1 = eComOrder.Customer.primaryAddress.address1;
                    receipt.CustomerAddress2 = eComOrder.Customer.primaryAddress.address2;
                    receipt.CustomerAddress3 = eComOrder.Customer.primaryAddress.address3;
                    // International addresses read cityInternational and province with
                    // null-conditional access and may yield null names. Domestic addresses read
                    // city and state directly, so both must be set there.
                    if (eComOrder.Customer.primaryAddress.internationalAddress)
                    {
                        receipt.CustomerCity = eComOrder.Customer.primaryAddress.cityInternational?.name;
                        receipt.CustomerState = eComOrder.Customer.primaryAddress.province?.name;
                        receipt.CustomerPostalCode = eComOrder.Customer.primaryAddress.zipCode;
                    }
                    else
                    {
                        receipt.CustomerCity = eComOrder.Customer.primaryAddress.city.name;
                        receipt.CustomerState = eComOrder.Customer.primaryAddress.state.name;
                        receipt.CustomerPostalCode = eComOrder.Customer.primaryAddress.zipCode;
                    }

                }
                // Only the first phone number in the collection's order is printed. An empty
                // collection leaves the field unset.
                if (eComOrder.Customer.phoneNumbers.Any())
                {
                    receipt.CustomerPhoneNumber = eComOrder.Customer.phoneNumbers.First().number;
                }
            }

            // Rows are split by fulfillment type into three sections: completed, refund and
            // for-exchange; rows of any other type appear in none. Each total is computed from the
            // already grouped lines, so the totals always match what is printed.
            receipt.PickedUpItems = MapFulfillmentDetailsTo(eComOrder.FulfillmentDetails.Where(fd => fd.FulfillmentType == EComOrderDetailFulfillmentType.CompletedFulfillment).ToList());
            receipt.PickedUpTotals = TotalsFor(receipt.PickedUpItems);

            receipt.RefundItems = MapFulfillmentDetailsTo(eComOrder.FulfillmentDetails.Where(fd => fd.FulfillmentType == EComOrderDetailFulfillmentType.Refund).ToList());
            receipt.RefundTotals = TotalsFor(receipt.RefundItems);

            receipt.ToBeExchangedItems = MapFulfillmentDetailsTo(eComOrder.FulfillmentDetails.Where(fd => fd.FulfillmentType == EComOrderDetailFulfillmentType.ForExchange).ToList());
            receipt.ToBeExchangedTotals = TotalsFor(receipt.ToBeExchangedItems);

            return receipt;
        }

        /// <summary>
        /// Collapses fulfillment rows that share a product and all four unit amounts into one line
        /// with summed quantity. Example: two rows for one product at sale 10.00, tax 0.80,
        /// secondary tax 0.20 with quantities 1 and 2 give one line with Qty 3, UnitPriceWithTax
        /// 11.00, Total 30.00 and TotalWithTax 33.00. The same product at a different price stays a
        /// separate line. No rounding is applied.
        /// </summary>
        List<RDClickAndCollectPickupReceiptDetail> MapFulfillmentDetailsTo(IEnumerable<EComOrderFulfillmentDetail> details)
        {
            var mappedDetails = new List<RDClickAndCollectPickupReceiptDetail>();
            // The anonymous-type key uses member-wise equality: prices match by decimal value and
            // Product by its own Equals.
            var group1 = details.GroupBy(d => new
            {
                d.EComOrderDetail.Product,
                d.EComOrderDetail.UnitSalePrice,
                d.EComOrderDetail.UnitListPrice,
                d.EComOrderDetail.UnitTax,
                d.EComOrderDetail.UnitSecondaryTax
            });

            foreach(var group in group1)
            {
                // Groups whose quantities net to zero or less are dropped; for example +2 and -2
                // for the same key produce no line at all.
                if (group.Sum(d => d.Qty) > 0)
                {
                    var receiptDetail = new RDClickAndCollectPickupReceiptDetail()
                    {
                        Qty = group.Sum(d => d.Qty),
                        ProductEan = group.Key.Product.ean,
                        ProductStyleNumber = group.Key.Product.styleNumber,
                        ProductDescription = group.Key.Product.description,
                        ProductTitle = group.Key.Product.title,
                        UnitPrice = group.Key.UnitSalePrice,
                        UnitPriceWithTax = group.Key.UnitSecondaryTax + group.Key.UnitTax + group.Key.UnitSalePrice,
                        UnitSecondaryTax = group.Key.UnitSecondaryTax,
                        UnitTax = group.Key.UnitTax,
                        Total = group.Key.UnitSalePrice * group.Sum(d => d.Qty),
                        TotalWithTax = (group.Key.UnitSalePrice + group.Key.UnitTax + group.Key.UnitSecondaryTax) * group.Sum(d => d.Qty),
                    };
                    mappedDetails.Add(receiptDetail);
                }
            }
            return mappedDetails;
        }
        /// <summary>
        /// Sums one section of mapped lines. An empty list yields all zeros. Example: lines (Qty 3,
        /// UnitTax 0.80, UnitSecondaryTax 0.20, Total 30.00, TotalWithTax 33.00) and (Qty 1,
        /// UnitTax 0.40, UnitSecondaryTax 0, Total 5.00, TotalWithTax 5.40) give Tax 2.80,
        /// SecondaryTax 0.60, SubTotal 35.00, Total 38.40 and TotalItems 4. Static because it reads
        /// only the lines passed in.
        /// </summary>
        public static RDClickAndCollectPickupReceiptTotals TotalsFor(IEnumerable<RDClickAndCollectPickupReceiptDetail> details)
        {
            return new RDClickAndCollectPickupReceiptTotals()
            {
                SecondaryTax = details.Sum(d => d.UnitSecondaryTax * d.Qty),
                SubTotal = details.Sum(d => d.Total),
                Tax = details.Sum(d => d.UnitTax * d.Qty),
                Total = details.Sum(d => d.TotalWithTax),
                TotalItems = details.Sum(d => d.Qty)
            };
        }

        /// <summary>
        /// Returns a fixed sample store receipt built without any database or settings access. Only
        /// IsGiftReceipt and IsVoucher depend on the argument. The amounts are independent
        /// constants, so the sample's totals, payments and lines do not reconcile with one another.
        /// </summary>
        public RDStoreReceipt GenerateTestReceipt(ReceiptTypeToPrint receiptTypingType)
        {
            decimal balance = 1000.00m;
            decimal paymentsTotal = 1000000.00m;
            decimal taxrate1 = 0.016m;
            decimal taxrate2 = 0.02m;
            decimal subtotal = 1234567.89m;
            decimal tax = 1234567.89m;
            decimal secondaryTax = 1234567.89m;
            decimal total = 1234567.89m;
            decimal price = 12345678.90m;
            decimal shipping = 1234.56m;
            decimal totalLine = 112341.90m;
            decimal priceWithTax = 123456.00m;

            #region customerpolicies


            var policies = new[]
            {
                    new RDCustomerPolicy
                    {
                        // The opt-in date is the current time, so this field differs on every
                        // call.
                        OptInDate = DateTime.Now,
                        PolicyCode = "TEST",
                        PolicyHtml = "<b>Test Policy</b>",
                        PolicyTitle = "test title",
                        PolicySignature = new Bitmap(Properties.Resources.SampleSignature)
                    }
                }; 
            #endregion

            #region payments
            // One entry per method (cash, check, credit card, debit card, other), all with the
            // same amounts, tendered value and change.
            List<RDPaymentInfo> payments = new List<RDPaymentInfo>
            {
                new RDPaymentInfo
                {
                    PaymentType = InvoicePayment.InvoicePaymentType.payment,
                    PaymentMethodType = InvoicePayment.InvoicePaymentMethodType.cash,
                    Amount = 1234567.89m,
                    OtherPaymentDescription = "othertype",
                    TenderTypeCode = "cash",
                    TenderTypeFullName = "t->cde->cash",
                    TenderTypeTitle = "cashtitle",
                    AmountTendered = 12345.00m,
                    ChangeDue = 100.00m
                },
                new RDPaymentInfo
                {
                    PaymentType = InvoicePayment.InvoicePaymentType.payment,
                    PaymentMethodType = InvoicePayment.InvoicePaymentMethodType.check,
                    Amount = 1234567.89m,
                    OtherPaymentDescription = "othertype",
                    TenderTypeCode = "check",
                    TenderTypeFullName = "t->cde->check",
                    TenderTypeTitle = "checktitle",
                    AmountTendered = 12345.00m,
                    ChangeDue = 100.00m
                },
                new RDPaymentInfo
                {
                    PaymentType = InvoicePayment.InvoicePaymentType.payment,
                    PaymentMethodType = InvoicePayment.InvoicePaymentMethodType.creditCard,
                    Amount = 1234567.89m,
                    OtherPaymentDescription = "othertype",
                    TenderTypeCode = "credit",
                    TenderTypeFullName = "t->cde->credit",
                    TenderTypeTitle = "credittitle",
                    AmountTendered = 12345.00m,
                    ChangeDue = 100.00m
                },
                new RDPaymentInfo
                {
                    PaymentType = InvoicePayment.InvoicePaymentType.payment,
                    PaymentMethodType = InvoicePayment.InvoicePaymentMethodType.debitCard,
                    Amount = 1234567.89m,
                    OtherPaymentDescription = "othertype",
                    TenderTypeCode = "debit",
                    TenderTypeFullName = "t->cde->debit",
                    TenderTypeTitle = "debittitle",
                    AmountTendered = 12345.00m,
                    ChangeDue = 100.00m
                },
                new RDPaymentInfo
                {
                    PaymentType = InvoicePayment.InvoicePaymentType.payment,
                    PaymentMethodType = InvoicePayment.InvoicePaymentMethodType.other,
                    Amount = 1234567.89m,
                    OtherPaymentDescription = "othertype",
                    TenderTypeCode = "other",
                    TenderTypeFullName = "t->cde->other",
                    TenderTypeTitle = "othertitle",
                    AmountTendered = 12345.00m,
                    ChangeDue = 100.00m
                }
            }; 
            #endregion

            // For a Regular request both the gift and voucher flags come out false.
            var receipt = new RDStoreReceipt
            {
                InvoiceId = 9999999,
                IsVoided = false,
                IsGiftReceipt = receiptTypingType == ReceiptTypeToPrint.Gift,
                IsVoucher = receiptTypingType == ReceiptTypeToPrint.Voucher,
                IsReturn = false,
                Balance = balance,
                Clerk = "TESTCL",
                state = "Fulfilled",
                PaymentsTotal = paymentsTotal,
                CustomerFullName = "Customer Name",
                ClientId = "ClientId",
                CientId = "CientId",
                SecondaryClientId = "SecondaryClient",
                CustomerEmail = "test@test.com",
                Notes = "Comments",
                TaxRate1 = taxrate1,
                TaxRate2 = taxrate2,
                InvoiceNumber = "Test-001-TT",
                InvoiceNumberPrefix = "Test",
                InvoiceNumberBase = "001",
                InvoiceNumberSuffix = "TT",
                InvoiceReferenceNumber = "REF-001",
                InvoiceLookupCode = "TEST000000-00000-000000-00000",
                Shipping = shipping,
                StoreAddress1 = "100 Store Address 1",
                StoreFullCityStateZip = "Test, Test, US, Earth",
                StoreName = "Test Store",
                StorePhoneNumber = "867-5309",
                SubTotal = subtotal,
                Tax = tax,
                SecondaryTax = secondaryTax,
                Total = total,
                FiscalDocumentNumber = "FISC-002-FF",
                CustomerPolicies = policies.ToList(),
                AllPayments = payments
            };

            receipt.InvoiceDetails = new List<RDInvoiceDetail>();

            // Adds fifteen lines with quantities 0 through 14, all with the same price, line total
            // and price with tax.
            for (int i = 0; i < 15; i++)
            {
                var det = new RDInvoiceDetail
                {
                    Price = price,
                    total = totalLine,
                    qty = i,
                    Ean = $"EAN{i}",
                    ProductDescription = $"Test description {i}",
                    ProductStyleNumber = $"STN-{i}",
                    priceWithTax = priceWithTax
                };
                receipt.InvoiceDetails.Add(det);
            }
            return receipt;
        }

        /// <summary>
        /// Maps an invoice to a store receipt. It selects a current payment, fills header and party
        /// fields, builds amounts in words and reference currency, lists policies and payments, and
        /// adds lines and a payment section for the current payment's method. When partialDetails
        /// is given, only those entries become lines, which is how a partial gift receipt is built.
        /// Settings and the invoice's XPO session are read along the way. Missing customer,
        /// addresses, tax table, class or order just leave the matching fields at their defaults.
        /// </summary>
        public RDStoreReceipt MapInvoiceToReceipt(Invoice inv, ReceiptTypeToPrint typeToPrint = ReceiptTypeToPrint.Regular, IEnumerable<Galtefen.JSMS.Business.Interfaces.DTO.v11.PartialGiftReceiptDetailDTO> partialDetails = null)
        {
            InvoicePayment currentPayment = null;

            // The current payment is the one with the highest id among posted payments, or among
            // all payments once the invoice is voided. Example: payments 5 (posted) and 9
            // (unposted) give 5; if the invoice is voided they give 9. It stays null when nothing
            // qualifies.
            if (inv.payments.Where(x => x.posted || x.Invoice.state == Galtefen.JSMS.Business.Model.Invoice.InvoiceState.Voided).Count() > 0)
            {
                // Ordered by id, not by posted date, so this can differ from the latest-posted
                // payment used later for TransactionDate.
                currentPayment = inv.payments
                    .Where(x => x.posted || x.Invoice.state == Galtefen.JSMS.Business.Model.Invoice.InvoiceState.Voided)
                    .OrderBy(ip => ip.id)
                    .Last();

            }

            // Reference currency code and rate are set here, before any ToRefCur conversion below.
            var receipt = new RDStoreReceipt
            {
                InvoiceId = inv.id,
                ReferenceCurrencyCode = inv.ReferenceCurrency,
                ReferenceCurrencyRate = inv.ReferenceCurrencyRate,
                IsVoided = inv.state == Invoice.InvoiceState.Voided,
                IsGiftReceipt = typeToPrint == ReceiptTypeToPrint.Gift,
                IsVoucher = typeToPrint == ReceiptTypeToPrint.Voucher,
                IsGiftCardPurchase = inv.invoiceType == Invoice.InvoiceType.GiftCardPurchase,
                IsReturn = inv.invoiceType == Invoice.InvoiceType.Return,
            };

            // For returns, the header refers to the first detail in detail order that points at a
            // detail of another invoice. If lines come from several original invoices, only that
            // first one appears here; per-line references are filled while building lines.
            if (receipt.IsReturn)
            {
                var refInvoice = inv.details
                    .Where(id => id.refInvoiceDetail != null)
                    .Where(id => id.refInvoiceDetail.Invoice != null)
                    .Select(id => id.refInvoiceDetail.Invoice)
                    .FirstOrDefault();

                if (refInvoice != null)
                {
                    receipt.RefInvoiceNumber = refInvoice.invoiceNumber;
                    if (refInvoice.Class != null)
                    {
                        receipt.RefInvoiceClass = refInvoice.Class.Name;
                        receipt.RefInvoiceClassCode = refInvoice.Class.Code;
                    }
                    receipt.RefInvoiceDate = refInvoice.fulfilledDate;
                }
            }

            receipt.Balance = inv.balance;
            // A missing seller prints an empty clerk name.
            receipt.Clerk = inv.soldBy?.UserName ?? "";
            receipt.state = inv.stateAsString;
            receipt.Freight = inv.shippingAmount;

            if (currentPayment != null)
            {
                receipt.CurrentPaymentType = currentPayment.type.ToString();
            }

            // Counts posted payments only, even on a voided invoice, unlike the current-payment
            // selection above.
            receipt.PaymentsTotal = inv.payments.Where(p => p.posted).Sum(p => p.amount);

            if (inv.order != null)
            {
                receipt.CustomerPONumber = inv.order.CustomerOrderNumber;
            }

            // Billing lines and combined city/state/zip are copied only when a billing address
            // exists; otherwise these receipt fields keep their defaults.
            if (inv.billingAddress != null)
            {
                if (inv.billingAddress.internationalAddress)
                {

                    receipt.CustomerAddress1 = inv.billingAddress != null ? inv.billingAddress.address1 : "";
                    receipt.CustomerAddress2 = inv.billingAddress != null ? inv.billingAddress.address2 : "";
                    receipt.CustomerFullCityStateZip = inv.billingAddress != null ? inv.billingAddress.CityStateZip : "";
                    if (inv.billingAddress != null && inv.billingAddress.country != null)
                    {
                        receipt.CustomerPhoneNumber = inv.billingAddress != null ? inv.billingAddress.country.name : "";

                    }
                    else
                    {
                        receipt.CustomerPhoneNumber = inv.billingAddress != null ? inv.billingAddress.phoneNumber : "";
                    }

                }
                else
                {
                    receipt.CustomerAddress1 = inv.billingAddress != null ? inv.billingAddress.address1 : "";
                    receipt.CustomerAddress2 = inv.billingAddress != null ? inv.billingAddress.address2 : "";
                    receipt.CustomerFullCityStateZip = inv.billingAddress != null ? inv.billingAddress.CityStateZip : "";
                    receipt.CustomerPhoneNumber = inv.billingAddress != null ? inv.billingAddress.phoneNumber : "";

                }
            }

            // Shipping lines are filled the same way as billing, and ShippingName is taken from
            // the address itself.
            if (inv.shippingAddress != null)
            {
                if (inv.shippingAddress.internationalAddress)
                {
                    receipt.ShippingAddress1 = inv.shippingAddress != null ? inv.shippingAddress.address1 : "";
                    receipt.ShippingAddress2 = inv.shippingAddress != null ? inv.shippingAddress.address2 : "";
                    receipt.ShippingFullCityStateZip = inv.shippingAddress != null ? inv.shippingAddress.CityStateZip : "";
                    if (inv.shippingAddress != null && inv.shippingAddress.country != null)
                    {
                        receipt.ShippingPhoneNumber = inv.shippingAddress != null ? inv.shippingAddress.country.name : "";

                    }
                    else
                    {
                        receipt.ShippingPhoneNumber = inv.shippingAddress != null ? inv.shippingAddress.phoneNumber : "";
                    }


                }
                else
                {
                    receipt.ShippingAddress1 = inv.shippingAddress != null ? inv.shippingAddress.address1 : "";
                    receipt.ShippingAddress2 = inv.shippingAddress != null ? inv.shippingAddress.address2 : "";
                    receipt.ShippingFullCityStateZip = inv.shippingAddress != null ? inv.shippingAddress.CityStateZip : "";
                    receipt.ShippingPhoneNumber = inv.shippingAddress != null ? inv.shippingAddress.phoneNumber : "";
                }
                if (inv.shippingAddress != null)
                {
                    receipt.ShippingName = inv.shippingAddress.name;
                }
            }

            if (inv.customer != null)
            {
                receipt.CustomerFullName = inv.customer.fullName;
                // The customer's name is used as ShippingName only when no name came from a
                // shipping address, which includes invoices without one.
                if (string.IsNullOrEmpty(receipt.ShippingName))
                {
                    receipt.ShippingName = inv.customer.fullName;
                }



                receipt.CientId = inv.customer.ClientId;
                receipt.ClientId = inv.customer.ClientId;
                receipt.SecondaryClientId = inv.customer.secondaryClientId;
                receipt.ClientNationality = inv.customer.Nationality;
                receipt.CustomerEmail = inv.customer.email;
            }

            receipt.Notes = inv.comments;

            // Without a tax table both rates and the description stay at their defaults.
            if (inv.taxTable != null)
            {
                receipt.TaxRate1 = inv.taxTable.rate;
                receipt.TaxRate2 = inv.taxTable.SecondaryTaxRate;
                receipt.TaxTableDescription = inv.taxTable.Description;
            }

            receipt.InvoiceNumber = inv.invoiceNumber;
            receipt.InvoiceNumberPrefix = inv.InvoiceNumberPrefix;
            receipt.InvoiceNumberBase = inv.InvoiceNumberBase;
            receipt.InvoiceNumberSuffix = inv.InvoiceNumberSuffix;
            receipt.InvoiceReferenceNumber = inv.invoiceReferenceNumber;
            receipt.InvoiceLookupCode = inv.InvoiceLookupCode;
                
            receipt.Shipping = inv.shippingAmount;
            // The same four store settings used on pickup receipts.
            receipt.StoreAddress1 = _settingsCoordinator.system[SettingKeys.skSystemStoreAddress1];
            receipt.StoreFullCityStateZip = _settingsCoordinator.system[SettingKeys.skSystemStoreCityStateZip];
            receipt.StoreName = _settingsCoordinator.system[SettingKeys.skSystemStoreName];
            receipt.StorePhoneNumber = _settingsCoordinator.system[SettingKeys.skSystemStorePhone];
            receipt.SubTotal = inv.subTotal;
            receipt.Tax = inv.tax;
            receipt.SecondaryTax = inv.SecondaryTaxTotal;
            receipt.Total = inv.total;
            receipt.FiscalDocumentNumber = inv.FiscalDocumentNumber;
            receipt.FiscalDocumentNumberConcatenated = inv.FiscalDocumentNumberConcatenated;
            receipt.FiscalDocumentObjectId = inv.FiscalDocumentObjectId;
            receipt.FiscalDocumentBarCodeData = inv.FiscalDocumentBarCodeData;
            receipt.FiscalDocumentGenerationDate = inv.FiscalDocumentGenerationDate;

            receipt.ControlCode = inv.ControlNumber;
            receipt.AuthorizationNumber = inv.AuthorizationNumber;
            receipt.QrCodeData = inv.QrCodeData;
            receipt.ControlCodeLimitDate = inv.ControlNumberLimitDate;
            receipt.ControlCodeNitEmisor = inv.ControlNumberNitEmisor;

            receipt.CustomField1Value = inv.CustomField1;
            receipt.CustomField2Value = inv.CustomField2;
            receipt.CustomField3Value = inv.CustomField3;

            // Header totals are converted after all source amounts are set, since each conversion
            // reads the receipt field just assigned.
            receipt.SubTotal_refcur = receipt.ToRefCur(receipt.SubTotal);
            receipt.Tax_refcur = receipt.ToRefCur(receipt.Tax);
            receipt.SecondaryTax_refcur = receipt.ToRefCur(receipt.SecondaryTax);
            receipt.Total_refcur = receipt.ToRefCur(receipt.Total);
            
            // Cents come from the fractional part. Example: 123.45 minus 123 is 0.45, times 100
            // gives 45. The int cast truncates, so 123.456 still gives 45. A negative total gives
            // negative cents: -12.34 gives -34.
            var totalCents = (int)((inv.total - Math.Truncate(inv.total)) * 100);
            var totalCents_refcur = (int)((receipt.Total_refcur - Math.Truncate(receipt.Total_refcur)) * 100);

            // TotalAsText adds the cents unless they are zero, while TotalDollarAmountAsText
            // always has the whole part only. Casting a total outside the int range throws an
            // OverflowException.
            receipt.TotalAsText = TotalToText((int)inv.total, totalCents);
            receipt.TotalCentsAsText = totalCents.ToString() + " / 100";
            receipt.TotalDollarAmountAsText = TotalToText((int)inv.total, 0);

            receipt.TotalAsText_refcur = TotalToText((int)receipt.Total_refcur, totalCents_refcur);
            receipt.TotalCentsAsText_refcur = totalCents_refcur.ToString() + " / 100";
            receipt.TotalDollarAmountAsText_refcur = TotalToText((int)receipt.Total_refcur, 0);

            // The transaction date is the latest posted payment's posted date; with no posted
            // payment it falls back to the current time.
            InvoicePayment lastPayment = inv.payments.Where(p => p.posted).OrderByDescending(p => p.postedDate).FirstOrDefault();

            if (lastPayment != null)
            {
                receipt.TransactionDate = lastPayment.postedDate;
            }
            else
            {
                receipt.TransactionDate = DateTime.Now;
            }

            receipt.InvoiceDate = inv.fulfilledDate;
            receipt.hasShipped = inv.hasShipped;


            // Only the customer's policies that are currently opted in and whose policy is active
            // are printed. No customer yields an empty list.
            var receiptPolicies = inv.customer?.PolicyOptStatuses
                .Where(p => p.IsCurrentlyOptedIn && p.Policy.IsActive)
                .ToList();

            if (receiptPolicies == null)
                receiptPolicies = new List<CustomerPolicyStatus>();

            receipt.CustomerPolicies = receiptPolicies.Select(p => new RDCustomerPolicy
            {
                PolicyCode = p.Policy.Code,
                PolicyHtml = p.PolicyText.PolicyHtml,
                PolicySignature = p.CustomerSignature == null ? null : Image.FromStream(new MemoryStream(p.CustomerSignature)),
                PolicyTitle = p.Policy.Title,
                OptInDate = p.PolicyOptInDate
            }).ToList();

            // Only posted payments that have a method are listed. Posted payments with a null
            // method are left out here but still counted in TotalOtherPayments below.
            receipt.AllPayments = inv.payments.Where(p => p.posted && p.method != null).Select(p => new RDPaymentInfo
            {
                PaymentType = p.type,
                PaymentMethodType = p.method.Value,
                Amount = p.amount,
                OtherPaymentDescription = p.otherType?.description,
                TenderTypeCode = p.TenderType.Code,
                TenderTypeFullName = p.TenderType.FullPathName,
                TenderTypeTitle = p.TenderType.Title,
                AmountTendered = p.cpAmountTendered,
                ChangeDue = p.cpChangeDue,
                ExchangeRate = p.ForeignCurrencyExchangeRate,
                ForeignCurrencyCode = p.ForeignCurrencyCode,
                ForeignCurrency = p.ForeignCurrency,
            }).ToList();

            // Local amounts per payment. Example: a foreign payment tendered as 50 at rate 20
            // gives LocalAmountTendered 1000, and change 5 gives LocalChangeDue 100. A foreign
            // payment with nothing tendered uses Amount. A local payment uses its tendered value,
            // or Amount when that is zero.
            receipt.AllPayments.ForEach(p =>
            {
                if (p.ForeignCurrency)
                {
                    if (p.AmountTendered > decimal.Zero)
                    {
                        p.LocalAmountTendered = p.ExchangeRate * p.AmountTendered;
                    }
                    else
                    {
                        p.LocalAmountTendered = p.Amount;
                    }
                }
                else
                {
                    p.LocalAmountTendered = p.AmountTendered == decimal.Zero ? p.Amount : p.AmountTendered;
                }

                p.LocalChangeDue = p.ForeignCurrency ? p.ExchangeRate * p.ChangeDue : p.ChangeDue;
            });

            // Class fields stay unset for invoices without a class.
            if (inv.Class != null)
            {
                receipt.ClassCode = inv.Class.Code;
                receipt.ClassName = inv.Class.Name;
                receipt.ClassReceiptCode = inv.Class.ReceiptCode;
                receipt.ClassReceiptData1 = inv.Class.ReceiptData1;
                receipt.ClassReceiptData2 = inv.Class.ReceiptData2;
                receipt.ClassReceiptText = inv.Class.ReceiptText;
            }

            // Type texts come from the class-and-type lookup. The default texts below come
            // separately from a row with no invoice type, so a receipt can carry both sets.
            var typeReceiptText = GetReceiptTextForInvoice(inv);

            if (typeReceiptText != null)
            {
                receipt.TypeText1 = typeReceiptText.Text1;
                receipt.TypeText2 = typeReceiptText.Text2;
                receipt.TypeText3 = typeReceiptText.Text3;
                receipt.TypeText4 = typeReceiptText.Text4;
                receipt.TypeText5 = typeReceiptText.Text5;
                receipt.TypeText6 = typeReceiptText.Text6;
            }

            // The variable is reused. This query ignores class, and with several rows having no
            // type it takes whichever the query returns first.
            typeReceiptText = inv.Session.Query<InvoiceTypeReceiptText>().FirstOrDefault(itrt => itrt.InvoiceType == null);
            if (typeReceiptText != null)
            {
                receipt.DefaultTypeText1 = typeReceiptText.Text1;
                receipt.DefaultTypeText2 = typeReceiptText.Text2;
                receipt.DefaultTypeText3 = typeReceiptText.Text3;
                receipt.DefaultTypeText4 = typeReceiptText.Text4;
                receipt.DefaultTypeText5 = typeReceiptText.Text5;
                receipt.DefaultTypeText6 = typeReceiptText.Text6;
            }


            if (inv.customer != null)
            {
                receipt.CustomerCompanyName = inv.customer.company;
            }

            if (inv.shippingMethod != null)
            {
                receipt.ShippingMethod = inv.shippingMethod.description;
            }

            // Amount and signature both come from the current payment chosen at the top; they stay
            // unset when none qualified.
            if (currentPayment != null)
            {
                receipt.CurrentPaymentAmount = currentPayment.amount;
            }

            if (currentPayment != null)
            {
                receipt.Signature = currentPayment.signatureImage;
            }

            // Every other payment that passes the same posted-or-voided filter, in id order,
            // excluding the current one by id. Example: qualifying payments 5 and 9 with current 9
            // list only 5 here.
            var allOtherPayments = new List<InvoicePayment>();
            allOtherPayments.AddRange(inv.payments.Where(ip => (currentPayment == null || ip.id != currentPayment.id) && (ip.posted || ip.Invoice.state == Galtefen.JSMS.Business.Model.Invoice.InvoiceState.Voided))
                .OrderBy(ip => ip.id)
                .ToList());

            foreach (var payment in allOtherPayments)
            {
                var prevPayment = new RDPreviousPayments();
                prevPayment.Amount = payment.amount;
                prevPayment.Amount_refcur = receipt.ToRefCur(prevPayment.Amount);
                prevPayment.PaymentMethodDescription = payment.methodDescription;
                receipt.PreviousPayments.Add(prevPayment);
            }

            //gather totals for payment totals
            foreach (var payment in inv.payments.Where(p => p.posted))
            {
                if (payment.method != null) {
                    // Debit and credit cards go into one credit total; any other method (voucher,
                    // gift certificate, store credit, credit note, other) goes into the other
                    // total. Example: cash 20, debit 30, credit 50 and gift certificate 10 give
                    // cash 20, credit 80, other 10.
                    switch (payment.method) {
                        case InvoicePayment.InvoicePaymentMethodType.cash:
                            receipt.TotalCashPayments += payment.amount;
                            break;
                        case InvoicePayment.InvoicePaymentMethodType.check:
                            receipt.TotalCheckPayments += payment.amount;
                            break;
                        case InvoicePayment.InvoicePaymentMethodType.debitCard:
                        case InvoicePayment.InvoicePaymentMethodType.creditCard:
                            receipt.TotalCreditPayments += payment.amount;
                            break;
                        default:
                            receipt.TotalOtherPayments += payment.amount;
                            break;
                    };
                }
                else {
                    // Posted payments without a method still count, as other payments.
                    receipt.TotalOtherPayments += payment.amount;
                }
            }

            // Converted after the loop so each conversion uses the final summed total.
            receipt.TotalCashPayments_refcur = receipt.ToRefCur(receipt.TotalCashPayments);
            receipt.TotalCheckPayments_refcur = receipt.ToRefCur(receipt.TotalCheckPayments);
            receipt.TotalCreditPayments_refcur = receipt.ToRefCur(receipt.TotalCreditPayments);
            receipt.TotalOtherPayments_refcur = receipt.ToRefCur(receipt.TotalOtherPayments);

            // if partial details nnot null, make detail list based off of those details rather then just the invoices details
            if (partialDetails != null)
            {
                // Partial mode: each entry with a non-zero quantity is matched to an invoice
                // detail by gid. Unknown gids are skipped silently, and a repeated gid produces
                // repeated lines. Only quantity, unit price, description and product identifiers
                // are filled: no tax, totals or reference currency values.
                foreach(var partialDetail in partialDetails)
                {
                    if (partialDetail.qty != 0)
                    {
                        var inDetail = inv.details.FirstOrDefault(id => id.gid == partialDetail.detailGid);
                        if (inDetail != null)
                        {
                            var detail = new RDInvoiceDetail();
                            detail.qty = partialDetail.qty;
                            detail.Price = inDetail.price;

                            detail.ProductDescription = inDetail.description;
                            // Product identifiers are read only for product widget lines, which
                            // must then have a product.
                            if (inDetail.widgetType == InvoiceDetail.WidgetType.Product)
                            {


                                detail.ProductStyleNumber = inDetail.product.styleNumber;
                                detail.Ean = inDetail.product.ean;
                                detail.ProductExternalItemNumber = inDetail.product.ExternalItemNumber;
                            }
                            receipt.InvoiceDetails.Add(detail);
                        }
                    }
                }
            }
            else
            {
                //gathering the detail information details
                foreach (var detail in inv.details)
                {
                    // Zero-quantity lines are left off the receipt.
                    if (detail.qty != 0)
                    {
                        var dt = new RDInvoiceDetail();
                        dt.Price = detail.price;
                        dt.ProductDescription = detail.description;
                        dt.tax = detail.taxAmount;
                        // Line total with tax is total plus both tax amounts, and priceWithTax is
                        // that divided by qty and rounded to 2 places. Example: total 20.00, tax
                        // 1.60, secondary 0.40, qty 3 gives 22.00 / 3 = 7.333…, printed as 7.33.
                        // Math.Round defaults to rounding half to even, so 2.125 becomes 2.12. The
                        // qty check above keeps the division from failing.
                        dt.totalWithTax = detail.total + detail.taxAmount + detail.SecondaryTaxAmount;
                        dt.priceWithTax = Math.Round(dt.totalWithTax / detail.qty, 2);
                        dt.secondaryTax = detail.SecondaryTaxAmount;
                        dt.hasSecondaryTax = detail.SecondaryTaxAmount != decimal.Zero;

                        dt.discountAmt = detail.discountAmount;

                        // The rate is shown as a percentage: a table rate of 0.16 prints as 16.
                        // Non-taxable lines, or invoices without a table, print 0.
                        if (detail.taxable && detail.Invoice.taxTable != null)
                        {
                            dt.taxRate = detail.Invoice.taxTable.rate * 100;
                        }
                        else
                        {
                            dt.taxRate = decimal.Zero;
                        }

                        if (detail.widgetType == InvoiceDetail.WidgetType.Product)
                        {
                            dt.ProductStyleNumber = detail.product.styleNumber;
                            dt.Ean = detail.product.ean;
                            dt.ProductExternalItemNumber = detail.product.ExternalItemNumber;
                        }

                        // Return lines name the original invoice's number, and its class name when
                        // that invoice has a class.
                        if (detail.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Return && detail.refInvoiceDetail != null && detail.refInvoiceDetail.Invoice != null)
                        {
                            if (detail.refInvoiceDetail.Invoice.Class != null)
                            {
                                dt.returnInvoiceClass = detail.refInvoiceDetail.Invoice.Class.Name;
                            }

                            dt.returnInvoiceNumber = detail.refInvoiceDetail.Invoice.invoiceNumber;
                        }

                        OrderDetail detailOD = null;

                        // With an order, the first order line for the same product id is used. Its
                        // ordered quantity becomes qty, the invoice quantity becomes qtyShipped,
                        // and total is recomputed as shipped quantity times unit price instead of
                        // taken from detail.total. Example: ordered 10, invoiced 4 at 2.50 gives
                        // qty 10, qtyShipped 4 and total 10.00.
                        if (inv.order != null)
                        {
                            detailOD = inv.order.Details.FirstOrDefault(od => od.Product.id == detail.product.id);
                        }

                        if (detailOD != null)
                        {
                            dt.qty = detailOD.QtyOrdered;
                            dt.qtyBO = detail.QtyBackOrdered;
                            dt.qtyShipped = detail.qty;
                            dt.total = dt.qtyShipped * detail.price;
                        }
                        else
                        {
                            // Without a matching order line, the invoice's own quantity and total
                            // are used.
                            dt.qty = detail.qty;
                            dt.total = detail.total;
                        }
                        if (detail.product != null)
                        {
                            dt.weight = detail.product.weight;
                        }

                        // Per-line reference currency fields are filled only when the invoice has
                        // a non-zero rate; otherwise they keep their defaults.
                        if (inv.ReferenceCurrencyRate != decimal.Zero)
                        {
                            dt.ReferenceCurrencyRate = inv.ReferenceCurrencyRate;
                            dt.ReferenceCurrencyCode = inv.ReferenceCurrency;

                            dt.discountAmt_refcur = receipt.ToRefCur(dt.discountAmt);
                            dt.Price_refcur = receipt.ToRefCur(dt.Price);
                            dt.priceWithTax_refcur = receipt.ToRefCur(dt.priceWithTax);
                            dt.secondaryTax_refcur = receipt.ToRefCur(dt.secondaryTax);
                            dt.tax_refcur = receipt.ToRefCur(dt.tax);
                            dt.totalWithTax_refcur = receipt.ToRefCur(dt.totalWithTax);
                            dt.total_refcur = receipt.ToRefCur(dt.total);
                        }

                        receipt.InvoiceDetails.Add(dt);
                    }
                }
            }



            //if there is a current payment gather all the specific stuff to that payment type
            if (currentPayment != null)
            {
                // Only the current payment gets a method-specific section, and each branch sets
                // its own PaymentTerms label. Earlier payments appear only in PreviousPayments and
                // the method totals. A current payment whose method matches no branch, including a
                // null method, adds no section and leaves PaymentTerms unset.
                if (currentPayment.method == InvoicePayment.InvoicePaymentMethodType.cash)
                {
                    var cashPayment = new RDCashPayment(currentPayment);
                    cashPayment.Balance = inv.balance;
                    cashPayment.CashAmountTendered = currentPayment.cpAmountTendered;
                    cashPayment.CashChangeReceived = currentPayment.cpChangeDue;
                    cashPayment.CashPaymentAmount = currentPayment.amount;

                    cashPayment.Balance_refcur = receipt.ToRefCur(inv.balance);
                    cashPayment.CashAmountTendered_refcur = receipt.ToRefCur(currentPayment.cpAmountTendered);
                    cashPayment.CashChangeReceived_refcur = receipt.ToRefCur(currentPayment.cpChangeDue);
                    cashPayment.CashPaymentAmount_refcur = receipt.ToRefCur(currentPayment.amount);

                    // Foreign currency code and amount are attached only for foreign-currency cash
                    // payments.
                    if (currentPayment.ForeignCurrency)
                    {
                        cashPayment.ForeignCurrencyCode = currentPayment.ForeignCurrencyCode;
                        cashPayment.ForeignCurrencyAmount = currentPayment.ForeignCurrencyAmount;
                        cashPayment.IsForeignCurrency = true;
                    }

                    receipt.CashPayments.Add(cashPayment);
                    receipt.PaymentTerms = "Cash";

                }

                if (currentPayment.method == InvoicePayment.InvoicePaymentMethodType.check)
                {
                    var checkPayment = new RDCheckPayment();
                    checkPayment.Balance = inv.balance;
                    checkPayment.CheckPaymentAmount = currentPayment.amount;
                    checkPayment.Balance_refcur = receipt.ToRefCur(checkPayment.Balance);
                    checkPayment.CheckPaymentAmount_refcur = receipt.ToRefCur(checkPayment.CheckPaymentAmount);
                    receipt.CheckPayments.Add(checkPayment);
                    receipt.PaymentTerms = "Check";
                }

                if (currentPayment.method == InvoicePayment.InvoicePaymentMethodType.externalVoucher)
                {
                    var vouchPayment = new RDVoucherPayment();
                    vouchPayment.Balance = inv.balance;
                    vouchPayment.VoucherPaymentAmount = currentPayment.amount;
                    vouchPayment.Balance_refcur = receipt.ToRefCur(inv.balance);
                    vouchPayment.VoucherPaymentAmount_refcur = receipt.ToRefCur(currentPayment.amount);
                    receipt.VoucherPayments.Add(vouchPayment);
                    receipt.PaymentTerms = "Voucher";
                }

                if (currentPayment.method == InvoicePayment.InvoicePaymentMethodType.creditNote)
                {
                    // The credit note number is the referenced invoice's number, or empty when
                    // there is none.
                    var noteCredPayment = new RDCreditNotePayment
                    {
                        Balance = inv.balance,
                        CreditNotePaymentAmount = currentPayment.amount,
                        CreditNoteNumber = currentPayment.RefInvoice?.invoiceNumber ?? "",
                        CreditNotePaymentAMount_refcur = receipt.ToRefCur(currentPayment.amount),
                        Balance_refcur = receipt.ToRefCur(inv.balance)
                    };
                    receipt.CreditNotePayments.Add(noteCredPayment);
                    receipt.PaymentTerms = "Credit Note";
                }



                if (currentPayment.method == InvoicePayment.InvoicePaymentMethodType.creditCard)
                {
                    var creditPayment = new RDCreditPayment(currentPayment);
                    creditPayment.Balance = inv.balance;
                    creditPayment.CreditCardPaymentAmount = currentPayment.amount;
                    creditPayment.Balance_refcur = receipt.ToRefCur(inv.balance);
                    creditPayment.CreditCardPaymentAmount_refcur = receipt.ToRefCur(currentPayment.amount);
                    creditPayment.CreditCardPaymentApprovalCode = currentPayment.ccpApprovalCode;
                    creditPayment.CreditCardPaymentLast4DigitsCard = currentPayment.ccpCreditCardNumberOnlyLast4digits;

                    // The card method label is set only when the payment's method description
                    // equals "creditCard".
                    if (currentPayment.methodDescription == "creditCard")
                    {
                        creditPayment.CreditCardPaymentMethod = "Credit Card";
                    }

                    // The card type label is written both to the card section and to PaymentTerms.
                    if (currentPayment.creditCardType == CreditCardHelper.CreditCardType.visa)
                    {
                        receipt.PaymentTerms = creditPayment.CreditCardPaymentType = "Visa";
                    }
                    else if (currentPayment.creditCardType == CreditCardHelper.CreditCardType.amex)
                    {
                        receipt.PaymentTerms = creditPayment.CreditCardPaymentType = "American Express";
                    }
                    else if (currentPayment.creditCardType == CreditCardHelper.CreditCardType.discover)
                    {
                        receipt.PaymentTerms = creditPayment.CreditCardPaymentType = "Discover Card";
                    }
                    else if (currentPayment.creditCardType == CreditCardHelper.CreditCardType.masterCard)
                    {
                        receipt.PaymentTerms = creditPayment.CreditCardPaymentType = "Mastercard";
                    }
                    else if (currentPayment.creditCardType == CreditCardHelper.CreditCardType.dinersClub)
                    {
                        receipt.PaymentTerms = creditPayment.CreditCardPaymentType = "Diners Club";
                    }
                    else
                    {
                        receipt.PaymentTerms = creditPayment.CreditCardPaymentType = "Unknow";
                    }

                    receipt.CreditPayments.Add(creditPayment);
                }


                if (currentPayment.method == InvoicePayment.InvoicePaymentMethodType.debitCard)
                {
                    var debitPayment = new RDDebitPayment();
                    debitPayment.Balance = inv.balance;
                    debitPayment.DebitCardAmount = currentPayment.amount;
                    debitPayment.Balance_refcur = receipt.ToRefCur(inv.balance);
                    debitPayment.DebitCardAmount_refcur = receipt.ToRefCur(currentPayment.amount);
                    receipt.DebitPayments.Add(debitPayment);
                    receipt.PaymentTerms = "Debit Card";
                }

                if (currentPayment.method == InvoicePayment.InvoicePaymentMethodType.other)
                {
                    var otherPayment = new RDOtherPayment();
                    otherPayment.Balance = inv.balance;
                    otherPayment.Balance_refcur = receipt.ToRefCur(inv.balance);
                    otherPayment.OtherPaymentType = currentPayment.otherType?.description;

                    // When no other-type description exists, the tender type title is used, and it
                    // may still be null.
                    if (otherPayment.OtherPaymentType == null)
                    {
                        otherPayment.OtherPaymentType = currentPayment.TenderType?.Title;
                    }

                    otherPayment.OtherPaymentTypeAmount_refcur = receipt.ToRefCur(currentPayment.amount);
                    otherPayment.OtherPaymentTypeAmount = currentPayment.amount;

                    receipt.OtherPayments.Add(otherPayment);
                    receipt.PaymentTerms = "Other Payment Type";
                }

                if (currentPayment.method == InvoicePayment.InvoicePaymentMethodType.giftCertificate)
                {
                    var giftPayment = new RDGiftCardPayment();
                    giftPayment.Balance = inv.balance;
                    giftPayment.Balance_refcur = receipt.ToRefCur(inv.balance);
                    // Shows the gift certificate's remaining balance as recorded on the payment.
                    giftPayment.GiftCardBalance = currentPayment.GiftCertificatePaymentRemainingBalance;
                    giftPayment.GiftCardPaymentAmount = currentPayment.amount;
                    giftPayment.GiftCardPaymentAmount_refcur = receipt.ToRefCur(currentPayment.amount);
                    receipt.GiftCardPayments.Add(giftPayment);
                    receipt.PaymentTerms = "Gift Card";

                }

                // Store credit shows the available credit as limit minus balance. Example: limit
                // 500 and balance 120 give 380. The invoice must have a customer, since it is
                // dereferenced directly.
                if (currentPayment.method == InvoicePayment.InvoicePaymentMethodType.storeCredit)
                {
                    var storeCredPayment = new RDStoreCreditPayment();
                    storeCredPayment.Balance = inv.balance;
                    storeCredPayment.StoreCreditAmount = currentPayment.amount;
                    storeCredPayment.Balance_refcur = receipt.ToRefCur(inv.balance);
                    storeCredPayment.StoreCreditAmount = receipt.ToRefCur(currentPayment.amount);
                    receipt.StoreCreditPayments.Add(storeCredPayment);
                    var storeCred = new RDStoreCredit();
                    storeCred.CustomerStoreCredit = currentPayment.Invoice.customer.CreditLimit - currentPayment.Invoice.customer.CreditBalance;
                    storeCred.CustomerStoreCreditBalance = currentPayment.Invoice.customer.CreditBalance;
                    storeCred.CustomerStoreCreditLimit = currentPayment.Invoice.customer.CreditLimit;
                    receipt.StoreCreditInformation.Add(storeCred);
                    receipt.PaymentTerms = "Client Credit";
                }
            }

            // Layaway invoices get one extra block holding the invoice balance, whatever the
            // current payment is.
            if (inv.invoiceType == Invoice.InvoiceType.Layaway)
            {
                var layaw = new RDLayaway();
                layaw.LayawayBalance = inv.balance;
                receipt.LayawayInformation.Add(layaw);
            }

            return receipt;
        }

        /// <summary>
        /// Spells the whole part in words with Humanizer's ToWords in the configured culture. When
        /// cents is not zero it appends the localized connector resource and the cents as "NN /
        /// 100". Example: 123 and 45 give the words for 123, the connector, then "45 / 100"; 123
        /// and 0 give the words only.
        /// </summary>
        private string TotalToText(int totalAmount, int cents)
        {
            // Starts from the current thread culture. Any exception from the culture service is
            // swallowed, and this default is then kept.
            CultureInfo enUS = CultureInfo.CurrentCulture;
            try
            {
                enUS = _cultureInfo.CultureInfo;
            }
            catch { }

            var integerAsWord = totalAmount.ToWords(enUS);
            var centsAsWord = cents + " / 100";
            if (cents == 0)
                return integerAsWord;

            return integerAsWord + " " + SharedStrings.CharmReceiptPrinter_TotalAsText_And + " " + centsAsWord;
        }
    }
}
