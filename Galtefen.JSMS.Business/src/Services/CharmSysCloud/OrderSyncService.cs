/*
 * Pulls the cloud's pending orders and turns each one into an open web sale invoice, one unit of
 * work per order. An order whose gid is already on an invoice is skipped. Otherwise
 * MapCloudOrderToInvoice fills in the customer, billing address, line items, pickup shipping and
 * an optional card payment. Totals are then recalculated and compared with the order's subtotal
 * and total. Only when both match is the invoice committed and the order marked ReceivedByStore;
 * every other outcome writes a message to the order's cloud log and leaves the unit of work
 * uncommitted. GetCity lets the mapping steps reuse City objects already attached to the invoice.
 */
using DevExpress.Xpo;
using Galtefen.CharmSysCloud.Client;
using Galtefen.CharmSysCloud.Dto.StoreApi.Orders;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Data;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using static Galtefen.CharmSysCloud.Dto.WebApp.Orders.OrderDto;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud
{
    public class OrderSyncService
    {
        private ISettingsCoordinator _settingsCoordinator;
        private IAppSession _appSession;
        private CharmSysCloudClient _client;
        private string _apiKey;
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        public OrderSyncService(IAppSession appSession, ISettingsCoordinator settingsCoordinator, CharmSysCloudClient client)
        {
            _appSession = appSession;
            _settingsCoordinator = settingsCoordinator;
            // The key is read once, when the service is built, so a later change to this setting
            // is not seen by an existing instance.
            _apiKey = _settingsCoordinator.system[Constants.SettingKeys.skCharmAPIKey];
            _client = client;
        }

        public void PullOrders()
        {
            // Result blocks until the pending list arrives. A failure here is outside the
            // per-order try, so it leaves PullOrders instead of being logged per order.
            foreach (var order in _client.GetPendingOrders().Result)
            {
                try
                {
                    // Each order has its own unit of work. The continue paths leave the using
                    // block without CommitChanges, so the objects a rejected order created are
                    // discarded with it.
                    using (UnitOfWork uow = _appSession.BeginUnitOfWork())
                    {
                        RefData rd = new RefData(uow);
                        _logger.Info("Creating Cloud Order {0}", order.OrderNumber);
                        // The gid decides whether an order is a duplicate. For a duplicate only
                        // the order's log is written; its status is left as it is.
                        var inv = uow.Query<Invoice>().FirstOrDefault(i => i.gid == order.Gid);
                        if (inv != null)
                        {
                            _logger.Warn("Already exists, skipping");
                            _client.UpdateOrderLog(order.Gid, "An order with that gid already exists here").Wait();
                            continue;
                        }

                        // The invoice number reuses the cloud order number, and created/modified
                        // user are both the default web user.
                        inv  = new Invoice(uow)
                        {
                            invoiceType = Invoice.InvoiceType.Sale,
                            state = Invoice.InvoiceState.Open,
                            source = Invoice.InvoiceSource.Web,
                            invoiceNumber = order.OrderNumber,
                            isShipping = true,
                            gid = order.Gid,
                            createdTime = DateTime.Now,
                            modifiedTime = DateTime.Now,
                            createdBy = rd.getDefaultWebUser(),
                            modifiedBy = rd.getDefaultWebUser()
                        };

                        inv.InitializeAsPreselect();

                        if (!MapCloudOrderToInvoice(order, inv))
                        {
                            _client.UpdateOrderLog(order.Gid, "ERROR MAPPING ORDER TO INVOICE").Wait();
                            continue;
                        }

                        // Totals must be recalculated here because mapping may have changed line
                        // prices, quantities and discounts. The comparison is exact: an invoice
                        // subtotal of 100.00 against an order subtotal of 99.99 logs a difference
                        // of 0.01 and rejects the order.
                        inv.CalculateTotals();
                        if (inv.subTotal != order.SubTotal)
                        {
                            _logger.Error("Error Validating sub totals invoice has {0} web order has {1} difference is {2}", inv.subTotal, order.SubTotal,  inv.subTotal-order.SubTotal);
                            _client.UpdateOrderLog(order.Gid, "val error 1").Wait();
                            continue;
                        }

                        // The total is checked separately so that a mismatch outside the subtotal
                        // still blocks the commit.
                        if(inv.total != order.Total)
                        {
                            _logger.Error("Error Validationg totals invoice has {0} web order has {1} difference is {2}", inv.total, order.Total, inv.total - order.Total);
                            _client.UpdateOrderLog(order.Gid, "val error 2").Wait();
                            continue;
                        }

                        // The commit happens before the status update. If UpdateOrderStatus then
                        // throws, the catch below logs it but the invoice stays saved, and the gid
                        // check will skip this order on a later pull.
                        uow.CommitChanges();
                        _logger.Info("All Good");
                        _client.UpdateOrderStatus(order.Gid, OrderStatuses.ReceivedByStore).Wait();
                    }
                }catch(Exception ex)
                {
                    _logger.Warn("Unexpected error {0}", ex.Message);
                    // A failure while writing the log entry is discarded, so the loop still goes
                    // on to the next order.
                    try { _client.UpdateOrderLog(order.Gid, String.Format("Unexpected error {0}", ex.Message)).Wait(); } catch (Exception ex2) { }
                }
            }
        }

        /// <summary>
        /// Returns false only when the customer step throws or a line's product can't be found; the
        /// caller then leaves the invoice uncommitted. Totals are calculated before the card
        /// payment is attached.
        /// </summary>
        public bool MapCloudOrderToInvoice(StoreOrderDto dto, Invoice invoice)
        {
            try
            {
                // The customer is set first because GetCity, called from mapAddresses, searches
                // invoice.customer's addresses for a City to reuse.
                invoice.customer = getCustomerFromWebOrder(dto, invoice);
            }
            catch (Exception ex)
            {
                _logger.ErrorException("Error assigning customer", ex);
                return false;
            }
            //BILLING/SHIPPING

            mapAddresses(dto, invoice);            

            // Mapping stops at the first line that fails. Lines added before it remain on the
            // invoice but are never committed.
            foreach(var o in dto.Details)
            {
                _logger.Info("Adding line item with product {0} {1}", o.ProductGid, o.Qty);
                if (!mapWebOrderLineItemToInvoice(o, invoice))
                {
                    return false;
                }
            }

            // Shipping is forced to zero, and the method is the ShippingMethodType whose code is
            // "pickup" in any case; it is null if no such type exists.
            invoice.shippingAmount = 0;
            invoice.shippingMethod = invoice.Session.Query<ShippingMethodType>().FirstOrDefault(smt => smt.code.ToLower() == "pickup");
            invoice.CalculateTotals();

            // A credit card payment is added only when a card number is present. Its amount is not
            // set here.
            if(!String.IsNullOrWhiteSpace(dto.CreditCardNumber))
            {
                var ip = new InvoicePayment(invoice.Session);
                ip.Invoice = invoice;
                ip.type = InvoicePayment.InvoicePaymentType.payment;
                ip.method = InvoicePayment.InvoicePaymentMethodType.creditCard;
                ip.ccpCreditCardNumber = dto.CreditCardNumber;
                ip.ccpCreditCardExpMonth = dto.ExpirationMonth.ToString();
                ip.ccpCreditCardExpYear = dto.ExpirationYear.ToString();
                ip.ccpCVV = dto.CvvCode;
                invoice.payments.Add(ip);
            }

            return true;
        }

        /// <summary>
        /// Writes only the billing address from the order's customer fields, creating one if the
        /// invoice has none, and marks the invoice as pickup. Always returns true.
        /// </summary>
        public bool mapAddresses(StoreOrderDto wo, Invoice invoice)
        {
            var ba = invoice.billingAddress;
            var sa = invoice.shippingAddress;
            RefData rd;
            if (ba == null)
            {
                ba = new InvoiceBillingAddress(invoice.Session);
                invoice.billingAddress = ba;
            }

            ba.name = $"{wo.CustomerFirstName} {wo.CustomerLastName}";
            ba.address1 = wo.CustomerAddress1;
            ba.address2 = wo.CustomerAddress2;
            ba.address3 = "";
            rd = new RefData(invoice.Session);
            ba.city = GetCity(wo.CustomerCity, invoice);
            if(wo.CustomerState != null)
            {
                ba.state = rd.GetStateByCode(wo.CustomerState);
            }
            ba.zipCode = wo.CustomerZipCode;
            if(wo.CustomerPhone != null)
            {
                // Every non-digit is stripped, so "(555) 123-4567" is stored as "5551234567".
                ba.phoneNumber = Regex.Replace(wo.CustomerPhone, "[^0-9]", "");
            }
           
            invoice.isPickup = true;
            
            return true;
        }

        /// <summary>
        /// Looks the product up by gid and returns false if it is not found. Otherwise it adds a
        /// sale line at the invoice's default location and reconciles the line price with the web
        /// price.
        /// </summary>
        public bool mapWebOrderLineItemToInvoice(StoreOrderDetailDto woi, Invoice invoice)
        {
            RefData rd = new RefData(invoice.Session);
            var product = invoice.Session.Query<Product>().FirstOrDefault(p => p.Gid == woi.ProductGid);

            if (product == null)
            {
                _logger.Error("Unable to find product gid {0}", woi.ProductGid);
                return false;
            }

            var invoiceDetail = invoice.AddProductAsSale(product, invoice.getInvoiceDefaultLocation(), null, true);
            var webUser = rd.getDefaultWebUser();
            // This guarantees that index 0 exists before the web user is assigned to the first
            // commission entry.
            if (invoiceDetail.commission.Count == 0)
                invoiceDetail.commission.Add(new InvoiceDetailCommission(invoiceDetail.Session));

            invoiceDetail.commission[0].commissionUser = webUser;
            invoiceDetail.commission[0].percentage = 1;

            invoiceDetail.qty = woi.Qty;
            // With a promo code, the price gap becomes a fixed discount. For example, system price
            // 50, web price 40 and qty 2 give discountAmount 10, price 40 and total 80. Without a
            // promo code, only the price is overwritten and the invoice is locked for review; the
            // line total is left to the later CalculateTotals.
            if (invoiceDetail.price != woi.Price)
            {
                if (!String.IsNullOrWhiteSpace(woi.PromoCode))
                {
                    invoiceDetail.discountAmount = invoiceDetail.price - woi.Price;
                    invoiceDetail.discountType = InvoiceDetail.DiscountType.Fixed;
                    invoiceDetail.price = woi.Price;
                    invoiceDetail.total = (decimal)invoiceDetail.qty * invoiceDetail.price;
                    _logger.Info("Received discounted item {0} ", invoiceDetail.product.styleNumber);
                    
                }
                else
                {
                    _logger.Warn("WARNING Price does not match for product {0} web={1} system={2}", product.styleNumber, woi.Price, product.price);
                    _logger.Warn("WARNING Price is being adjusted to match");

                    invoiceDetail.price = woi.Price;
                    _logger.Warn("WARNING Order is being locked for management review.");
                    invoice.importErrorLock = true;
                }
            }

            return true;
        }

        /// <summary>
        /// Finds a customer by email, case-insensitively, or creates one. It then overwrites that
        /// customer's names, primary address and main phone with the order's values.
        /// </summary>
        public Customer getCustomerFromWebOrder(StoreOrderDto wo, Invoice invoice)
        {
            Customer cust = null;

            if (cust == null && !String.IsNullOrWhiteSpace(wo.CustomerEmail))
            {
                _logger.Info("Searching for customer by email {0}", wo.CustomerEmail);
                // With a blank email no lookup is done, so a new customer is always created.
                cust = invoice.Session.Query<Customer>().FirstOrDefault(c => c.email.ToLower() == wo.CustomerEmail.ToLower());
                if (cust != null)
                    _logger.Info("Mapped to customer via email");
            }

            if (cust == null)
            {
                _logger.Info("No customer found, creating new one");
                cust = new Customer(invoice.Session);
                cust.email = wo.CustomerEmail;
            }

            cust.firstName = wo.CustomerFirstName;
            cust.lastName = wo.CustomerLastName;

            if (cust.primaryAddress == null)
            {
                cust.primaryAddress = new CustomerAddress(cust.Session) { customer = cust };
            }

            cust.primaryAddress.address1 = wo.CustomerAddress1;
            cust.primaryAddress.address2 = wo.CustomerAddress2;
            cust.primaryAddress.address3 = "";
            var rd = new RefData(cust.Session);
            cust.primaryAddress.city = GetCity(wo.CustomerCity, invoice);
            if (wo.CustomerState != null)
            {
                cust.primaryAddress.state = rd.GetStateByCode(wo.CustomerState);
            }
            cust.primaryAddress.zipCode = wo.CustomerZipCode;

            // The main phone is found by phone type description, case-insensitively. The First
            // call below throws if no "main" PhoneType exists; MapCloudOrderToInvoice catches that
            // and returns false.
            var cpn = cust.phoneNumbers.FirstOrDefault(f => f.phoneType.description.ToLower() == "main");
            if (cpn == null)
            {
                cpn = new CustomerPhoneNumber(cust.Session);
                cust.phoneNumbers.Add(cpn);
                cpn.customer = cust;
                cpn.phoneType = new XPQuery<PhoneType>(cust.Session).First(f => f.description.ToLower() == "main");
            }
            if (wo.CustomerPhone != null)
            {
                cpn.number = Regex.Replace(wo.CustomerPhone, "[^0-9]", "");
            }

            return cust;
        }

        /// <summary>
        /// Searches for a City with exactly this name (case-sensitive), in order: the customer's
        /// addresses, the billing address, the shipping address. Only if none matches does it fall
        /// back to RefData's getOrCreateCityByName.
        /// </summary>
        public City GetCity(string cityname, Invoice invoice)
        {
            if(invoice.customer != null && invoice.customer.addresses != null)
            {
                foreach(var address in invoice.customer.addresses)
                {
                    if(address.city != null)
                    {
                        if(address.city.name == cityname)
                        {
                            return address.city;
                        }
                    }
                }
            }

            if(invoice.billingAddress != null && invoice.billingAddress.city != null && invoice.billingAddress.city.name == cityname)
            {
                return invoice.billingAddress.city;
            }

            if (invoice.shippingAddress != null && invoice.shippingAddress.city != null && invoice.shippingAddress.city.name == cityname)
            {
                return invoice.shippingAddress.city;
            }

            var rd = new RefData(invoice.Session);
            return rd.getOrCreateCityByName(cityname);
        }
    }
}
