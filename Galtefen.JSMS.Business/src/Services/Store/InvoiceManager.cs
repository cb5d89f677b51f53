/*
 * Holds one store invoice in the private bo field and performs invoice-level actions on it:
 * creating or loading it, answering permission and state checks, mapping an incoming InvoiceDTO
 * onto the model, and handling customers, addresses, shipping, payments, commissions and layaway
 * cancellation. Most members dereference that invoice, so a create or load method, or
 * mapDtoToInvoice, has to run first. Reads and writes go through the xpoSession inherited from the
 * base manager, and changes reach the database when commitChanges runs; several actions call it
 * themselves. Line and payment work is handed to InvoiceDetailManager and InvoicePaymentManager
 * instances built around this manager, while totals come from the Invoice model through
 * updateTotals.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using NLog;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Model;
using ProductType = Galtefen.JSMS.Business.Model.ProductType;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Services.ProductManagers;
using Galtefen.JSMS.Business.Services.Replication;
using Galtefen.JSMS.Business.Services.Store.OperationClasses;
using Galtefen.JSMS.Data;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using DevExpress.Utils.Extensions;
using Newtonsoft.Json;

#endregion

namespace Galtefen.JSMS.Business.Services.Store
{
    public class InvoiceManager : SimpleDetailManager
    {
        #region Constructor
        /// <summary>
        /// Injected members such as LocalizationHelper are filled by ServiceLocator.Inject right
        /// after the base constructor has set up the session, not by constructor arguments.
        /// </summary>
        public InvoiceManager(AppSession s) : base(s)
        {
            ServiceLocator.Inject(this);
        }
        #endregion

        /// <summary>
        /// Shared by all instances; it records DTO dumps during mapping, total mismatches and
        /// web-replication failures.
        /// </summary>
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        [Ninject.Inject]
        public ILocalizationHelper LocalizationHelper { get; set; }

        #region Variables
        /// <summary>
        /// The invoice every other member works on. It is null until createNew, createNewWebOrder,
        /// a load method or mapDtoToInvoice assigns it, and a failed loadByGid leaves the previous
        /// value in place.
        /// </summary>
        private Invoice bo;
        #endregion

        #region Properties
        public Invoice invoice
        {
            get { return bo; }
        }
        /// <summary>
        /// Location used for new lines. needsLocationSet fills it from station settings, and
        /// mapDtoToInvoice overwrites it with the DTO's selected location, which is null when no
        /// location has that gid.
        /// </summary>
        public ProductLocation currentLocation { get; set; }
        /// <summary>
        /// A new RefData is built on each read, bound to the current xpoSession, so lookups made
        /// through it see this manager's unit of work.
        /// </summary>
        public RefData refData
        {
            get { return new RefData(xpoSession); }
        }
        #endregion

        #region Simple Actions

        /// <summary>
        /// Picks Sale as the invoice type unless the system setting for new sales as layaways is on
        /// (it defaults to off), then delegates to createNew(type).
        /// </summary>
        public void createNew()
        {
            var defaultType = Invoice.InvoiceType.Sale;
            if(appSession.settings.system.getSettingAsBool("system.invoice.newsalesarelayawaytype", false))
            {
                defaultType = Invoice.InvoiceType.Layaway;
            }
            createNew(defaultType);
        }

        /// <summary>
        /// Builds an open, shipping Sale invoice marked with the Web source, using the external
        /// order number as the invoice number. Unlike createNew(type), it assigns no gid, no
        /// invoice class and no fiscal flag.
        /// </summary>
        public void createNewWebOrder(DateTime orderDate, string orderNumber)
        {
            this.bo = new Invoice(xpoSession)
            {
                invoiceType = Invoice.InvoiceType.Sale,
                state = Invoice.InvoiceState.Open,
                source = Invoice.InvoiceSource.Web,
                invoiceNumber = orderNumber,
                isShipping = true
            };
        }

        /// <summary>
        /// Creates an open invoice of the given type with a fresh gid, replacing any invoice held
        /// before; nothing is saved until a commit.
        /// </summary>
        public void createNew(Invoice.InvoiceType type)
        {
            this.bo = new Invoice(xpoSession)
            {
                invoiceType = type,
                state = Invoice.InvoiceState.Open,
                gid = Guid.NewGuid()
            };

            // When invoice classes exist for this type, the new invoice gets the one with the
            // lowest SortOrder, and SwitchClass later cycles on from there. Example: Sale classes
            // with SortOrder 2 and 5 give the class with SortOrder 2.
            if(this.UsingClasses() && this.invoice.Class == null)
            {
                this.invoice.Class = xpoSession.Query<InvoiceClass>()
                    .Where(c => c.InvoiceType == this.invoice.invoiceType)
                    .OrderBy(c => c.SortOrder)
                    .FirstOrDefault();
            }

            // Invoices created while the resolved culture string is es-AR or es-CR are flagged as
            // requiring fiscal handling; any other culture leaves the flag at its default.
            if (ServiceLocator.Resolve<ICharmCultureInfo>().CultureString == "es-AR" || ServiceLocator.Resolve<ICharmCultureInfo>().CultureString == "es-CR")
            {
                this.invoice.IsFiscalRequired = true;
            }
        }

        /// <summary>
        /// Returns false without touching the current invoice when no invoice has the gid, so a
        /// caller can keep working with what was loaded before.
        /// </summary>
        public bool loadByGid(Guid gid)
        {
            Invoice b = xpoSession.Query<Invoice>().FirstOrDefault(i => i.gid == gid);
            if (b == null) return false;
            bo = b;
            return true;
        }

        /// <summary>
        /// Re-reads the invoice by id through this manager's session, so the result belongs to
        /// xpoSession even if fromInvoice came from elsewhere. First throws when no row matches,
        /// unlike loadByGid, which returns false.
        /// </summary>
        public void load(Invoice fromInvoice)
        {
            this.bo = xpoSession.Query<Invoice>().First(i => i.id == fromInvoice.id);
        }

        public void loadById(int id)
        {
            this.bo = xpoSession.Query<Invoice>().First(i => i.id == id);
        }

        #endregion

        #region Business Rules
        /// <summary>
        /// An invoice locked by a web-order import error can only be acted on by users holding the
        /// import-error permission; the same gate opens most checks below. Past it, voiding needs
        /// the void permission and an invoice that is not already voided.
        /// </summary>
        public bool canVoidInvoice()
        {
            if (this.invoice.importErrorLock && !appSession.secCheck(SecDefs.JSMS_STORE_WEBORDER_IMPORTERROR)) return false;
            if (appSession.secCheck(SecDefs.JSMS_STORE_SALES_VOID) && this.invoice.state != Invoice.InvoiceState.Voided) return true;
            return false;
        }

        /// <summary>
        /// Mirror of canVoidInvoice: it needs the unvoid permission and an invoice that is
        /// currently voided.
        /// </summary>
        public bool canUnVoidInvoice()
        {
            if (this.invoice.importErrorLock && !appSession.secCheck(SecDefs.JSMS_STORE_WEBORDER_IMPORTERROR)) return false;
            if (appSession.secCheck(SecDefs.JSMS_STORE_SALES_UNVOID) && this.invoice.state == Invoice.InvoiceState.Voided) return true;
            return false;
        }

        public bool isLocationAware()
        {
            if (LocationHelper.haveMultipleLocations(appSession)) return true;
            return false;
        }

        /// <summary>
        /// Decides whether the UI should ask for a location. It returns true only when products may
        /// still be added, no location is set, the station has no default location and the station
        /// popup setting parses to true. A default location found in station settings is applied as
        /// a side effect.
        /// </summary>
        public bool needsLocationSet()
        {
            if (!invoice.CanAddProductsToInvoice()) return false;
            if (this.currentLocation == null)
            {
                try
                {
                    // A default location setting wins over the popup setting. If the stored
                    // location is not a number, or the popup value is not a boolean, Convert
                    // throws and the catch falls back to the invoice's default location. Example:
                    // a location value of "12" loads location 12 and returns false, while "abc"
                    // lands in the catch.
                    if (!string.IsNullOrEmpty(appSession.settings.station[SettingKeys.skStationDefaultLocation]))
                    {
                        currentLocation = this.refData.getLocatinById(Convert.ToInt32(appSession.settings.station[SettingKeys.skStationDefaultLocation]));
                        return false;
                    }
                    else if (!string.IsNullOrEmpty(appSession.settings.station[SettingKeys.skStationShowLocationPopup]))
                    {
                        if (Convert.ToBoolean(appSession.settings.station[SettingKeys.skStationShowLocationPopup]))
                            return true;
                        else
                            return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    currentLocation = this.refData.getDefaultLocationForInvoice();
                    return false;
                }
            }
            return false;
        }

        public bool canChangeDetailsPricing()
        {
            if (!this.invoice.CanAddProductsToInvoice()) return false;
            return true;
        }

        /// <summary>
        /// Checks run in a fixed order: import lock, voided or cancelled state, then any
        /// store-payment line or store-credit payment blocks the change outright, whatever the
        /// user's permissions.
        /// </summary>
        public bool canAssignCustomerToInvoice()
        {
            if (this.invoice.importErrorLock && !appSession.secCheck(SecDefs.JSMS_STORE_WEBORDER_IMPORTERROR)) return false;
            if (this.invoice.state == Invoice.InvoiceState.Voided) return false;
            if (this.invoice.state == Invoice.InvoiceState.Cancelled) return false;
            if (this.invoice.details.Where((InvoiceDetail d) => d.widgetType == InvoiceDetail.WidgetType.StorePayment).Any<InvoiceDetail>()) return false;
            if (this.invoice.payments.Where((InvoicePayment p) => p.method.HasValue && p.method.Value == InvoicePayment.InvoicePaymentMethodType.storeCredit).Any<InvoicePayment>()) return false;
            // Users with the change-customer permission pass here even on fulfilled or in-progress
            // invoices; the state checks after this line only apply to users without it, so moving
            // them above would remove that override.
            if(appSession.secCheck(SecDefs.JSMS_STORE_SALES_CHANGECUSTOMER)) return true;
            if (this.invoice.state == Invoice.InvoiceState.Fulfilled) return false;
            if (this.invoice.state == Invoice.InvoiceState.InProgress) return false;
            if (this.invoice.state == Invoice.InvoiceState.Voided) return false;
            return true;
        }

        /// <summary>
        /// Store credit can only be used with a credit-enabled customer on an invoice whose lines
        /// are all store-payment lines, or that has no lines. Example: one store-payment line plus
        /// one sale line gives a count of 1, so the answer is false.
        /// </summary>
        public bool canMakeStoreCreditPayment()
        {
            if (this.invoice.customer == null)
            {
                return false;
            }
            if (this.invoice.customer != null && !this.invoice.customer.creditEnabled)
            {
                return false;
            }
            return this.invoice.details.Where((InvoiceDetail id) => id.widgetType != InvoiceDetail.WidgetType.StorePayment).Count<InvoiceDetail>() <= 0;
        }

        /// <summary>
        /// Fulfilled, cancelled and voided invoices refuse payments. A zero balance refuses them on
        /// shipping invoices and allows them on other invoices only if there is at least one line;
        /// any non-zero balance, including a negative one, allows a payment.
        /// </summary>
        public bool canAddPayment()
        {
            if (this.invoice.importErrorLock && !appSession.secCheck(SecDefs.JSMS_STORE_WEBORDER_IMPORTERROR)) return false;
            if (this.invoice.state == Invoice.InvoiceState.Fulfilled) return false;
            if (this.invoice.state == Invoice.InvoiceState.Cancelled) return false;
            if (this.invoice.state == Invoice.InvoiceState.Voided) return false;
            if (this.invoice.balance == 0m && this.invoice.isShipping)
            {
                return false;
            }
            if (this.invoice.balance == 0m)
            {
                if (this.invoice.details.Count <= 0)
                {
                    return false;
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Voided and fulfilled invoices can always print. Otherwise the partial-receipt setting,
        /// which defaults to on, must allow it and at least one payment must already be posted.
        /// </summary>
        public bool canPrintReceipt()
        {
            if (this.invoice.importErrorLock && !appSession.secCheck(SecDefs.JSMS_STORE_WEBORDER_IMPORTERROR)) return false;
            if (this.invoice.state == Invoice.InvoiceState.Voided) return true;
            if (this.invoice.state == Invoice.InvoiceState.Fulfilled) return true;
            if (!appSession.settings.system.getSettingAsBool("system.receipt.allowpartial", true)) return false;
            if (invoice.payments.Any(p => p.posted)) return true;
            return false;
        }

        /// <summary>
        /// Vouchers print only for invoices that are not in a fulfilled state and have at least one
        /// line.
        /// </summary>
        public bool canPrintVoucher()
        {
            if (this.invoice.IsInFulfilledState()) return false;
            if (!this.invoice.details.Any()) return false;
            return true;
        }

        /// <summary>
        /// Only open invoices can be parked; parkInvoice repeats the state check before committing.
        /// </summary>
        public bool canPark()
        {
            if (this.invoice.importErrorLock && !appSession.secCheck(SecDefs.JSMS_STORE_WEBORDER_IMPORTERROR)) return false;
            if (this.invoice.state == Invoice.InvoiceState.Open) return true;
            return false;
        }
        #endregion

        #region

        /// <summary>
        /// Collects validation errors instead of throwing. Every line must have matching inventory
        /// adjustments, and on a final post the balance must be exactly zero.
        /// </summary>
        public ValidationErrors validateSaleTransaction(bool isFinalPost)
        {
            var errs = new ValidationErrors();
            bool ok = true;
            // ok short-circuits: after the first line that fails, the remaining lines are not
            // checked, and the single VST0001 error stands for all of them.
            this.invoice.details.ToList().ForEach((id) => { ok = ok && this.InvoiceDetailInventoryQtyFullySold(id); });
            if (!ok)
            {
                errs.Add("VST0001", "Some items have not been taken from inventory yet.");
            }
            if (isFinalPost)
            {
                if (!isInvoiceFullyPaidFor())
                {
                    errs.Add("VST0100", "Invoice not fully paid for yet.");
                }

            }
            return errs;
        }

        /// <summary>
        /// Flags a product with no current inventory records; the result is empty when at least one
        /// record exists.
        /// </summary>
        public ValidationErrors validateProductCanBeAdded(Product p)
        {
            var errs = new ValidationErrors();
            if (p.currentProductInventory.Count() == 0)
            {
                errs.Add("VPC0001", "Product Has No Inventory");
            }
            return errs;
        }

        public InvoiceItemDiscount getInvoiceDetailItemDiscountForDetail(InvoiceDetail id)
        {
            return new InvoiceItemDiscount(this, id);
        }
        /// <summary>
        /// Manual returns are return lines with no source invoice line, found by passing 0 as the
        /// reference id. When such a line for the product is already on the invoice it is loaded,
        /// otherwise one is created; in both cases addQty(-1) records one more returned unit. The
        /// manager is returned without update or commit.
        /// </summary>
        public InvoiceDetailManager addManualReturnAndGetDetailManager(int productId)
        {
            var invoiceDetailForReturnItem = this.findInvoiceDetailForReturnItem(0, productId);
            var idm = new InvoiceDetailManager(this);
            if (invoiceDetailForReturnItem == null)
            {
                idm.createNewManualReturn(productId);
            }
            else
            {
                idm.load(invoiceDetailForReturnItem);
            }
            idm.addQty(-1);

            return idm;
        }

        /// <summary>
        /// Creates an empty line of the given type with a new gid and qty 0, links it to the
        /// invoice and adds it to details; callers such as mapDtoToTransactionDetails fill in
        /// product and prices afterwards.
        /// </summary>
        public InvoiceDetail createAndAddInvoiceDetail(InvoiceDetail.InvoiceDetailType type)
        {
            var id = new InvoiceDetail(xpoSession)
            {
                gid = Guid.NewGuid(),
                qty = 0,
                product = null,
                invoiceDetailType = type,
                Invoice = this.invoice
            };
            invoice.details.Add(id);
            return id;
        }

        /// <summary>
        /// Seeds a line from the product: cost, list and selling price from product.price, title as
        /// description, and both tax flags. qty is reset to 0, so callers set quantity after
        /// calling this.
        /// </summary>
        private void mapProductToInvoiceDetail(Product p, InvoiceDetail id)
        {
            id.product = p;
            id.qty = 0;
            id.cost = p.cost;
            id.listPrice = p.price;
            id.price = p.price;
            id.description = p.title;
            id.taxable = p.Taxable;
            id.Taxable2 = p.Taxable2;
        }

        /// <summary>
        /// Finds the return line that should absorb returned quantity for a product. A
        /// refInvoiceDetailId of 0 matches only lines with no reference (manual returns); any other
        /// id matches only lines pointing at that original sale line. Returns null when none match.
        /// </summary>
        private InvoiceDetail findInvoiceDetailForReturnItem(int refInvoiceDetailId, int productId)
        {
            var itms = from d in invoice.details
                       where d.product.id == productId &&
                       d.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Return &&
                       ((d.refInvoiceDetail == null && refInvoiceDetailId == 0) ||
                       (d.refInvoiceDetail != null && d.refInvoiceDetail.id == refInvoiceDetailId))
                       select d;
            return itms.FirstOrDefault();
        }

        /// <summary>
        /// Adds returned quantities for every item with qtyReturning above 0, keeping one return
        /// line per original sale line and product. Items at 0 or below are skipped, and totals are
        /// recalculated once after the loop.
        /// </summary>
        public AddItemsBeingReturnedResults AddItemsBeingReturned(List<InvoiceProductReturnItem> items)
        {
            var res = new AddItemsBeingReturnedResults();
            foreach (var item in items.Where(i => i.qtyReturning > 0))
            {
                InvoiceDetailManager detailManager = new InvoiceDetailManager(this);
                //Find the invoiceDetail that should get the returnining qty
                var id = this.findInvoiceDetailForReturnItem(item.refInvoiceDetail.id, item.product.id);
                //If no invoicedetail can get it, create a new one
                if (id == null)
                {
                    detailManager.createNewReturn(item.product, item.refInvoiceDetail);
                }
                else
                {
                    detailManager.load(id);
                }
                //Add the new qty to the total qty of returned items
                if (!detailManager.addQty(item.qtyReturning * -1))
                {
                    //On new Return we shouldn't ever get here...
                    throw new Exception("0 or more than 1 location is a return bin?");
                }
                // update runs for both new and existing return lines, and ItemsAdded becomes true
                // as soon as any item gets this far.
                detailManager.update();
                res.ItemsAdded = true;
                // When this setting is on, a return of goods fulfilled more than the configured
                // number of days ago (default 180) turns tax off for the whole invoice, not just
                // that line, and the numbers are reported back in the results.
                if (appSession.settings.system.getSettingAsBool("system.invoice.returnsdontcredittax", false))
                {
                    int allowedNbrDays = appSession.settings.system.getSettingAsInt("system.invoice.returnsdontcredittax.afterdays", 180);
                    // Days are counted on dates only, so time of day is ignored. Example: a
                    // fulfilled date 200 days before today gives 200, which is over the default
                    // 180 and makes the invoice non-taxable; exactly 180 days keeps tax.
                    int daysFromFulfilled = Convert.ToInt32(Math.Ceiling(DateTime.Now.Date.Subtract(item.refInvoiceDetail.Invoice.fulfilledDate.Date).TotalDays));
                    if (daysFromFulfilled > allowedNbrDays)
                    {
                        this.invoice.taxable = false;
                        res.ReturnWasSetTaxFreeBecauseOfDays = true;
                        res.NumberOfDaysLimit = allowedNbrDays;
                        res.NumberOfDaysSincePurchase = daysFromFulfilled;
                    }
                }
            }
            this.updateTotals();
            return res;
        }

        /// <summary>
        /// Called after a payment manager saves. Totals are recalculated first so
        /// checkAndPostInvoice sees the new balance, and a posted payment can post the whole
        /// invoice before the single commit.
        /// </summary>
        public void paymentSaved(InvoicePaymentManager ipm)
        {
            InvoicePayment postedPayment = ipm.savedPayment;
            this.updateTotals();
            if (ipm.savedPayment.posted)
            {
                checkAndPostInvoice();
            }
            this.commitChanges();
            //When the savedpayment is updated on commit, we lose the associatin to the invoicepayments collection...
            ipm.savedPayment = this.invoice.payments.First(ip => ip.id == postedPayment.id);
        }

        /// <summary>
        /// Passes false to the model's CheckAndPostInvoice; the posting rules themselves live in
        /// Invoice.
        /// </summary>
        public void checkAndPostInvoice()
        {
            invoice.CheckAndPostInvoice(false);
        }

        /// <summary>
        /// True only for a balance of exactly zero; an overpaid invoice with a negative balance
        /// counts as not fully paid.
        /// </summary>
        public bool isInvoiceFullyPaidFor()
        {
            return (invoice.getBalance() == 0);
        }

        public bool InvoiceDetailInventoryQtyFullySold(InvoiceDetail id)
        {
            return productCorrectlyTakenFromInventory(id.product, id.qty);
        }

        /// <summary>
        /// A product counts as taken from inventory when the qtyOnHand changes recorded for it sum
        /// to the negative of qty. Example: a sale of 2 needs adjustments summing to -2, a return
        /// of -1 needs +1. Adjustments are summed per product, so two lines of the same product are
        /// each compared with the combined sum.
        /// </summary>
        public bool productCorrectlyTakenFromInventory(Product prod, int qty)
        {
            return ((from ia in invoice.inventoryAdjustments where ia.product.id == prod.id select ia.qtyOnHand).Sum() == qty * -1);
        }

        /// <summary>
        /// Applies a client invoice DTO to the model: finds or creates the invoice, copies header
        /// fields and totals, reconciles payments and lines by gid, recalculates totals and
        /// commissions, and throws ValidationFailedException when the recalculated subtotal or
        /// total differ from the DTO's. It does not commit.
        /// </summary>
        public void mapDtoToInvoice(InvoiceDTO dto)
        {
            try
            {
                // The debug dump is wrapped so a serialization failure only logs an error and
                // never stops the mapping.
                var json = JsonConvert.SerializeObject(dto, Formatting.Indented);
                _logger.Debug("Mapping to invoice from " + json);
            }
            catch(Exception ex)
            {
                _logger.ErrorException("Error while logging", ex);
            }
            ValidationErrors errs = new ValidationErrors();
            if (!Invoice.isValidInvoiceType(dto.invoiceType))
            {
                errs.AddFormat("00106", "Invalid Invoice Type Value: {0}", dto.invoiceType);
                throw new ValidationFailedException(errs);
            }
            _logger.Debug("Mapping to DTO");
            var serialized = JsonConvert.SerializeObject(dto);
            _logger.Debug("DTO = " + serialized);
            dto.TotalsToString();
            _logger.Debug("DTO Totals Befor = {0}", dto.TotalsToString());
            // DTO amounts are rounded before anything is copied, so the final subtotal and total
            // comparisons check against rounded values.
            dto.RoundDecimals();
            dto.TotalsToString();
            _logger.Debug("DTO Totals After = {0}", dto.TotalsToString());
            
            // A non-empty gid must match an existing invoice carrying the same invoice number. An
            // empty gid skips this, and a new invoice is created only if the manager holds none
            // yet; otherwise the currently loaded invoice receives the DTO.
            if(dto.gid != Guid.Empty)
            {
                if (!this.loadByGid(dto.gid))
                {
                    errs.AddFormat("00100", "Invoice with gid {0} not found", dto.gid);
                    throw new ValidationFailedException(errs);
                }
                if(this.invoice.invoiceNumber != dto.invoiceNumber)
                {
                    errs.AddFormat("00102", "Invoice numbers do not match (DTO {0} != DB {1})", dto.invoiceNumber, this.invoice.invoiceNumber);
                    throw new ValidationFailedException(errs);
                }
            }
            if (this.invoice == null)
            {
                this.createNew((Invoice.InvoiceType)dto.invoiceType);
            }

            // An empty customer gid clears the customer directly, bypassing
            // canAssignCustomerToInvoice; a non-empty one goes through assignCustomerToInvoice,
            // which throws when the change is not allowed.
            var emptyGuid = Guid.Empty;
            if (!emptyGuid.Equals(dto.customerGid))
            {
                assignCustomerToInvoice(dto.customerGid);
            }
            else
            {
                this.invoice.customer = null;
            }
            // The class is replaced only when the model allows a class change, and a classId
            // matching no class sets it to null.
            if (this.invoice.CanChangeClass())
            {
                invoice.Class = xpoSession.Query<InvoiceClass>().FirstOrDefault(c => c.id == dto.classId);
            }
            this.currentLocation = xpoSession.Query<ProductLocation>().FirstOrDefault(pl => pl.Gid == dto.selectedLocationGid);

            this.invoice.invoiceReferenceNumber = dto.invoiceReferenceNumber;
            this.invoice.ParkedComments = dto.parkedComments;
            this.invoice.shippingAmount = dto.shippingAmount;

            // These stored totals are overwritten by updateTotals further down; the comparisons at
            // the end use the recalculated values, not these copies.
            this.invoice.subTotal = dto.subtotal;
            this.invoice.SecondaryTaxTotal = dto.secondaryTaxTotal;
            this.invoice.tax = dto.tax;
            this.invoice.taxableSubTotal = dto.taxableSubTotal;
            this.invoice.total = dto.total;
            this.invoice.balance = dto.balance;
            this.invoice.trackingNumber = dto.trackingNumber;
            invoice.CustomField1 = dto.customField1;
            invoice.CustomField2 = dto.customField2;
            invoice.CustomField3 = dto.customField3;

            // Exactly one transaction is accepted; zero or several fail with 00200 before any
            // payment or line is mapped.
            if (dto.transactions.Count != 1)
            {
                errs.AddFormat("00200", "There should be 1 and only 1 transaction on the invoice");
                throw new ValidationFailedException(errs);
            }

            // mapDtoToTransaction itself runs mapDtoToTransactionDetails, so lines are mapped
            // before payments and again after; on the second pass every DTO line already carries a
            // matching gid, so only the update step does work. updateTotals must follow the line
            // mapping, and prepareCommissions only adds rows to lines that have none.
            this.mapDtoToTransaction(dto.transactions[0]);
            this.mapDtoToTransactionPayments(dto.transactions[0], this.invoice);
            this.mapDtoToTransactionDetails(dto.transactions[0], this.invoice);
            this.updateTotals();
            this.prepareCommissions();

            _logger.Trace("Invoice Totals = {0}", invoice.TotalsToString());
            // A mismatch throws after the model has already been changed in the session; since
            // nothing is committed here, the caller decides whether those pending changes are
            // kept.
            if (this.invoice.subTotal != dto.subtotal)
            {
                _logger.Warn("Invoice subtotal from dto didn't match.  DTO = {0}, Invoice = {1}", dto.subtotal, this.invoice.subTotal);
                errs.AddFormat("TOTM", "Subtotal does not match calculated amount");
                throw new ValidationFailedException(errs);
            }
            if(this.invoice.total != dto.total)
            {
                _logger.Warn("Invoice total from dto didn't match.  DTO = {0}, Invoice = {1}", dto.total, this.invoice.total);
                _logger.Warn("subtotal DTO = {0}, Invoice = {1}", dto.subtotal, this.invoice.subTotal);
                _logger.Warn("tax DTO = {0}, Invoice = {1}", dto.tax, this.invoice.tax);
                errs.AddFormat("TOTM", "Total does not match calculated amount");
                throw new ValidationFailedException(errs);
            }
        }

        public void mapDtoToTransaction(InvoiceTransactionDTO dto)
        {
            this.mapDtoToTransactionDetails(dto, this.invoice);
        }

        /// <summary>
        /// Reconciles payments in three passes keyed by gid: payments missing from the DTO are
        /// removed, DTO payments missing from the model are created, then each model payment is
        /// updated from its DTO entry. Posted payments can be neither removed nor changed in
        /// amount.
        /// </summary>
        private void mapDtoToTransactionPayments(InvoiceTransactionDTO dto, Invoice invoice)
        {
            // The query is materialised with ToList so removing from invoice.payments does not
            // disturb the loop. A posted payment aborts with TP01, possibly after earlier unposted
            // ones were already removed.
            foreach (var modelDetail in invoice.payments.Where(modelDetail => !dto.payments.Exists(dtoDetail => dtoDetail.gid == modelDetail.gid)).ToList())
            {
                if (modelDetail.posted)
                {
                    ValidationFailedException.throwSingle("TP01", "Can't remove posted payment");
                }
                _logger.Trace("Removing payment record: {0} / {1}", modelDetail.gid, modelDetail.amount.ToString("c2"));
                this.invoice.payments.Remove(modelDetail);
                modelDetail.Delete();
            }

            // A DTO payment without a gid gets a new one written back onto the DTO, so the update
            // pass below can pair it with the model payment created here.
            foreach (var dtoDetail in dto.payments.Where(dtoDetail => !this.invoice.payments.ToList().Exists(modelDetail => modelDetail.gid == dtoDetail.gid)).ToList())
            {
                var modelDetail = new InvoicePayment(this.invoice.Session);
                if (dtoDetail.gid != Guid.Empty)
                {
                    modelDetail.gid = dtoDetail.gid;
                }
                else
                {
                    modelDetail.gid = Guid.NewGuid();
                    dtoDetail.gid = modelDetail.gid;
                }
                modelDetail.Invoice = invoice;
                this.invoice.payments.Add(modelDetail);
            }

            // Only unposted payments take the DTO's values; a posted payment is checked for an
            // unchanged amount and otherwise left alone.
            foreach (var modelDetail in ((IEnumerable<InvoicePayment>)invoice.payments))
            {
                var dtoDetail = dto.payments.Where(d => d.gid == modelDetail.gid).FirstOrDefault();
                if (modelDetail.posted)
                {
                    if (modelDetail.amount != dtoDetail.amount)
                    {
                        ValidationFailedException.throwSingle("TP01", "Can't change amount on posted payment");
                    }
                }
                else
                {
                    modelDetail.posted = dtoDetail.posted;
                    modelDetail.amount = dtoDetail.amount;
                    modelDetail.cpAmountTendered = dtoDetail.cpAmountTendered;
                    modelDetail.cpChangeDue = dtoDetail.cpChangeDue;
                    modelDetail.method = InvoicePayment.toInvoicePaymentMethodType(dtoDetail.invoicePaymentMethod);
                    modelDetail.type = InvoicePayment.toInvoicePaymentType(dtoDetail.invoicePaymentType);
                    try
                    {
                        // The card type arrives as a number; a value outside
                        // CreditCardHelper.CreditCardType, or any failure during the conversion,
                        // becomes unknown rather than an error.
                        var cardType = (CreditCardHelper.CreditCardType)dtoDetail.creditCardType;
                        if (!Enum.IsDefined(typeof(CreditCardHelper.CreditCardType), cardType))
                        {
                            cardType = CreditCardHelper.CreditCardType.unknown;
                        }
                        modelDetail.creditCardType = cardType;
                    }
                    catch (Exception e)
                    {
                        modelDetail.creditCardType = CreditCardHelper.CreditCardType.unknown;
                    }
                    // A payment with method other must name an existing OtherPaymentType by id, or
                    // mapping fails with VOPT; any other method clears otherType.
                    if (modelDetail.method == InvoicePayment.InvoicePaymentMethodType.other)
                    {
                        OtherPaymentType otherPaymentType = xpoSession.Query<OtherPaymentType>().FirstOrDefault(opt => opt.id == dtoDetail.otherPaymentType);
                        if (otherPaymentType == null)
                        {
                            ValidationFailedException.throwSingle("VOPT", "Method is other, but otherpaymenttype not set or not found");
                        }
                        modelDetail.otherType = otherPaymentType;
                    }
                    else
                    {
                        modelDetail.otherType = null;
                    }
                    modelDetail.ccpProcessorTransactionId = dtoDetail.ccpProcessorTransactionId;
                }
            }
        }

        /// <summary>
        /// Reconciles invoice lines with the DTO using the same remove, add and update passes as
        /// payments. Lines of other types already on the invoice can still be updated, only adding
        /// them from a DTO is refused.
        /// </summary>
        private void mapDtoToTransactionDetails(InvoiceTransactionDTO dto, Invoice invoice)
        {
            // The removal log reads the product's style number and title, so a line being removed
            // is expected to have a product.
            foreach (var modelDetail in invoice.details.Where(modelDetail => !dto.details.Exists(dtoDetail => dtoDetail.gid == modelDetail.gid)).ToList())
            {
                _logger.Trace("Removing taskDetails record: {0} / {1} / {2}", modelDetail.gid, modelDetail.product.styleNumber, modelDetail.product.title);
                this.invoice.details.Remove(modelDetail);
                this.invoice.details.Remove(modelDetail);
                modelDetail.Delete();
            }

            foreach (var dtoDetail in dto.details.Where(dtoDetail => !this.invoice.details.ToList().Exists(modelDetail => modelDetail.gid == dtoDetail.gid)).ToList())
            {
                if (dtoDetail.invoiceDetailType != (int)InvoiceDetail.InvoiceDetailType.Sale && dtoDetail.invoiceDetailType != (int)InvoiceDetail.InvoiceDetailType.Return) // types that cash registers are allowed to create
                {
                    ValidationFailedException.throwSingle("VF", "Invalid invoice taskDetails type");
                }
                InvoiceDetail.InvoiceDetailType invoiceDetailType = (InvoiceDetail.InvoiceDetailType)dtoDetail.invoiceDetailType;
                InvoiceDetail modelDetail = this.createAndAddInvoiceDetail(invoiceDetailType);
                // The new line's gid replaces whatever gid the DTO line had, so the update pass
                // can pair them.
                dtoDetail.gid = modelDetail.gid;
            }

            // Update Details
            foreach (var modelDetail in ((IEnumerable<InvoiceDetail>)invoice.details))
            {
                var dtoDetail = dto.details.Where(d => d.gid == modelDetail.gid).FirstOrDefault();
                InvoiceDetail id = modelDetail;
                // The product comes from the DTO's productGid, and an unknown gid stops mapping
                // with MDT002. mapProductToInvoiceDetail then seeds the line from the product, and
                // the DTO's quantity, prices, discounts and description overwrite those defaults,
                // so the DTO values win.
                id.product = base.xpoSession.Query<Product>().FirstOrDefault(p => p.Gid == dtoDetail.productGid);
                if (modelDetail.product == null)
                {
                    ValidationFailedException.throwSingle("MDT002", string.Format("Could not find product with GID: {0} / SN: {1} / TITLE:{2}", dtoDetail.productGid, "", ""));
                }
                this.mapProductToInvoiceDetail(modelDetail.product, modelDetail);

                modelDetail.qty = dtoDetail.qty;
                // Prices, total and discount amount are rounded to 2 places; discountPercent is
                // copied as sent.
                modelDetail.price = Math.Round(dtoDetail.price, 2);
                modelDetail.total = Math.Round(dtoDetail.total, 2);
                modelDetail.listPrice = Math.Round(dtoDetail.listPrice, 2);

                if (modelDetail.product.price != modelDetail.product.price)
                {
                    ValidationFailedException.throwSingle("VF", "List price does not match item list price of " + modelDetail.product.price);
                }

                modelDetail.discountType = InvoiceDetail.toDiscountType(dtoDetail.discountType);
                modelDetail.discountAmount = Math.Round(dtoDetail.discountAmount, 2);
                modelDetail.discountPercent = dtoDetail.discountPercent;

                modelDetail.description = dtoDetail.descrip;
                modelDetail.location = this.getLocationByGid(dtoDetail.locationGid);
                // refInvoiceDetail is cleared on every pass and re-linked only for Return lines
                // whose referenced original line exists; an unknown reference leaves the return
                // unlinked, like a manual return.
                modelDetail.refInvoiceDetail = null;
                if (modelDetail.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Return && dtoDetail.gid != Guid.Empty)
                {
                    var tmp = modelDetail.Session.Query<InvoiceDetail>().FirstOrDefault(d => d.gid == dtoDetail.refInvoiceDetailGid);
                    if (tmp != null)
                    {
                        modelDetail.refInvoiceDetail = tmp;
                    }
                }

                //PROMOTIONS
                //ADD NEW PROMOTIONS
                foreach (var p in dtoDetail.promotions.Where(p => p.gid == Guid.Empty))
                {
                    p.gid = Guid.NewGuid();
                }
                // Promotions are matched by gid: DTO promotions without one get a new gid,
                // matching promotions are updated, missing ones are created, and model promotions
                // whose gid no longer appears in the DTO are then removed and deleted.
                foreach (var dtoPromo in dtoDetail.promotions)
                {
                    var detailPromo = modelDetail.Promotions.FirstOrDefault(p => p.Gid == dtoPromo.gid);
                    if (detailPromo == null)
                    {
                        detailPromo = new InvoiceDetailPromotion(modelDetail.Session) { Gid = dtoPromo.gid };
                        modelDetail.Promotions.Add(detailPromo);
                    }
                    detailPromo.Code = dtoPromo.code;
                    detailPromo.DiscountAmount = dtoPromo.discountAmount;
                    detailPromo.PromotionGid = dtoPromo.promotionGid;
                    detailPromo.Sequence = dtoPromo.sequence;
                    detailPromo.StackOrder = dtoPromo.stackOrder;
                }
                //REMOVE OLD PROMOTIONS
                modelDetail.Promotions.ToArray().Where(p => !dtoDetail.promotions.Select(x => x.gid).Contains(p.Gid)).ForEach(x => { modelDetail.Promotions.Remove(x); x.Delete(); });
                modelDetail.validate();
            }
        }
        #endregion

        #region Supporting Methods

        /// <summary>
        /// Classes count as in use for an invoice type as soon as one class with that type exists.
        /// </summary>
        public bool UsingClasses()
        {
            return xpoSession.Query<InvoiceClass>().Any(ic => ic.InvoiceType == this.invoice.invoiceType);
        }

        public bool UsingExternalPosInterface()
        {
            return appSession.settings.system.getSettingAsBool(SettingKeys.skSystemInterfaceUltraPOSEnabled, false);
        }

        private ProductLocation getLocationByGid(Guid guid)
        {
            return this.refData.getLocationByGid(guid);
        }

        /// <summary>
        /// Wraps an existing line in a detail manager tied to this invoice manager.
        /// </summary>
        public InvoiceDetailManager getInvoiceDetailManager(InvoiceDetail id)
        {
            InvoiceDetailManager idm = new InvoiceDetailManager(this);
            idm.load(id);
            return idm;
        }

        /// <summary>
        /// Removing any line turns a CustomerPayment invoice back into a Sale. Totals are
        /// recalculated immediately, but nothing is committed.
        /// </summary>
        public void removeInvoiceDetail(InvoiceDetail id)
        {
            invoice.details.Remove(id);
            if (invoice.invoiceType == Invoice.InvoiceType.CustomerPayment)
            {
                invoice.invoiceType = Invoice.InvoiceType.Sale;
            }
            id.Delete();
            updateTotals();
        }

        public void removeInvoicePayment(Guid gid)
        {
            InvoicePayment payment = invoice.payments.First(p => p.gid == gid);
            removeInvoicePayment(payment);
        }

        /// <summary>
        /// Posted payments cannot be deleted; an unposted one is removed from the collection and
        /// deleted in the session without a commit.
        /// </summary>
        public void removeInvoicePayment(InvoicePayment payment)
        {
            if (payment.posted)
            {
                ValidationFailedException.throwSingle("VF", "Can not delete posted payment");
            }
            invoice.payments.Remove(payment);
            payment.Delete();
        }

        /// <summary>
        /// Both id and gid overloads look the customer up through CustomerData in this session and
        /// defer to assignCustomerToInvoice(Customer).
        /// </summary>
        public void assignCustomerToInvoice(int customerId)
        {
            CustomerData data = new CustomerData(xpoSession);
            Customer c = data.getCustomerById(customerId);
            this.assignCustomerToInvoice(c);
        }

        public void assignCustomerToInvoice(Guid customerGid)
        {
            CustomerData data = new CustomerData(xpoSession);
            Customer c = data.getCustomerByGid(customerGid);
            this.assignCustomerToInvoice(c);
        }

        /// <summary>
        /// Assigning the customer already on the invoice returns before any permission check. A
        /// real change clears the shipping address and rebuilds the billing address from the new
        /// customer's primary address.
        /// </summary>
        public void assignCustomerToInvoice(Customer customer)
        {
            if (this.invoice.customer != null && this.invoice.customer.id == customer.id) return;
            if (!this.canAssignCustomerToInvoice())
            {
                throw new Exception("Can not change customer");
            }
            if (this.invoice.customer != customer)
            {
                this.invoice.customer = customer;
                this.clearShippingAddress();
                this.customerInfoUpdated();
            }
            // Only invoices already saved (id above 0) are committed here, and only for users with
            // the change-customer permission; otherwise the change waits for a later commit.
            if (this.invoice.id > 0 && appSession.secCheck(SecDefs.JSMS_STORE_SALES_CHANGECUSTOMER))
            {
                this.commitChanges();
            }
        }

        public void updateTotals()
        {
            invoice.CalculateTotals();
        }

        /// <summary>
        /// soldBy becomes null when commissions credit more than one user, and the result is
        /// committed.
        /// </summary>
        public void updateSoldByAndSave()
        {
            this.invoice.soldBy = this.getSoldByUser();
            this.commitChanges();
        }

        /// <summary>
        /// Returns the single user credited on every commission row of every line, or null when
        /// there are no rows or when two or more distinct users appear. Example: lines all credited
        /// to one user give that user; one line split between two users gives null.
        /// </summary>
        public User getSoldByUser()
        {
            List<InvoiceDetailCommission> all = new List<InvoiceDetailCommission>();
            User soldBy = null;
            foreach (var invoiceDetail in invoice.details)
            {
                all.AddRange(invoiceDetail.commission);
            }
            if (all.Select(c => c.commissionUser).Distinct().Count() == 1)
            {
                soldBy = all.First().commissionUser;
            }
            return soldBy;
        }

        /// <summary>
        /// Void, unvoid and cancel rules live in the Invoice model and these methods only commit
        /// the result; an unvoid the model refuses is skipped without error.
        /// </summary>
        public void unvoidInvoice()
        {
            if (this.invoice.CanUnvoid())
            {
                this.invoice.Unvoid();
                this.commitChanges();
            }
        }

        public void voidInvoice(string comments)
        {
            this.invoice.Void(comments);
            this.commitChanges();
        }

        public void cancelInvoice(string comments)
        {
            this.invoice.Cancel(comments);
            this.commitChanges();
        }

        /// <summary>
        /// Exactly one payment may be waiting to be processed; none or more than one fails with
        /// PFIPP01. The chosen payment must also be unposted, and its manager prepares it for
        /// processing.
        /// </summary>
        public void prepareForPaymentProcessing()
        {
            var cnt = invoice.payments.Count(p => !p.processed);
            if (cnt == 0)
            {
                ValidationFailedException.throwSingle("PFIPP01", "No payment to process found");
            }
            if (cnt > 1)
            {
                ValidationFailedException.throwSingle("PFIPP01", "More than 1 payment to process found");
            }
            var pmgr = this.getPaymentManagerForPayment(invoice.payments.Where(p => !p.processed && !p.posted).First().gid);
            pmgr.prepareForProcessing();
        }

        /// <summary>
        /// First throws when every payment is already processed or posted.
        /// </summary>
        public InvoicePaymentManager getPaymentManagerForPaymentToProcess()
        {
            var paymentToProcess = this.invoice.payments.Where(p => !p.processed && !p.posted).First();
            return getPaymentManagerForPayment(paymentToProcess.gid);
        }

        /// <summary>
        /// Gives each line without commission rows a default split. A return line linked to a sold
        /// line with commissions copies that line's users and percentages, so the original seller
        /// is credited; other lines credit the session user at 1.00, the full share. Lines that
        /// already have rows are left alone, and soldBy is recalculated at the end.
        /// </summary>
        public void prepareCommissions()
        {
            _logger.Debug("Mapping commissions for invoice details...");
            foreach (InvoiceDetail invoiceDetail in invoice.details)
            {
                if (invoiceDetail.commission.Count == 0)
                {
                    if (invoiceDetail.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Return && invoiceDetail.refInvoiceDetail != null && invoiceDetail.refInvoiceDetail.commission.Any())
                    {
                        foreach (InvoiceDetailCommission com in invoiceDetail.refInvoiceDetail.commission)
                        {
                            var comm = new InvoiceDetailCommission(xpoSession);
                            comm.invoiceDetail = invoiceDetail;
                            comm.percentage = com.percentage;
                            comm.commissionUser = com.commissionUser;
                            invoiceDetail.commission.Add(comm);
                        }
                    }
                    else
                    {
                        InvoiceDetailCommission c = new InvoiceDetailCommission(xpoSession);
                        c.invoiceDetail = invoiceDetail;
                        c.percentage = 1.00m;
                        c.commissionUser = xpoSession.Query<User>().FirstOrDefault(u => u.id == appSession.user.id);
                        invoiceDetail.commission.Add(c);
                        _logger.Debug(string.Format("Invoice Detail {0} commission user set to {1} with gid {2}", invoiceDetail.gid, c.commissionUser?.UserName, c.commissionUser?.Gid));
                    }
                }
            }
            invoice.soldBy = getSoldByUser();
        }

        /// <summary>
        /// Parking is just a commit of an open invoice; other states return false and save nothing.
        /// </summary>
        public bool parkInvoice()
        {
            if (this.invoice.state == Invoice.InvoiceState.Open)
            {
                this.commitChanges();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Pending changes are committed before the payment manager is created, so it starts from a
        /// persisted invoice.
        /// </summary>
        public InvoicePaymentManager getNewPaymentManager()
        {
            this.commitChanges();
            return new InvoicePaymentManager(this);
        }

        public InvoicePaymentManager getPaymentMangerForPayment(int paymentId)
        {
            return new InvoicePaymentManager(this, paymentId);
        }

        public InvoicePaymentManager getPaymentManagerForPayment(Guid paymentGid)
        {
            return new InvoicePaymentManager(this, paymentGid);
        }

        /// <summary>
        /// A return manager is only handed out when a return bin location is configured; otherwise
        /// ConfigurationNeededException is thrown.
        /// </summary>
        public InvoiceReturnManager getNewReturnManager()
        {
            InvoiceReturnManager rm = new InvoiceReturnManager(this);
            if (rm.returnBin != null)
            {
                return rm;
            }
            throw new ConfigurationNeededException(1000, "Return Bin not set", "The return bin location needs to be set");
        }

        public void commitChanges()
        {
            xpoSession.CommitChanges();
        }

        public void setInvoiceWebImportErrorLock()
        {
            this.invoice.importErrorLock = true;
        }

        /// <summary>
        /// A shipping address needs a customer on the invoice; cancelled or import-locked invoices
        /// refuse it.
        /// </summary>
        public bool canAddShippingAddress()
        {
            if (this.invoice.state == Invoice.InvoiceState.Cancelled)
                return false;
            if (this.invoice.importErrorLock && !appSession.secCheck(SecDefs.JSMS_STORE_WEBORDER_IMPORTERROR))
                return false;
            if (this.invoice.customer != null)
                return true;
            return false;
        }

        public bool isShipping()
        {
            return this.invoice.isShipping;
        }

        /// <summary>
        /// The address is detached from the invoice on both sides before Delete, so the invoice no
        /// longer references a deleted object.
        /// </summary>
        public void clearShippingAddress()
        {
            if (this.invoice.shippingAddress != null)
            {
                InvoiceShippingAddress tmp = this.invoice.shippingAddress;
                this.invoice.shippingAddress = null;
                tmp.invoice = null;
                tmp.Delete();
            }
        }

        /// <summary>
        /// Copies a customer address into the invoice's shipping address, creating one when none
        /// exists. The customer and its addresses are reloaded first, and related city, country,
        /// state, province and international city records are re-read in this session by id. A null
        /// address changes nothing.
        /// </summary>
        public void setShippingAddress(CustomerAddress address)
        {
            this.invoice.customer.Reload();
            this.invoice.customer.addresses.Reload();
            if (address != null)
            {
                if (this.invoice.shippingAddress == null)
                {
                    var tmp = new InvoiceShippingAddress(xpoSession);
                    tmp.address1 = address.address1;
                    tmp.address2 = address.address2;
                    tmp.address3 = address.address3;
                    if (address.city != null)
                        tmp.city = (from c in this.xpoSession.Query<City>()
                                    where c.id == address.city.id
                                    select c).FirstOrDefault<City>();
                    if (address.country != null)
                        tmp.country = (from c in this.xpoSession.Query<Country>()
                                       where c.id == address.country.id
                                       select c).FirstOrDefault<Country>();
                    tmp.name = address.name;
                    tmp.phoneNumber = address.phoneNumber;
                    if (address.state != null)
                        tmp.state = (from c in this.xpoSession.Query<State>()
                                     where c.id == address.state.id
                                     select c).FirstOrDefault<State>();
                    tmp.zipCode = address.zipCode;
                    if (address.cityInternational != null)
                        tmp.cityInternational = (from c in this.xpoSession.Query<CityInternational>()
                                                 where c.id == address.cityInternational.id
                                                 select c).FirstOrDefault<CityInternational>();
                    tmp.internationalAddress = address.internationalAddress;
                    if (address.province != null)
                        tmp.province = (from c in this.xpoSession.Query<Model.Province>()
                                        where c.id == address.province.id
                                        select c).FirstOrDefault<Model.Province>();
                    this.invoice.shippingAddress = tmp;
                }
                else
                {
                    // When updating, a null city, country, state or province on the source keeps
                    // the old value, while the international city is assigned directly from the
                    // address without a session lookup.
                    this.invoice.shippingAddress.address1 = address.address1;
                    this.invoice.shippingAddress.address2 = address.address2;
                    this.invoice.shippingAddress.address3 = address.address3;
                    if (address.city != null)
                        this.invoice.shippingAddress.city = (from c in this.xpoSession.Query<City>()
                                                             where c.id == address.city.id
                                                             select c).FirstOrDefault<City>();
                    if (address.country != null)
                        this.invoice.shippingAddress.country = (from c in this.xpoSession.Query<Country>()
                                                                where c.id == address.country.id
                                                                select c).FirstOrDefault<Country>();
                    this.invoice.shippingAddress.name = address.name;
                    this.invoice.shippingAddress.phoneNumber = address.phoneNumber;
                    if (address.state != null)
                        this.invoice.shippingAddress.state = (from c in this.xpoSession.Query<State>()
                                                              where c.id == address.state.id
                                                              select c).FirstOrDefault<State>();
                    this.invoice.shippingAddress.zipCode = address.zipCode;
                    if (address.province != null)
                        this.invoice.shippingAddress.province = (from c in this.xpoSession.Query<Model.Province>()
                                                                 where c.id == address.province.id
                                                                 select c).FirstOrDefault<Model.Province>();
                    this.invoice.shippingAddress.internationalAddress = address.internationalAddress;
                    this.invoice.shippingAddress.cityInternational = address.cityInternational;
                }
            }
        }

        public ShippingMethodType getShippingMethod(int methodId)
        {
            var refe = new RefData(this.invoice.Session);
            return refe.getShippingMethodById(methodId);
        }

        /// <summary>
        /// Shipping can be completed only with a shipping method set, on a shipping invoice that is
        /// not cancelled or import-locked, has zero balance, at least one payment and has not
        /// shipped yet.
        /// </summary>
        public bool canCompleteShipping()
        {
            if (this.invoice.state == Invoice.InvoiceState.Cancelled)
                return false;
            if (this.invoice.importErrorLock && !appSession.secCheck(SecDefs.JSMS_STORE_WEBORDER_IMPORTERROR))
                return false;
            if (this.invoice.shippingMethod != null)
            {
                if (this.invoice.balance == 0.00m && this.isShipping() && !this.invoice.hasShipped && this.invoice.payments.Count > 0)
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the billing address from the customer's primary address after reloading both.
        /// Without a primary address any existing billing address is detached and deleted; with no
        /// customer nothing happens.
        /// </summary>
        public void customerInfoUpdated()
        {
            if (this.invoice.customer == null)
            {
                return;
            }
            this.invoice.customer.Reload();
            if (this.invoice.customer.primaryAddress != null)
            {
                this.invoice.customer.primaryAddress.Reload();
                CustomerAddress ca = this.invoice.customer.primaryAddress;
                InvoiceBillingAddress ibd;
                if (this.invoice.billingAddress == null)
                {
                    ibd = new InvoiceBillingAddress(xpoSession);
                    this.invoice.billingAddress = ibd;
                    ibd.invoice = this.invoice;
                }
                else
                {
                    ibd = this.invoice.billingAddress;
                }
                ibd.address1 = ca.address1;
                ibd.address2 = ca.address2;
                ibd.address3 = ca.address3;
                ibd.city = ca.city;
                ibd.country = ca.country;
                ibd.name = ca.name;
                ibd.phoneNumber = ca.phoneNumber;
                // A blank phone number on the address falls back to the customer's first phone
                // number whose phone type id is 1, if there is one.
                if (string.IsNullOrWhiteSpace(ibd.phoneNumber))
                {
                    CustomerPhoneNumber pn = invoice.customer.phoneNumbers.FirstOrDefault(p => p.phoneType != null && p.phoneType.id == 1);
                    if (pn != null)
                        ibd.phoneNumber = pn.number;
                }
                ibd.state = ca.state;
                ibd.zipCode = ca.zipCode;
                ibd.internationalAddress = ca.internationalAddress;
                ibd.cityInternational = ca.cityInternational;
                ibd.province = ca.province;
            }
            else
            {
                if (this.invoice.billingAddress != null)
                {
                    this.invoice.billingAddress.invoice = null;
                    this.invoice.billingAddress.Delete();
                    this.invoice.billingAddress = null;
                }
            }
        }

        /// <summary>
        /// The parameter is stored as the tracking number. The invoice is marked shipped, posted if
        /// it qualifies and committed before the web order is notified, so a failed notification
        /// comes back as a message and never undoes the local change.
        /// </summary>
        public List<string> completePickUpInStore(string p)
        {
            List<string> errs = new List<string>();
            invoice.trackingNumber = p;
            invoice.hasShipped = true;
            checkAndPostInvoice();
            commitChanges();
            try
            {
                if (bo.source == Invoice.InvoiceSource.iPhone || bo.source == Invoice.InvoiceSource.Web)
                {
                    var manager = new WebReplicationManager(appSession);
                    manager.setWebOrderShipped(bo.gid);
                }
            }
            catch (Exception e)
            {
                _logger.WarnException("Error setting order as shipped", e);
                errs.Add(string.Format("Error setting order as shipped {0}", e.Message));
            }
            return errs;
        }

        /// <summary>
        /// Same sequence as completePickUpInStore, plus the shipping carrier looked up by id; an
        /// unknown carrierId leaves the invoice with no carrier.
        /// </summary>
        public List<string> completeShipping(string p, int carrierId)
        {
            List<string> errs = new List<string>();
            invoice.trackingNumber = p;
            invoice.shippingCarrier = (from sct in xpoSession.Query<ShippingCarrierType>()
                                       where sct.id == carrierId
                                       select sct).FirstOrDefault<ShippingCarrierType>();
            invoice.hasShipped = true;
            checkAndPostInvoice();
            commitChanges();

            try
            {
                if (bo.source == Invoice.InvoiceSource.iPhone || bo.source == Invoice.InvoiceSource.Web)
                {
                    var webMgr = new WebReplicationManager(appSession);
                    webMgr.setWebOrderShipped(bo.gid);
                }
            }
            catch (Exception e)
            {
                _logger.WarnException("Error setting order as shipped", e);
                errs.Add(string.Format("Error setting order as shipped {0}", e.Message));
            }
            return errs;
        }

        /// <summary>
        /// msg is a composite format string filled from args and prefixed with the session user's
        /// name, so literal braces in it must be doubled. The entry is added to the invoice's log
        /// but not committed.
        /// </summary>
        public void addLogEntry(string msg, params object[] args)
        {
            InvoiceLog newLogEntry = new InvoiceLog(xpoSession);
            newLogEntry.invoice = this.invoice;
            newLogEntry.dateTime = DateTime.Now;
            newLogEntry.message = String.Format("User: {0} ->  ", appSession.user.UserName) + String.Format(msg, args);
            this.invoice.logEntries.Add(newLogEntry);
        }

        public ShippingCarrierType getShippingCarrier(int p)
        {
            var refer = new RefData(this.invoice.Session);
            return refer.getShippingCarrierById(p);
        }

        /// <summary>
        /// The checklist applies only to Web and iPhone orders that are not yet fulfilled.
        /// </summary>
        public bool canSeeCheckList()
        {
            if (this.invoice.importErrorLock && !appSession.secCheck(SecDefs.JSMS_STORE_WEBORDER_IMPORTERROR))
                return false;
            if (this.invoice.source == Invoice.InvoiceSource.Web || this.invoice.source == Invoice.InvoiceSource.iPhone)
            {
                if (this.invoice.state == Invoice.InvoiceState.Fulfilled)
                    return false;
                return true;
            }
            return false;
        }

        public bool canChangeCustomerDetails()
        {
            if (this.invoice.importErrorLock && !appSession.secCheck(SecDefs.JSMS_STORE_WEBORDER_IMPORTERROR))
                return false;
            return canAssignCustomerToInvoice();
        }

        /// <summary>
        /// Clears the import-error lock on an invoice that is not fulfilled, logs who did it (usr
        /// may be null) and commits; fulfilled invoices stay locked.
        /// </summary>
        public void setUnlocked(User usr)
        {
            if (this.invoice.state != Invoice.InvoiceState.Fulfilled)
            {
                this.invoice.importErrorLock = false;
                invoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Opening Setting ImportErrorLock to False " + usr?.Name);
                this.commitChanges();
            }
        }

        /// <summary>
        /// Maps numeric type codes to invoice types; any code not listed, such as 5, falls back to
        /// Sale.
        /// </summary>
        internal Invoice.InvoiceType getInvoiceType(int p)
        {
            switch (p)
            {
                case 1:
                    return Invoice.InvoiceType.Sale;
                case 2:
                    return Invoice.InvoiceType.Return;
                case 3:
                    return Invoice.InvoiceType.Layaway;
                case 4:
                    return Invoice.InvoiceType.SpecialOrder;
                case 8:
                    return Invoice.InvoiceType.WebOrder;
                case 9:
                    return Invoice.InvoiceType.CustomerPayment;
                default:
                    return Invoice.InvoiceType.Sale;
            }
        }

        internal User currentUser()
        {
            return appSession.user;
        }

        public Invoice getInvoiceByInvoiceNumber(string p)
        {
            return this.refData.getInvoiceByInvoiceNumber(p);
        }

        /// <summary>
        /// Only notifies web replication that this invoice's order is cancelled; the local invoice
        /// is not changed here.
        /// </summary>
        public void setWebOrderCancelled()
        {
            WebReplicationManager webMgr = new WebReplicationManager(appSession);
            webMgr.setWebOrderCancelled(bo.gid);
        }

        public bool isProductAKit(int productId)
        {
            if (refData.getProductById(productId).productType == ProductType.Kit) return true;
            return false;
        }

        public bool isProductAGroup(int productId)
        {
            if (refData.getProductById(productId).productType == ProductType.Group) return true;
            return false;
        }

        public Product getProdById(int productId)
        {
            return refData.getProductById(productId);
        }

        /// <summary>
        /// Reads the setting through the resolved ISettingsCoordinator instead of appSession,
        /// defaulting to false.
        /// </summary>
        public bool mustHaveCustomer()
        {
            return ServiceLocator.Resolve<ISettingsCoordinator>().system.getSettingAsBool("system.invoice.musthascostumer", false);
        }

        internal ProductLocation getReturnBin()
        {
            return refData.getReturnBinLocation();
        }

        /// <summary>
        /// Posts the side effects of special lines: gift-certificate lines go to GiftCardManager,
        /// and store-payment lines post their existing credit log entry and lower the customer's
        /// credit balance by the line price. Example: a store-payment line priced 50 lowers
        /// CreditBalance by 50. The invoice is then committed.
        /// </summary>
        public void PostSpecialLineItems()
        {
            foreach (InvoiceDetail id in invoice.details)
            {
                if(id.widgetType == InvoiceDetail.WidgetType.GiftCertificate)
                {
                    var gcm = new GiftCardManager(appSession);
                    gcm.PostGiftCardAddFundsTransaction(id);
                }
                else if (id.widgetType == InvoiceDetail.WidgetType.StorePayment)
                {
                    id.creditLog.posted = true;
                    id.creditLog.description = "Store Credit Payment: " + invoice.invoiceNumber;
                    invoice.customer.CreditBalance += -1 * id.price;
                }
            }
            if(invoice.source == Invoice.InvoiceSource.iPhone || invoice.source == Invoice.InvoiceSource.Web)
            {
                this.commitChanges();
            }
            else
            {
                this.commitChanges();
            }
        }

        /// <summary>
        /// Sums the amounts of the customer's posted credit log entries, skipping the entry whose
        /// id is unpostedId. Example: entries of 100, -30 and 20, where the 20 has unpostedId, give
        /// 70.
        /// </summary>
        private decimal calculateNewCreditBalance(int unpostedId)
        {
            decimal newBalance = 0.00m;
            //Get the posted balances and recalcuate
            List<CustomerCreditLog> logs = this.refData.getAllPostedBalances(invoice.customer.id);
            foreach (CustomerCreditLog ccl in logs)
            {
                if (ccl.id != unpostedId)//Incase this is our log then calculate with out it.
                {
                    newBalance = newBalance + ccl.amount;
                }
            }
            return newBalance;
        }

        /// <summary>
        /// Creates a credit log entry for the invoice's customer with the payment amount negated,
        /// so a payment of 25 is stored as -25, and adds it to the customer's log without a commit;
        /// the entry is not marked posted here.
        /// </summary>
        public CustomerCreditLog assignCustomerLogDetails(int p, decimal paymentAmount, InvoiceDetail id)
        {
            CustomerCreditLog log = new CustomerCreditLog(this.xpoSession);
            log.amount = -1.00m * paymentAmount;
            log.customer = invoice.customer;
            log.description = "Payment For Customer Credit Account";
            log.timeStamp = DateTime.Now;
            this.invoice.customer.creditLog.Add(log);
            return log;
        }

        internal User getDefaultWebUser()
        {
            return refData.getDefaultWebUser();
        }

        /// <summary>
        /// Conversion to layaway is allowed only for invoices that are not already layaways, are
        /// not fulfilled, voided or cancelled, and contain nothing but Sale lines.
        /// </summary>
        public bool canConvertToLayaway()
        {
            if (this.invoice.invoiceType == Invoice.InvoiceType.Layaway) return false;
            if (this.invoice.state == Invoice.InvoiceState.Fulfilled) return false;
            if (this.invoice.state == Invoice.InvoiceState.Voided) return false;
            if (this.invoice.state == Invoice.InvoiceState.Cancelled) return false;
            if(invoice.details.Any(d => d.invoiceDetailType != InvoiceDetail.InvoiceDetailType.Sale)) return false;
            return true;
        }

        /// <summary>
        /// Advances to the next class of the same invoice type by SortOrder, wrapping to the first.
        /// Example: classes with SortOrder 1, 2 and 3 and the current class at 3 find nothing above
        /// 3 and wrap to 1; with no class set the search starts above -1.
        /// </summary>
        public void SwitchClass()
        {
            var seq = -1;
            if (invoice.Class != null)
            {
                seq = invoice.Class.SortOrder;
            }
            var nextClass = xpoSession.Query<InvoiceClass>()
                .Where(ic => ic.SortOrder > seq && ic.InvoiceType == invoice.invoiceType)
                .OrderBy(ic => ic.SortOrder)
                .FirstOrDefault();

            if(nextClass == null)
            {
                nextClass = xpoSession.Query<InvoiceClass>()
                    .Where(ic => ic.InvoiceType == invoice.invoiceType)
                    .OrderBy(ic => ic.SortOrder)
                    .FirstOrDefault();
            }
            invoice.Class = nextClass;
        }

        public bool canAddCustomLineToInvoice()
        {
            if (!invoice.CanAddProductsToInvoice()) return false;
            return true;
        }

        /// <summary>
        /// Cancels a layaway that has payments: every line quantity goes to 0, the model creates a
        /// layaway payment for each existing payment, the invoice is posted if it qualifies and
        /// then set to Fulfilled, and both the nested unit of work and the main session are
        /// committed. With no payments nothing happens.
        /// </summary>
        public void CancelLayaway()
        {
            var payments = this.invoice.payments;
            if (payments == null || payments.Count <= 0) return;
            var localSession = this.xpoSession.BeginNestedUnitOfWork();
            // New payments are collected here and added after the loop, so invoice.payments is not
            // changed while it is being enumerated.
            var newPayments = new List<InvoicePayment>();

            if (this.invoice.details != null && this.invoice.details.Count > 0)
            {
                this.invoice.details.ForEach(x => { x.qty = 0; });
            }
            foreach (var pay in payments)
            {
                newPayments.Add(this.invoice.AddPaymentLayaway(pay));
            }
            foreach (var newFixPay in newPayments)
            {
                this.invoice.payments.Add(newFixPay);
            }
            this.checkAndPostInvoice();
            // State is set after checkAndPostInvoice, so the invoice ends up Fulfilled whatever
            // the posting step decided.
            this.invoice.state = Invoice.InvoiceState.Fulfilled;
            localSession.CommitChanges();

            this.commitChanges();
        }
        #endregion
    }
}
