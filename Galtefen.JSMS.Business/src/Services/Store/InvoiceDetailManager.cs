/*
 * Manages a single invoice line (the bound object bo) for its owning InvoiceManager. It creates
 * payment and return lines, recomputes discount, price, total and tax, validates the line
 * according to its widget type, and saves it. Callers change fields, call updateTotals, then call
 * update. update removes zero-percent commissions, throws if validation fails, converts some
 * reserve-and-sale lines to layaway, commits, and then asks the parent manager either to
 * recalculate invoice totals or only to refresh sold-by data. Permission checks go through the
 * parent manager or the application session.
 */
namespace Galtefen.JSMS.Business.Services.Store {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using DevExpress.Xpo;
	using NLog;

	using Galtefen.JSMS.Business.Model;
	using Galtefen.JSMS.Business.Model.Admin.Security;
	using Galtefen.JSMS.Business.Model.Base;
	using Galtefen.JSMS.Business.Services.Framework.Services;
	using Galtefen.JSMS.Business.Services.Framework.Services.Base;
	using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
	using Galtefen.JSMS.Business.Services.Localization;
	using Galtefen.JSMS.Data;
	using Galtefen.JSMS.Services;

	public class InvoiceDetailManager: TransactionalDetailManager<InvoiceDetail> {

		/// <summary>
		/// Parent manager; it supplies the sessions, the pricing permission check, the current user
		/// and the invoice that return lines are attached to.
		/// </summary>
		private InvoiceManager _im;
		/// <summary>
		/// Replaced by a new RefData on each lookup call instead of being kept between calls.
		/// </summary>
		RefData _data;
		InvoiceDetail _id => bo;

		/// <summary>
		/// Both injected properties are set by ServiceLocator.Inject in the constructor, so they
		/// are unset until it runs.
		/// </summary>
		[Ninject.Inject]
		public ILocalizationHelper LocalizationHelper { get; set; }
		[Ninject.Inject]
		public ISystemSettingsManager SettingsManager { get; set; }

		public InvoiceDetail invoiceDetail => _id;

		
		/// <summary>
		/// canUpdatePrices and canChangeInventory both return the parent's canChangeDetailsPricing
		/// result, so they always agree.
		/// </summary>
		public bool canUpdatePrices() {
			return _im.canChangeDetailsPricing();
		}
		public bool canChangeInventory() {
			return _im.canChangeDetailsPricing();
		}
		public bool canChangeCommission() {
			return appSession.secCheck(SecDefs.JSMS_STORE_SALES_CHANGECOMMISION);
		}

		public XPCollection<User> getListOfCommissionUsers() {
			return new XPCollection<User>(xpoSession);
		}

		/// <summary>
		/// Filtering on isSellable happens in memory after the XPCollection loads, and the result
		/// keeps ascending sortOrder.
		/// </summary>
		public object getListOfLocations() {
			var collection = new XPCollection<Model.ProductLocation>(xpoSession);
			collection.Sorting.Add(new SortProperty("sortOrder", DevExpress.Xpo.DB.SortingDirection.Ascending));
			return collection.Where(loc => loc.isSellable).ToList();
		}

		/// <summary>
		/// The base manager receives the parent's own session objects, so this line's changes share
		/// the invoice's session.
		/// </summary>
		public InvoiceDetailManager(InvoiceManager im) : base(im.appSession, im.xpoSession) {
			_im = im;
			ServiceLocator.Inject(this);
		}

		/// <summary>
		/// Fixed and BackoutTax return amt unchanged, and Percent derives the amount from the list
		/// price. For example, a listPrice of 19.99 with pct 0.15 gives 2.9985, which is then
		/// rounded by RoundCurrency. A pct of exactly 1 returns listPrice unrounded. Any other type
		/// yields 0. pct is a fraction, not a whole percentage.
		/// </summary>
		public decimal calculateDiscountAmount(InvoiceDetail.DiscountType type, decimal pct, decimal amt) {
			if (type == InvoiceDetail.DiscountType.Fixed) {
				return amt;
			} else if (type == InvoiceDetail.DiscountType.Percent) {
				if (pct == decimal.One) {
					return _id.listPrice;
				} else {
					return LocalizationHelper.RoundCurrency(_id.listPrice * pct);
				}
			} else if(type == InvoiceDetail.DiscountType.BackoutTax) {
				return amt;
			} else {
				return 0m;
			}
		}

		public void update() {
			cleanCommissions();
			ValidationFailedException.throwIfFailed(validate);
			// On reserve-and-sale invoices, a non-return line that is not itself a
			// reserve-and-sale line, or has no reserve location, becomes a layaway before the
			// commit.
			if (invoiceDetail.Invoice.IsReserveAndSale()) {
				if (invoiceDetail.invoiceDetailType != InvoiceDetail.InvoiceDetailType.ReserveAndSale || invoiceDetail.reserveLocation ==null) {
					if (invoiceDetail.invoiceDetailType != InvoiceDetail.InvoiceDetailType.Return) 
						invoiceDetail.ConvertToLayaway();  
				}
			}
			commitChanges();
			// After the commit, either pricing permission triggers a full invoice recalculation.
			// To get past this point both checks must be false, so only the commission permission
			// decides whether sold-by data is saved.
			if (canChangeInventory() || canUpdatePrices()) {
				_im.updateTotals();
				return;
			}
			if (canChangeCommission() && !canUpdatePrices() && !canChangeInventory()) {
				_im.updateSoldByAndSave();
			}
		}
		public void cleanCommissions() {
			// ToList takes a snapshot, so removing items does not disturb enumeration of the live
			// commission collection. Removed rows are also deleted, not just detached.
			foreach(var c in _id.commission.Where(c=> c.percentage == 0).ToList()){
				_id.commission.Remove(c);
				c.Delete();
			}
		}

		/// <summary>
		/// Builds a non-taxable StorePayment line whose listPrice, price and cost all equal the
		/// payment. It records a credit log with the negated amount and lowers the customer's
		/// balance; for example, a balance of 50 with a payment of 20 gives a log of -20 and a
		/// balance of 30. The 0% commission added here is removed by cleanCommissions when update
		/// runs.
		/// </summary>
		public void createNewPayment(Customer c, decimal paymentAmount) {
			createNew((InvoiceDetail newId) => {
				newId.qty = 1;
				newId.listPrice = paymentAmount;
				newId.price = paymentAmount;
				newId.cost = paymentAmount;
				newId.description = "Customer Credit Payment";
				newId.taxable = false;
				newId.invoiceDetailType = InvoiceDetail.InvoiceDetailType.Sale;
				newId.widgetType = InvoiceDetail.WidgetType.StorePayment;
				createCommissionDetail(appSession.user, 0.00m);
				var creditLog = new CustomerCreditLog(xpoSession);
				creditLog.invoiceDetail = newId;
				creditLog.customer = newId.Invoice.customer;
				creditLog.amount = -1 * paymentAmount;
				creditLog.description = "Customer Credit Payment";
				creditLog.timeStamp = DateTime.Now;
				newId.Invoice.customer.creditLog.Add(creditLog);
				newId.creditLog = creditLog;
				newId.Invoice.customer.CreditBalance = newId.Invoice.customer.CreditBalance + creditLog.amount;
			});

		}

		public ProductLocation getLocationById( int p) {
			_data = new RefData(xpoSession);
			
			return _data.getLocatinById(p);
		}

		public void createNewManualReturn(Product p) {
			createNewReturn(p, null);
		}
		/// <summary>
		/// The int overload passes 0 as the original detail key.
		/// </summary>
		public void createNewManualReturn(int productId) {
			createNewReturn(productId, 0);
		}

		public void createNewReturn(int productId, int originalDetailId) {
			createNewReturn(
				xpoSession.GetObjectByKey<Product>(productId),
				xpoSession.GetObjectByKey<InvoiceDetail> (originalDetailId)
				);		
		}

		/// <summary>
		/// Return lines start with qty 0 and a negated price. With an original detail, pricing,
		/// discount, tax flags and commission splits are copied and the original is linked. Without
		/// one, values come from the product, and the current user gets 100% commission. Both paths
		/// also need a ProductLocation flagged returnBin, and throw if none exists.
		/// </summary>
		public void createNewReturn(Product p, InvoiceDetail originalDetail) {
			_data = new RefData(xpoSession);
			createNew(newId => {
				newId.Invoice = sessionCheck<Invoice>(_im.invoice); 
				newId.product = sessionCheck<Product>(p);
				newId.qty = 0;

				if(originalDetail != null) {
					newId.listPrice = originalDetail.listPrice;
					newId.discountAmount = originalDetail.discountAmount;
					newId.discountPercent = originalDetail.discountPercent;
					newId.discountType = originalDetail.discountType;
					newId.price = originalDetail.price * -1;
					newId.description = originalDetail.description;
					newId.cost = originalDetail.cost;
					newId.taxable = originalDetail.taxable;
					newId.Taxable2 = originalDetail.Taxable2;
					newId.refInvoiceDetail = sessionCheck<InvoiceDetail>(originalDetail);
					newId.location = _data.getReturnBin();
					if (originalDetail.commission != null) {
						foreach(var c in originalDetail.commission) {
							createCommissionDetail(c.commissionUser, c.percentage);
						}
					}
				} else {
					newId.listPrice = newId.product.price;
					newId.price = newId.product.price * -1;
					newId.cost = newId.product.cost;
					newId.description = newId.product.title;
					newId.taxable = newId.product.Taxable;
					newId.Taxable2 = newId.product.Taxable2;
					newId.location = _data.getReturnBin();
					createCommissionDetail(_im.currentUser(), 1.00m);
				}

				newId.invoiceDetailType = InvoiceDetail.InvoiceDetailType.Return;

				// make an inventory record
				var returnBin = storage<ProductLocation>().FirstOrDefault(loc => loc.returnBin);
				if (returnBin == null) {
					throw new Exception("No return bin set");
				}
				var inventoryLog = new ProductInventoryLog(xpoSession);
				inventoryLog.product = newId.product;
				inventoryLog.invoice = newId.Invoice;
				inventoryLog.productLocation = returnBin;
				inventoryLog.adjustmentType = ProductInventoryLog.InventoryAdjustmentType.invoiceReturned;
				// The log takes newId.qty, which is still 0 at this point.
				inventoryLog.quantity = newId.qty;

				newId.Invoice.details.Add(newId);
			});
		}

		/// <summary>
		/// qty may go negative, and totals are recomputed but not committed. The method returns
		/// true on every path.
		/// </summary>
		public bool addQty(int qty) {
			_id.qty += qty;
			updateTotals();
			return true;
		}

		/// <summary>
		/// Reloads the user by id through this session, so the commission references an object from
		/// the same session as the line.
		/// </summary>
		private InvoiceDetailCommission createCommissionDetail(User who, decimal percent) {
			InvoiceDetailCommission icommission = new InvoiceDetailCommission(xpoSession);
			icommission.commissionUser = xpoSession.GetObjectByKey<User>(who.id);
			icommission.percentage = percent;
			icommission.invoiceDetail = bo;
			bo.commission.Add(icommission);
			return icommission;
		}

		public ValidationErrors validate() {
			ValidationErrors ve = new ValidationErrors();

			// Lines with an unhandled widget type get error 999. StorePayment validation adds no
			// errors.
			switch (_id.widgetType) {
				case InvoiceDetail.WidgetType.Product:
					return validateProduct(ve);
				case InvoiceDetail.WidgetType.GiftCertificate:
					return validateGiftCertificate(ve);
				case InvoiceDetail.WidgetType.StorePayment:
					return validateStoreCredit(ve);
				default:
					ve.Add(999, "Something Happened That Shouldn't Have", "validate()InvoiceDetailManager");
					break;

			}

			return ve;
		}

		private ValidationErrors validateStoreCredit(ValidationErrors ve) {
			return ve;
		}

		private ValidationErrors validateDiscounts(ValidationErrors ve) {
			return ve;
		}

		private ValidationErrors validateGiftCertificate(ValidationErrors ve) {
			if (_id.price < 0) {
				ve.Add(100, "Gift Certificate Amount cannot be a negative Amount.", "giftcertificate");
			}
			return ve;
		}

		/// <summary>
		/// Negative discount and negative total are reported unless the allownegativediscounts
		/// setting is on, the line is a return, or the discount type is BackoutTax. Every other
		/// rule always applies. When any commission rows exist, their percentages must sum to
		/// exactly 1.00. Return lines must have non-positive qty, price and total; sale lines must
		/// have non-negative ones, and all three sale checks share code 9.
		/// </summary>
		private ValidationErrors validateProduct(ValidationErrors ve) {
			var allowNegativeSaleDiscount = SettingsManager.getSettingAsBool("system.invoice.allownegativediscounts", false);
			var calculatedDiscount = invoiceDetail.discountAmount;
			var invoiceDetailType = _id.invoiceDetailType;
			if (!allowNegativeSaleDiscount
				&& invoiceDetailType != InvoiceDetail.InvoiceDetailType.Return
				&& _id.discountType != InvoiceDetail.DiscountType.BackoutTax) {
				if (calculatedDiscount < 0) {
					ve.Add(20, "Discount Amount cannot be less than zero.", "discount");
				}
				if (invoiceDetail.total < 0) {
					ve.Add(21, "Line Item Detail amount cannot be less than zero.", "discount");
				}
			}

			if (calculateDiscountAmount(_id.discountType, _id.discountPercent, _id.discountAmount) > _id.listPrice) {
				ve.Add(1, "Discount can not be greater than item list price", "discount");
			}

			// For Percent discounts, the stored amount must equal the recomputed value exactly,
			// rounding included.
			if (_id.discountType == InvoiceDetail.DiscountType.Percent && _id.discountAmount != calculateDiscountAmount(_id.discountType, _id.discountPercent, _id.discountAmount)) {
				ve.Add(2, "Discount amount is incorrect (should be % * lp)", "");
			}
			if (_id.discountType == InvoiceDetail.DiscountType.Fixed && _id.discountPercent != 0m) {
				ve.Add(3, "Discount % should be 0 when type is fixed", "");
			}

			if (_id.commission.Count() > 0) {
				if (_id.commission.Sum(e => e.percentage) != 1.00m) {
					ve.Add(4, "Commission breakdown percentages must add up to 100%", "");
				}
			}

			if (_id.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Return && _id.qty > 0) {
				ve.Add(6, "This is a return, but the quantity is > 0 ? ", "qty");
			}
			if (_id.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Return && _id.price > 0) {
				ve.Add(7, "This is a return, but the price is > 0 ? ", "price");
			}
			if (_id.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Return && _id.total > 0) {
				ve.Add(8, "This is a return, but the total is > 0 ? ", "total");
			}
			if (_id.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Sale && _id.qty < 0) {
				ve.Add(9, "This is a return, but the quantity is > 0 ? ", "qty");
			}
			if (_id.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Sale && _id.price < 0) {
				ve.Add(9, "This is a return, but the quantity is > 0 ? ", "price");
			}
			if (_id.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Sale && _id.total < 0) {
				ve.Add(9, "This is a return, but the quantity is > 0 ? ", "total");
			}
			return ve;
		}
		/// <summary>
		/// For example, with listPrice 100 and a Percent discount of 0.1, discountAmount is 10,
		/// price is 90, and qty -2 gives a total of 180, which becomes -180 for a return.
		/// </summary>
		public void updateTotals() {

			if (_id.canDiscount()) {
				_id.discountAmount = calculateDiscountAmount(_id.discountType, _id.discountPercent, _id.discountAmount);
				_id.price = _id.listPrice - _id.discountAmount;
			}
			TaxManager tm = new TaxManager(appSession, xpoSession);
			_id.total = (Math.Abs(_id.qty)) * _id.price;
			// Tax is figured on a single unit price, not the line total, and before the return
			// sign flip, so it keeps whatever sign price had at this point.
			_id.taxAmount = LocalizationHelper.RoundCurrency(_id.price * tm.taxPercentageFor(_id.product, _id.Invoice));

			// for returns make sure price is negative
			if(_id.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Return) {
				// For returns, the price is forced negative after the total is computed. The total
				// is then recomputed from the negative price.
				_id.price = System.Math.Abs(_id.price) * -1;
				_id.total = (Math.Abs(_id.qty)) * _id.price;
			}

		}

		public void addNewSerialToProduct(string p, Product product) {
		}

		/// <summary>
		/// Sets the back-reference from the attached gift certificate or credit log to this line;
		/// each method needs that object to be present.
		/// </summary>
		public void assignGiftCertificateInvoiceDetail() {
			_id.giftCertificate.invoiceDetail = _id;
		}
		public void assignCreditLogToInvoiceDetail() {
			_id.creditLog.invoiceDetail = _id;
		}

		public void updateLocationForProductLog(int locationId, int productId) {
		}
		private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Uses a fresh RefData, like the other lookups in this class.
		/// </summary>
		internal User getDefaultWebUser() {
			_data = new RefData(xpoSession);
			return _data.getDefaultWebUser();
		}
	}
}
