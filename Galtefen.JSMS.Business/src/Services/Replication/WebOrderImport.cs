/*
 * Imports one web order DTO as a new invoice and collects a readable trail of what happened in
 * messages. importWebOrder skips orders already present by invoice number or gid, creates a web
 * order invoice, and calls mapWebOrderToInvoice, which resolves the customer and fills in
 * addresses, line items, shipping and payment. It then compares the invoice's subtotal and total
 * with the web order's figures and commits only when both match. The shared _invoiceManager field
 * is set by importWebOrder and read by the mapping methods, so importWebOrder must run first.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.Xpo;
using Galtefen.Framework.Business;
using Galtefen.Framework.Business.Services;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Services;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Store;

namespace Galtefen.JSMS.Business.Services.Replication
{
    public class WebOrderImport : TransactionalManager
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Replaced on each importWebOrder call; mapWebOrderToInvoice reads this field for the
        /// customer, shipping, totals and payments, so calling it before importWebOrder has set the
        /// field fails.
        /// </summary>
        private InvoiceManager _invoiceManager;

        public WebOrderImport(AppSession sess)
            : base(sess)
        {
            messages = new List<string>();
        }

        /// <summary>
        /// Holds every info and error message in the order added. It is never cleared, so an
        /// instance used for several imports accumulates messages from all of them.
        /// </summary>
        public List<string> messages { get; set; }


        /// <summary>
        /// Lowercases both sides before comparing, so "WO100" matches an existing "wo100".
        /// </summary>
        public Boolean doesInvoiceExist(string invoiceNumber)
        {
            return (storage<Invoice>().Where(i => i.invoiceNumber.ToLower() == invoiceNumber.ToLower())).Count() > 0;
            
        }

        /// <summary>
        /// Opens its own UnitOfWork on the session's data layer and reports whether any
        /// ReplicationError exists for web orders. It is static, so no importer instance is needed.
        /// </summary>
        public static Boolean replicationErrors(AppSession sess)
        {
            using (UnitOfWork uow = new UnitOfWork(sess.dataLayer))
            {
                return new XPQuery<ReplicationError>(uow).Where(obj => obj.objectType == ReplicationObjectType.WebOrder).Count() > 0;
            }
        }

        /// <summary>
        /// msg goes through String.Format, so it must be a valid format string for args; the result
        /// is both stored in messages and logged, here at info level.
        /// </summary>
        private void addInfoMessage(string msg, params object[] args)
        {
            string newMsg = String.Format(msg, args);
            messages.Add(newMsg);
            _logger.Info(newMsg);
        }

        /// <summary>
        /// Same as addInfoMessage but logged at error level.
        /// </summary>
        private void addErrorMessage(string msg, params object[] args)
        {
            string newMsg = String.Format(msg, args);
            messages.Add(newMsg);
            _logger.Error(newMsg);
        }

        /// <summary>
        /// Returns null for every skip or failure and the caller reads messages to learn why; the
        /// invoice is returned only after both total checks pass and changes are committed.
        /// </summary>
        public Invoice importWebOrder(WebOrderDTO wo)
        {
            addErrorMessage("Processing Web Order Import for {0}",wo.orderNumber);

            // First duplicate check, by order number against existing invoice numbers.
            if (doesInvoiceExist(wo.orderNumber))
            {
                addErrorMessage("Web Order Already Exists");
                return null;
            }

            _invoiceManager = new InvoiceManager(this.appSession);

            addInfoMessage("Trying to load by GUID {0}",wo.Gid);

            // Second duplicate check, by gid, which finds an invoice carrying this gid even if its
            // number differs.
            if (_invoiceManager.loadByGid(wo.Gid) == true)
            {
                addInfoMessage("Loaded {0}",_invoiceManager.invoice.invoiceNumber);
                addInfoMessage("Order already in system, skipping import.");
                return null;
            }

            addInfoMessage("Not Found, Creating");

            _invoiceManager.createNewWebOrder(wo.orderDate,wo.orderNumber);
            // The invoice takes the web order's gid, which is what lets the loadByGid check above
            // stop a later import of the same order.
            _invoiceManager.invoice.gid = wo.Gid;
            
            _invoiceManager.addLogEntry("Importing from Web.  Web order #{0} Total ${1}",wo.orderNumber,wo.total);
            
            // Mapping failures have already added their messages; returning here skips validation
            // and the commit.
            if (!mapWebOrderToInvoice(wo,_invoiceManager))
                return null;

            //validate item totals
            if (_invoiceManager.invoice.subTotal != wo.subTotal)
            {
                // On a subtotal mismatch both sides' line items, tax and shipping are logged; e.g.
                // invoice 110.00 against web 100.00 reports a difference of 10.00, and nothing is
                // committed.
                addErrorMessage("Error Validating sub totals invoice has {0} web order has {1} difference is {2}",_invoiceManager.invoice.subTotal,wo.subTotal, _invoiceManager.invoice.subTotal -wo.subTotal);
                
                foreach (WebOrderItemDTO item in wo.webOrderItems)
                {
                    addErrorMessage("WO Line Item : {0} {1} {2:c2}",item.title,item.quantity,item.price);
                }

                foreach (InvoiceDetail detail in _invoiceManager.invoice.details)
                {
                    addErrorMessage("Imported Lne Item: {0} {1} {2:c2} ", detail.product.styleNumber, detail.qty, detail.price);
                }
                
                addErrorMessage("Tax Web: {0} Imported: {1}",wo.taxAmount,_invoiceManager.invoice.tax);
                addErrorMessage("Ship Web: {0} Imported: {1}",wo.shippingAmount, _invoiceManager.invoice.shippingAmount);

                return null;
            }

            // Checked only after the subtotals agree, so a mismatch here lies outside the
            // subtotal; tax and shipping are logged to help locate it.
            if (_invoiceManager.invoice.total != wo.total)
            {
                addErrorMessage("Error Validationg totals invoice has {0} web order has {1} difference is {2}", _invoiceManager.invoice.total, wo.total, _invoiceManager.invoice.total - wo.total);
                addErrorMessage("Tax Web: {0} Imported: {1}", wo.taxAmount, _invoiceManager.invoice.tax);
                addErrorMessage("Ship Web: {0} Imported: {1}", wo.shippingAmount, _invoiceManager.invoice.shippingAmount);

                return null;
            }

            // Commits the invoice manager's changes; payment records were committed earlier by
            // their own managers during mapping.
            _invoiceManager.commitChanges();

            return _invoiceManager.invoice;
        }


        /// <summary>
        /// Fills the new invoice in a fixed order: customer, addresses, line items, shipping,
        /// totals, then payment. It returns false on a customer error or on the first line item
        /// that fails, leaving the later steps undone. Addresses and line items go through the
        /// invoiceManager parameter, the rest through the _invoiceManager field.
        /// </summary>
        public bool mapWebOrderToInvoice(WebOrderDTO wo, InvoiceManager invoiceManager)
        {
            try
            {
                // Any exception while finding, creating or assigning the customer is logged with
                // its details and turned into a false result.
                _invoiceManager.assignCustomerToInvoice(getCustomerFromWebOrder(wo, _invoiceManager).id);
            }
            catch (Exception ex)
            {
                _logger.ErrorException("Error assigning customer", ex);
                addErrorMessage("Error assigning customer {0}",ex.Message);
                return false;
            }
            
            mapAddresses(wo, invoiceManager);

            foreach (WebOrderItemDTO woi in wo.webOrderItems)
            {
                addInfoMessage("Adding line item with product {0} {1}",woi.productGid,woi.quantity);

                if (!mapWebOrderLineItemToInvoice(woi, invoiceManager))
                    return false;
            }

            _invoiceManager.invoice.shippingAmount = wo.shippingAmount;
            // Shipping method is matched case-insensitively on its code; when none matches,
            // FirstOrDefault leaves it null.
            _invoiceManager.invoice.shippingMethod = _invoiceManager.xpoSession.Query<ShippingMethodType>().FirstOrDefault(smt => smt.code.ToLower() == wo.webOrderShippingMethod.ToLower());
            // Recomputed after the line items and shipping amount are set, so the subtotal and
            // total compared in importWebOrder include them.
            _invoiceManager.updateTotals();

            // A payment record is added only when googleOrderNumber is blank. paymentTypeId 1
            // records a credit card payment with the card details; any other value records a gift
            // certificate, whose number is stored in the credit card number field.
            if (String.IsNullOrWhiteSpace(wo.googleOrderNumber))
            {
                if (wo.paymentTypeId == 1)
                {
                    InvoicePaymentManager ip2 = _invoiceManager.getNewPaymentManager();
                    ip2.invoicePayment.type = InvoicePayment.InvoicePaymentType.payment;
                    ip2.invoicePayment.method = InvoicePayment.InvoicePaymentMethodType.creditCard;

                    ip2.invoicePayment.ccpCreditCardNumber = wo.creditCardNumber;
                    ip2.invoicePayment.ccpCreditCardExpMonth = wo.expirationMonth;
                    ip2.invoicePayment.ccpCreditCardExpYear = wo.expirationYear;
                    ip2.invoicePayment.ccpCVV = wo.securityCode;

                    ip2.commitChanges();
                } else
                {
                    InvoicePaymentManager ip2 = _invoiceManager.getNewPaymentManager();
                    ip2.invoicePayment.type = InvoicePayment.InvoicePaymentType.payment;
                    ip2.invoicePayment.method = InvoicePayment.InvoicePaymentMethodType.giftCertificate;
                    ip2.invoicePayment.ccpCreditCardNumber = wo.gcNumber;

                    ip2.commitChanges();
               
                }
            }

            return true;
        }

        /// <summary>
        /// Overwrites the billing address, creating it when absent, from the web order's billing
        /// fields. Phone numbers keep only digits, e.g. "(555) 123-4567" becomes "5551234567". The
        /// shipping address is touched only when the method is not exactly "PICKUP", compared
        /// case-sensitively. Always returns true.
        /// </summary>
        public bool mapAddresses(WebOrderDTO wo, InvoiceManager invoiceManager)
        {
            InvoiceBillingAddress billAddy = invoiceManager.invoice.billingAddress;
            InvoiceShippingAddress shipAddy = invoiceManager.invoice.shippingAddress;

            if (billAddy == null)
            {
                billAddy = new InvoiceBillingAddress(invoiceManager.invoice.Session);
                invoiceManager.invoice.billingAddress = billAddy;
            }

            billAddy.name = wo.billingName;
            billAddy.address1 = wo.billingAddress;
            billAddy.address2 = wo.billingAddress2;
            billAddy.address3 = "";
            billAddy.city = invoiceManager.refData.getOrCreateCityByName(wo.billingCity);
            billAddy.state = invoiceManager.refData.GetStateByCode(wo.billingStateCode);
            billAddy.zipCode = wo.billingPostalCode;

            if (wo.billingPhone!= null)
                billAddy.phoneNumber = Regex.Replace(wo.billingPhone, "[^0-9]", "");

            if (wo.webOrderShippingMethod != "PICKUP")
            {
                if (shipAddy == null)
                {
                    shipAddy = new InvoiceShippingAddress(invoiceManager.invoice.Session);
                    invoiceManager.invoice.shippingAddress = shipAddy;
                }

                // Copies the billing values set just above.
                if (wo.billingSameAsShipping == true)
                {
                    shipAddy.name = billAddy.name;
                    shipAddy.address1 = billAddy.address1;
                    shipAddy.address2 = billAddy.address2;
                    shipAddy.address3 = billAddy.address3;
                    shipAddy.city = billAddy.city;
                    shipAddy.state = billAddy.state;
                    shipAddy.zipCode = billAddy.zipCode;
                    if (billAddy.phoneNumber != null)
                        shipAddy.phoneNumber = Regex.Replace(billAddy.phoneNumber, "[^0-9]", "");
                }
                else
                {
                    shipAddy.name = wo.shippingName;
                    shipAddy.address1 = wo.shippingAddress;
                    shipAddy.address2 = wo.shippngAddress2;
                    shipAddy.address3 = "";

                    // Reuses the billing city object when the city names match exactly, instead of
                    // a second getOrCreateCityByName call.
                    if (wo.shippingCity != wo.billingCity)
                        shipAddy.city = invoiceManager.refData.getOrCreateCityByName(wo.shippingCity);
                    else
                        shipAddy.city = billAddy.city;

                    shipAddy.state = invoiceManager.refData.GetStateByCode(wo.shippingStateCode);
                     shipAddy.zipCode = wo.shippingPostalCode;
                    if (wo.shippingPhone != null)
                        shipAddy.phoneNumber = Regex.Replace(wo.shippingPhone, "[^0-9]", "");
                }
            }

            return true;
        }


        /// <summary>
        /// Adds one web line: it validates the product gid, finds the product, adds the quantity
        /// through an InvoiceDetailManager, then reconciles the price against the web price.
        /// </summary>
        public bool mapWebOrderLineItemToInvoice(WebOrderItemDTO woi, InvoiceManager invoiceManager)
        {
            if (validateLineItemDTO(woi) != true)
            {
                addErrorMessage("Error Importing, validation failed");
                return false;
            }

            var prod = this.storage<Product>().FirstOrDefault(p => p.gid == woi.productGid);
            if (prod == null)
            {
                addErrorMessage("Unable to find product gid {0}", woi.productGid);
                return false;
            }

            invoiceManager.addLogEntry("Importing StyleNumber: {0} Qty:{1} Price:{2:c2}",prod.styleNumber, woi.quantity, woi.price);

            InvoiceDetailManager idm = invoiceManager.getInvoiceDetailManagerForProductSale(prod.id);
            // The line's first commission entry is credited to the default web user, so that entry
            // must exist.
            idm.invoiceDetail.commission.get_Object(0).commissionUser = idm.getDefaultWebUser();
            idm.addQty(woi.quantity);
            idm.update();

            // The first invoice line with this product id is taken as the line just updated.
            InvoiceDetail lineItem = invoiceManager.invoice.details.FirstOrDefault(det => det.product.id == prod.id);

            // A discounted item stores the gap as a fixed discount, e.g. price 50.00 and web 40.00
            // give discountAmount 10.00, and total becomes qty times 40.00. An undiscounted
            // mismatch takes the web price and sets the web import error lock on the invoice.
            if (lineItem.price != woi.price)
            {
                if (woi.discounted)
                {
                    lineItem.discountAmount = lineItem.price - woi.price;
                    lineItem.discountType = InvoiceDetail.DiscountType.Fixed;
                    lineItem.price = woi.price;
                    lineItem.total = lineItem.qty * lineItem.price;
                    addInfoMessage("Received discounted item {0} ", lineItem.product.styleNumber);
                }
                else
                {
                    addInfoMessage("WARNING Price does not match for product {0} web={1} system={2}", prod.styleNumber, woi.price, prod.price);
                    addInfoMessage("WARNING Price is being adjusted to match");
                    lineItem.price = woi.price;
                    addInfoMessage("WARNING Order is being locked for management review.");
                    invoiceManager.setInvoiceWebImportErrorLock();
                }
            }
            
            return true;
        }


        /// <summary>
        /// Finds the customer by gid, then by email, or else creates one. In each case the customer
        /// is then updated from the order's name, billing address, main phone and a separate
        /// shipping address, and saved.
        /// </summary>
        public Customer getCustomerFromWebOrder(WebOrderDTO wo, InvoiceManager _invoiceManager)
        {
            Customer cust = null;
            CustomerManager _customerManager = new CustomerManager(appSession);

            if (wo.customerGid != System.Guid.Empty)
            {
                addInfoMessage("Searching for customer by gid {0}", wo.customerGid);
                cust = _customerManager.findCustomerByGid(wo.customerGid);
                if (cust != null)
                {
                    _invoiceManager.addLogEntry("Mapped to customer via guid");
                    addInfoMessage("Mapped to customer via guid");
                }
            }

            if (cust == null && !String.IsNullOrWhiteSpace(wo.email))
            {
                addInfoMessage("Searching for customer by email {0}", wo.email);

                cust = _customerManager.findCustomerByEmail(wo.email);
                if (cust != null)
                {
                    _invoiceManager.addLogEntry("Mapped to customer via email");
                    addInfoMessage("Mapped to customer via email");
                }
            }

            if (cust == null)
            {
                addInfoMessage("No customer found, creating new one");

                _customerManager.createNew();
                _customerManager.customer.email = wo.email;
                _invoiceManager.addLogEntry("Created new customer");
            }
            else
            {
                _customerManager.loadById(cust.id);
            }


            // A non-empty web gid is written to the customer even when it was found by email or
            // newly created, so later orders can find it by gid.
            if (wo.customerGid != System.Guid.Empty)
                _customerManager.customer.gid = wo.customerGid;

            // Splits on single spaces: "Ann Marie Lee" gives first Ann, middle Marie, last Lee,
            // while "Ann" sets only firstName. Two spaces in a row produce an empty part that
            // takes one of these slots.
            string[] str = wo.billingName.Trim().Split(' ');

            if (str.Count() > 0) _customerManager.customer.firstName = str[0];
            if (str.Count() > 1) _customerManager.customer.lastName = str[str.Count() - 1];
            if (str.Count() > 2) _customerManager.customer.middleName = String.Join(" ", str, 1, str.Count() - 2);

            if (_customerManager.customer.primaryAddress == null)
            {
                _customerManager.customer.primaryAddress = new CustomerAddress(_customerManager.customer.Session);
                _customerManager.customer.primaryAddress.customer = _customerManager.customer;
            }

            _customerManager.customer.primaryAddress.address1 = wo.billingAddress;
            _customerManager.customer.primaryAddress.address2 = wo.billingAddress2;
            _customerManager.customer.primaryAddress.address3 = "";
            _customerManager.customer.primaryAddress.city = _customerManager.refData.getOrCreateCityByName(wo.billingCity);
            _customerManager.customer.primaryAddress.state = _customerManager.refData.GetStateByCode(wo.billingStateCode);
            _customerManager.customer.primaryAddress.zipCode = wo.billingPostalCode;

            // The phone typed "main", matched case-insensitively, is reused or created; creating
            // it needs a PhoneType described as "main", since First throws when none exists.
            CustomerPhoneNumber ph = _customerManager.customer.phoneNumbers.FirstOrDefault(f => String.Compare(f.phoneType.description, "main", true) == 0);
            if (ph == null)
            {
                ph = new CustomerPhoneNumber(_customerManager.customer.Session);
                _customerManager.customer.phoneNumbers.Add(ph);
                ph.customer = _customerManager.customer;
                ph.phoneType = new XPQuery<PhoneType>(_customerManager.customer.Session).First(f => f.description.ToLower() == "main")
                    ;
            }
            ph.number = Regex.Replace(wo.billingPhone, "[^0-9]", "");

            // Each call with a separate shipping address adds a new CustomerAddress; existing
            // addresses are not searched, so repeated orders add repeated entries.
            if (wo.shippingAddress != null && wo.billingSameAsShipping == false)
            {
                CustomerAddress shippingAddress = new CustomerAddress(_customerManager.customer.Session);
                shippingAddress.addressDescription = "Web Shipping Address";
                shippingAddress.name = wo.shippingName;

                shippingAddress.address1 = wo.shippingAddress;
                shippingAddress.address2 = wo.shippngAddress2;
                shippingAddress.address3 = "";
                if (wo.billingCity == wo.shippingCity)
                    shippingAddress.city = _customerManager.customer.primaryAddress.city;
                else
                    shippingAddress.city = _customerManager.refData.getOrCreateCityByName(wo.shippingCity);

                shippingAddress.state = _customerManager.refData.GetStateByCode(wo.shippingStateCode);
                shippingAddress.zipCode = wo.shippingPostalCode;
                if (wo.shippingPhone != null)
                    shippingAddress.phoneNumber = Regex.Replace(wo.shippingPhone, "[^0-9]", "");

                shippingAddress.customer = _customerManager.customer;

                _customerManager.customer.addresses.Add(shippingAddress);
            }

            // Customer changes are saved here through the customer manager, ahead of the invoice
            // commit in importWebOrder.
            _customerManager.SaveChanges();

            return _customerManager.customer;
        }

        /// <summary>
        /// Rejects only an empty product gid, and logs it without adding to messages; the caller
        /// adds its own message.
        /// </summary>
        private bool validateLineItemDTO(WebOrderItemDTO lineItem)
        {
            if (lineItem.productGid == System.Guid.Empty)
            {
                _logger.Error("Line item has invalid product guid");
                return false;
            }

            return true;
        }


        private City AddNewCity(RefManager _refManager, string p)
        {
            return _refManager.CreateNewCity(p);
       }



    }

}
