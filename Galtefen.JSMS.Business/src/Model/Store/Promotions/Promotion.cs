using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Newtonsoft.Json;
using Galtefen.Charm.Common.TaxCalculation;
using Galtefen.Charm.Objects;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.DTO;
using Galtefen.Charm.Objects.DTO.Promotions;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Objects.Specs.Store.Filters;
using Galtefen.Charm.Objects.Specs.Store.Promotions;
using Galtefen.JSMS.Business.Helpers.Filters.Products;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Promotions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Model.Store.Promotions
{
	/// <summary>
	/// Represents a promotion to be applied on a sale/cart.
	/// </summary>
	public class Promotion : ReplicatedEntityBO, IStorePromotion, IRepV3RootEntityReplicatedToSlave<Galtefen.Charm.Objects.DTO.Promotions.StorePromotionDto>
	{

		#region Private vars

		private bool _isTaxInclusive;
		private DateTime _startDate;
		private DateTime _endDate;
		private int _stackOrder;
		private bool _canDiscountQualifyingItems;
		private bool _isStackable;
		private decimal _packagePrice;
		private decimal _purchaseAmount;
		private decimal _discountAmount;
		private PromotionDiscountType _discountType;
		private decimal _minimumPriceAllowed;
		private decimal _bundlePrice;
		private decimal _bundleDiscount;
		private PromotionDiscountOrderStrategy _discountOrderStrategy = PromotionDiscountOrderStrategy.SmallestToLargest;
		private string _code;
		private string _title;
		private PromotionType _promotionType = PromotionType.Simple;
		private SalePromoCriteria _saleCriteria = new SalePromoCriteria();
		private PackagePromoCriteria _packageCriteria = new PackagePromoCriteria();
		private VariableDiscountTable _discountTable = new VariableDiscountTable();
		private PromoProductFilters _productFilters = new PromoProductFilters();
		private ProductFilterCriteria _purchaseProductFilterCriteria = new ProductFilterCriteria();
		private ProductFilterCriteria _discountProductFilterCriteria = new ProductFilterCriteria();
		private PromotionApplyTo _applyTo = PromotionApplyTo.InvoiceTotal;
		private int _purchaseNumberOfItems;
		private int _finalPriceRoundtoDigits = 2;
		private int _applyUpToTimes = 1;
		private PromotionBundleType _bundleType = PromotionBundleType.PackagePrice;
		private bool _giftWithPurchaseOption;
		private int _giftWithPurchaseOptionApplyTimes;
		private GiftWithPurchasePromoDefinition _giftWithPurchasePromoDefinition = new GiftWithPurchasePromoDefinition();

		#endregion
		public Promotion(Session sess) : base(sess)
		{
		}

		#region Properties
		public override ReplicatedEntityType EntityType => ReplicatedEntityType.StorePromotion;

		public string Code
		{
			get => _code;
			set => SetPropertyValue("Code", ref _code, value);
		}

		public string Title
		{
			get => _title;
			set => SetPropertyValue("Title", ref _title, value);
		}

		public bool IsTaxInclusive
		{
			get => _isTaxInclusive;
			set => SetPropertyValue("IsTaxInclusive", ref _isTaxInclusive, value);
		}
		public DateTime StartDate
		{
			get => _startDate;
			set => SetPropertyValue("StartDate", ref _startDate, value);
		}

		public PromotionDiscountOrderStrategy DiscountOrderStrategy
		{
			get => _discountOrderStrategy;
			set => SetPropertyValue("DiscountOrderStrategy", ref _discountOrderStrategy, value);
		}
		public DateTime EndDate
		{
			get => _endDate;
			set => SetPropertyValue("EndDate", ref _endDate, value);
		}

		public PromotionType PromotionType
		{
			get => _promotionType;
			set => SetPropertyValue("PromotionType", ref _promotionType, value);
		}

		[ValueConverter(typeof(SalePromoCriteriaCriteriaValueConverter))]
		public SalePromoCriteria SaleCriteria
		{
			get => _saleCriteria;
			set => SetPropertyValue("SaleCriteria", ref _saleCriteria, value);
		}

		ISalePromoCriteria IStorePromotion.SaleCriteria => SaleCriteria;

		[ValueConverter(typeof(PackagePromoCriteriaCriteriaValueConverter))]
		public PackagePromoCriteria PackageCriteria
		{
			get => _packageCriteria;
			set => SetPropertyValue("PackageCriteria", ref _packageCriteria, value);
		}

		[ValueConverter(typeof(VariableDiscountTableValueConverter))]
		public VariableDiscountTable DiscountTable
		{
			get => _discountTable;
			set => SetPropertyValue("DiscountTable", ref _discountTable, value);
		}

		[ValueConverter(typeof(PromoProductFiltersValueConverter))]
		public PromoProductFilters ProductFilters
		{
			get => _productFilters;
			set => SetPropertyValue("ProductFilters", ref _productFilters, value);
		}

		IVariableDiscountTable IStorePromotion.DiscountTable => DiscountTable;
		IPackagePromoCriteria IStorePromotion.PackageCriteria => PackageCriteria;
		/// <summary>
		/// Order of discount stacking. 0 = first, 1 = second, 2 = third etc.
		/// Same number of stackable orders can be discounted in any order.
		/// </summary>
		public int StackOrder
		{
			get => _stackOrder;
			set => SetPropertyValue("StackOrder", ref _stackOrder, value);
		}

		/// <summary>
		/// Determines if qualifying products can also qualify for a promotional discount.
		/// For example, a Buy 1 Get 1 Half Off with this value set to True, a customer  who buys 2 products of the same SKU will receive 2 halves off, whereas this value is configured to be False they will receive only one half off.
		/// </summary>
		public bool CanDiscountQualifyingItems
		{
			get => _canDiscountQualifyingItems;
			set => SetPropertyValue("CanDiscountQualifyingItems", ref _canDiscountQualifyingItems, value);
		}
		/// <summary>
		/// Having this flag ON means the customer can avail this promotion alongside another promotion (as long as the other promo is also marked stackable).
		/// Otherwise the customer can only avail this promotion - and not in combination with any other.
		/// </summary>
		public bool IsStackable
		{
			get => _isStackable;
			set => SetPropertyValue("IsStackable", ref _isStackable, value);
		}

		/// <summary>
		/// Package price the customer gets the items for.
		/// </summary>
		public decimal PackagePrice
		{
			get => _packagePrice;
			set => SetPropertyValue("PackagePrice", ref _packagePrice, value);
		}
		/// <summary>
		/// Sets amount the customer needs to order in order to qualify for the promotion.
		/// </summary>
		public decimal PurchaseAmount
		{
			get => _purchaseAmount;
			set => SetPropertyValue("PurchaseAmount", ref _purchaseAmount, value);
		}

		/// <summary>
		/// Sets products the customer needs to order in order to qualify for the promotion.
		/// </summary>
		[ValueConverter(typeof(ProductFilterCriteriaValueConverter))]
		public ProductFilterCriteria PurchaseProductFilterCriteria
		{
			get => _purchaseProductFilterCriteria;
			set => SetPropertyValue("PurchaseProductFilterCriteria", ref _purchaseProductFilterCriteria, value);
		}

		IProductFilterCriteria IStorePromotion.PurchaseProductFilterCriteria => PurchaseProductFilterCriteria;
		IProductFilterCriteria IStorePromotion.DiscountProductFilterCriteria => DiscountProductFilterCriteria;

		/// <summary>
		/// Amount to discount.
		/// </summary>
		public decimal DiscountAmount
		{
			get => _discountAmount;
			set => SetPropertyValue("DiscountAmount", ref _discountAmount, value);
		}

		/// <summary>
		/// Percentage OR fixed amount to discount.
		/// </summary>
		public PromotionDiscountType DiscountType
		{
			get => _discountType;
			set => SetPropertyValue("DiscountType", ref _discountType, value);
		}

		/// <summary>
		/// Sets products the customer will get discount on once they qualify.
		/// </summary>
		[ValueConverter(typeof(ProductFilterCriteriaValueConverter))]
		public ProductFilterCriteria DiscountProductFilterCriteria
		{
			get => _discountProductFilterCriteria;
			set => SetPropertyValue("DiscountProductFilterCriteria", ref _discountProductFilterCriteria, value);
		}

		/// <summary>
		/// Determines where should the discount be applied.
		/// </summary>
		public PromotionApplyTo ApplyTo
		{
			get => _applyTo;
			set => SetPropertyValue("ApplyTo", ref _applyTo, value);
		}

		/// <summary>
		/// Number of items customer needs to order in order to qualify for the promotion.
		/// </summary>
		public int PurchaseNumberOfItems
		{
			get => _purchaseNumberOfItems;
			set => SetPropertyValue("PurchaseNumberOfItems", ref _purchaseNumberOfItems, value);
		}

		/// <summary>
		/// Minimum price per product allowed after discount.
		/// </summary>
		public decimal MinimumPriceAllowed
		{
			get => _minimumPriceAllowed;
			set => SetPropertyValue("MinimumPriceAllowed", ref _minimumPriceAllowed, value);
		}

		/// <summary>
		/// Determines to which decimal point should the final price be rounded down to.
		/// </summary>
		public int FinalPriceRoundToDigits
		{
			get => _finalPriceRoundtoDigits;
			set => SetPropertyValue("FinalPriceRoundToDigits", ref _finalPriceRoundtoDigits, value);
		}

		/// <summary>
		/// Determines how many time is the promotion allowed to be applied within the same invoice.
		/// </summary>
		public int ApplyUpToTimes
		{
			get => _applyUpToTimes;
			set => SetPropertyValue("ApplyUpToTimes", ref _applyUpToTimes, value);
		}

		/// <summary>
		/// Determines the type of the bundle (how is the bundle price going to be determined) in case this is a package bundle with mix & match
		/// </summary>
		public PromotionBundleType BundleType
		{
			get => _bundleType;
			set => SetPropertyValue("BundleType", ref _bundleType, value);
		}

		/// <summary>
		/// Mix & match bundle fixed price in case this is a package bundle with mix & match
		/// </summary>
		public decimal BundlePrice
		{
			get => _bundlePrice;
			set => SetPropertyValue("BundlePrice", ref _bundlePrice, value);
		}

		/// <summary>
		/// Mix & match bundle discount in case this is a package bundle with mix & match.
		/// Could be going to be percentage, or fixed amount based on the value being set in CharmSystem.Specs.Store.Promotions.PromotionBundleType
		/// </summary>
		public decimal BundleDiscount
		{
			get => _bundleDiscount;
			set => SetPropertyValue("BundleDiscount", ref _bundleDiscount, value);
		}
		/// <summary>
		/// Determines if Gift With Purchase (GWP) option applies or not.
		/// GWP means that for example "Buy 2 and get 50% off" with  GiftWithPurchaseOption enabled gives additional option "Buy 4 for same amounr instead and don't get any discounts"
		/// </summary>
		public bool GiftWithPurchaseOption
		{
			get => _giftWithPurchaseOption;
			set => SetPropertyValue("GiftWithPurchaseOption", ref _giftWithPurchaseOption, value);
		}

		/// <summary>
		/// Determines how many times might the GWP option apply, and hence - offer the customer a second option
		/// </summary>
		public int GiftWithPurchaseOptionApplyTimes
		{
			get => _giftWithPurchaseOptionApplyTimes;
			set => SetPropertyValue("GiftWithPurchaseOptionApplyTimes", ref _giftWithPurchaseOptionApplyTimes, value);
		}

        [ValueConverter(typeof(GiftWithPurchasePromoDefinitionValueConverter))]
        public GiftWithPurchasePromoDefinition GiftWithPurchasePromoDefinition
        {
            get => _giftWithPurchasePromoDefinition;
            set => SetPropertyValue("GiftWithPurchasePromoDefinition", ref _giftWithPurchasePromoDefinition, value);
        }
        #endregion

        /// <summary>
        /// Checks if promotion is available based on Promotion.StartDate and Promotion.EndDate
        /// </summary>
        /// <returns></returns>
        public bool PromotionIsAvailable()
		{
			return DateTime.Now.Date >= StartDate && DateTime.Now.Date <= EndDate;
		}



		/// <summary>
		/// In case the promotion has Gift With Purchase enabled - determines if customer now qualified for additional GWP option.
		/// </summary>
		public bool QualifiesForGwpOption(PromoInvoice invoice)
		{

			// The required spend grows by one PurchaseAmount for every GWP option already applied
			// under group 10. Example: 50 with two applied needs 150.
			decimal purchaseAmount = PurchaseAmount + invoice.GetTimesApplied(Code, 10) * PurchaseAmount;

			if (QualifyingSubTotal(invoice, true) < purchaseAmount)
			{
				return false;
			}

			var cheapestQualifyingItem = GetCheapestQualifyingPromoInvoiceDetail(invoice);

			if (cheapestQualifyingItem == null)
			{
				return false;
			}

			// If the cheapest unit is itself a purchase item, the rest of the sale must still
			// reach the spend without it, because that unit is the gift.
			if (PurchaseProductFilterCriteria.IsMatch(cheapestQualifyingItem.ProductStyleNumber, cheapestQualifyingItem.ProductVendorName) && QualifyingSubTotal(invoice, true) - cheapestQualifyingItem.ProductPrice < purchaseAmount)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Checks if promotion qualifies for invoice based on Promotion.StartDate, Promotion.ApplyUpToTimes, SaleCriteria / PackageCriteria / DiscountTable etc.
		/// </summary>
		/// <returns></returns>
		public bool QualifiesForPromo(PromoInvoice invoice, bool clearFirst = true)
		{
			// Works on a copy with this promotion cleared, so the check does not change the
			// caller's invoice.
			if (clearFirst)
			{
				invoice = invoice.Copy();
				invoice.ClearPromotions(Code);
			}

			// Each time the promotion is applied, the required spend and item count go up by one
			// more set. Example: buy 2 applied once needs 4.
			decimal purchaseAmount = PurchaseAmount + invoice.PromoTimesApplied * PurchaseAmount;
			int purchaseQty = PurchaseNumberOfItems + invoice.PromoTimesApplied * PurchaseNumberOfItems;
			// A value of zero or below is read as one application.
			int applyUpToTimes = (_applyUpToTimes <= 0) ? 1 : _applyUpToTimes;
			if (invoice.PromoTimesApplied >= applyUpToTimes)
			{
				return false;
			}

			if (!PromotionIsAvailable())
			{
				return false;
			}

			// The spend threshold is checked only when no item count is set. When a count is set,
			// the count alone decides.
			if (PurchaseNumberOfItems <= 0 && QualifyingSubTotal(invoice) < purchaseAmount)
			{
				return false;
			}

			if (QualifyingNumberOfItems(invoice, null) < purchaseQty)
			{
				return false;
			}
			//Rule for the promotion when ApplyTo is Cheapest Qualifying Product
			if (ApplyTo == PromotionApplyTo.CheapestQualifyingProduct)
			{
				var cheapestQualifyingItem = GetCheapestQualifyingPromoInvoiceDetail(invoice);

				if (cheapestQualifyingItem == null)
				{
					return false;
				}

				//if it's case such as buy 3 get 3rd half off, and the cheapest item is not previously qualified, will remove the requirement that it needs to be matched listed product
				if (PurchaseNumberOfItems <= 0 && PurchaseProductFilterCriteria.IsMatch(cheapestQualifyingItem.ProductStyleNumber, cheapestQualifyingItem.ProductVendorName) && QualifyingSubTotal(invoice) - cheapestQualifyingItem.ProductPrice < purchaseAmount)
				{
					return false;
				}

				// Without CanDiscountQualifyingItems, one unit of the discounted style is taken
				// out of the count, so the gift can't also be one of the items that qualify.
				if (!CanDiscountQualifyingItems && QualifyingNumberOfItems(invoice, new string[] { cheapestQualifyingItem.ProductStyleNumber }) < PurchaseNumberOfItems)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Calculates the total of all of the qualifying products, based on PromotionPurchaseProductFilterCriteria
		/// </summary>
		/// <param name="invoice"></param>
		/// <returns></returns>
		public decimal QualifyingSubTotal(PromoInvoice invoice, bool includeExistingPromoItems = false)
		{
			// With includeExistingPromoItems, lines already discounted by this promotion still
			// count toward the spend. The '|' is a plain OR.
			return invoice.Details.Where(d => !d.IsPromoItemForPromotion(Code) | includeExistingPromoItems).Where(d => PurchaseProductFilterCriteria.IsMatch(d.ProductStyleNumber, d.ProductVendorName)).Sum(d => d.Qty * (d.ProductPrice - d.ProductDiscountAmount));
		}


		/// <summary>
		/// Calculates the number of items of all of the qualifying products, based on PromotionPurchaseProductFilterCriteria.
		/// Param deductStyleNumberList is list of style numbers that will be deducted from the qualifying list.
		/// </summary>
		/// <param name="invoice"></param>
		/// <returns></returns>
		public decimal QualifyingNumberOfItems(PromoInvoice invoice, string[] deductStyleNumberList)
		{
			Dictionary<string, int> uniqueQualifyingItems = new Dictionary<string, int>();
			foreach (var item in invoice.Details.Where(d => !d.IsPromoItemForPromotion(Code)))
			{
				if (PurchaseProductFilterCriteria.IsMatch(item.ProductStyleNumber, item.ProductVendorName))
				{
					if (!uniqueQualifyingItems.ContainsKey(item.ProductStyleNumber))
					{
						uniqueQualifyingItems[item.ProductStyleNumber] = 0;
					}
					uniqueQualifyingItems[item.ProductStyleNumber] += item.Qty;
				}
			}

			if (deductStyleNumberList != null)
			{
				// Each listed style loses only one unit, which is enough to take out the single
				// item that is about to be discounted.
				foreach (string styleNumber in deductStyleNumberList)
				{
					if (uniqueQualifyingItems.ContainsKey(styleNumber))
					{
						uniqueQualifyingItems[styleNumber] -= 1;
					}
				}
			}

			return uniqueQualifyingItems.Values.Sum();
		}

		/// <summary>
		/// Calculates the total of all of the discountable products, based on PromotionDiscountProductFilterCriteria
		/// </summary>
		/// <param name="invoice"></param>
		/// <returns></returns>
		public decimal DiscountableSubTotal(PromoInvoice invoice)
		{
			if (ApplyTo == PromotionApplyTo.InvoiceTotal)
			{
				return invoice.Details.Where(d => DiscountProductFilterCriteria.IsMatch(d.ProductStyleNumber, d.ProductVendorName)).Sum(d => d.Qty * (d.ProductPrice - d.ProductDiscountAmount));
			}
			if (ApplyTo == PromotionApplyTo.CheapestQualifyingProduct)
			{
				// Uses the full unit price of the cheapest qualifying line, ignoring its quantity
				// and any existing discount.
				return (GetCheapestQualifyingPromoInvoiceDetail(invoice)?.ProductPrice) ?? 0.0M;
			}
			return 0;
		}

		/// <summary>
		/// Gets maximum discountable amount.
		/// </summary>
		/// <param name="invoice"></param>
		/// <returns></returns>
		public decimal GetAmountToDiscount(PromoInvoice invoice)
		{
			if (!QualifiesForPromo(invoice, true))
			{
				return 0;
			}
			switch (DiscountType)
			{
				case PromotionDiscountType.Amount:
					return Math.Min(DiscountableSubTotal(invoice), DiscountAmount);
				case PromotionDiscountType.Percentage:
					// DiscountAmount is a fraction here, so 0.1 means 10%.
					return DiscountableSubTotal(invoice) * DiscountAmount;
				case PromotionDiscountType.NoDiscount:
					return 0;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Gets total price for items in the PackagePromoMatches list
		/// </summary>
		/// <param name="invoice"></param>
		/// <param name="matches"></param>
		/// <returns></returns>
		public decimal GetTotalPriceForPackage(PromoInvoice invoice, IEnumerable<PackagePromoMatches> matches)
		{
			decimal packageTotal;

			packageTotal = 0;
			foreach (var match in matches)
			{
				packageTotal += GetTotalForItems(invoice, match.Items);
			}
			return packageTotal;
		}


		/// <summary>
		/// Gets total price for all of the items in the dictionary
		/// </summary>
		/// <param name="invoice"></param>
		/// <param name="items"></param>
		/// <returns></returns>
		public decimal GetTotalForItems(PromoInvoice invoice, Dictionary<string, int> items)
		{
			decimal total;

			total = 0;
			foreach (var productMatch in items.Keys)
			{
				// The price is taken from the first line of that style that this promotion has not
				// already discounted. A style with no such line counts as zero.
				var productPrice = invoice.Details.Where(d => !d.IsPromoItemForPromotion(Code)).FirstOrDefault(d => d.ProductStyleNumber == productMatch)?.ProductPrice ?? 0.0M;
				total += productPrice * items[productMatch];
			}
			return total;
		}

		/// <summary>
		/// List of possible discounts for a given invoice and for a given criteria (product filters)
		/// </summary>
		/// <returns></returns>
		public IEnumerable<DiscountPlanDetail> GetAllDiscountPossibilities(PromoInvoice invoice, GiftWithPurchasePromoGiftProductCriteria criteria)
		{
			List<DiscountPlanDetail> retVal = new List<DiscountPlanDetail>();

			// Gift candidates come only from lines that no promotion has touched, and each
			// candidate is a single unit.
			foreach (var item in invoice.Details.Where(d => !d.IsPromoItemForAnyPromotion()))
			{
				var freeProductFilterCriteria = ProductFilters.FirstOrDefault(pf => pf.Gid == criteria.FreeProductFilterCriteria);
				var upgradeProductFilterCriteria = ProductFilters.FirstOrDefault(pf => pf.Gid == criteria.UpgradeProductFilterCriteria);

				if (item.Qty >= 1)
				{
					if (freeProductFilterCriteria?.IsMatch(item.ProductStyleNumber, item.ProductVendorName) == true)
					{
						retVal.Add(new DiscountPlanDetail { RefPromoInvoiceDetail = item.InternalGid, DiscountAmount = item.ProductPrice - MinimumPriceAllowed, Qty = 1 });
					}
					if (upgradeProductFilterCriteria?.IsMatch(item.ProductStyleNumber, item.ProductVendorName) == true)
					{
						decimal maxDiscountAmount = criteria.DiscountAmountForUpgrades;
						if (maxDiscountAmount > (item.ProductPrice - MinimumPriceAllowed))
						{
							maxDiscountAmount = (item.ProductPrice - MinimumPriceAllowed);
						}
						retVal.Add(new DiscountPlanDetail { RefPromoInvoiceDetail = item.InternalGid, DiscountAmount = maxDiscountAmount, Qty = 1 });
					}
				}
			}
			return retVal;
		}

		private bool QualifiesForGiftWithPurchasePromotionGroup(GiftWithPurchasePromoGroup group, PromoInvoice promoInvoice)
		{
			var purchaseProductFilter = ProductFilters.FirstOrDefault(pf => pf.Gid == group.IncludeProductFilterCriteria);

			if (purchaseProductFilter == null)
			{
				return false;
			}

			var subtotalFiter = promoInvoice.GetSubTotalWithProductFilter(purchaseProductFilter, true);

			// A maximum of zero means no upper limit, for both quantity and amount.
			if (subtotalFiter.qty >= group.MinimumPurchaseQty && (subtotalFiter.qty <= group.MaximumPurchaseQty || group.MaximumPurchaseQty == 0) && subtotalFiter.subTotal >= group.MinimumPurchaseAmount && (subtotalFiter.subTotal <= group.MaximumPurchaseAmount || group.MaximumPurchaseAmount == 0.0M))
			{

				return true;
			}

			return false;
		}

		public void ApplyGiftWithPurchasePromotion(PromoInvoice invoice)
		{
			PromoInvoice promoInvoice = invoice;

			List<GiftWithPurchasePromoDiscountPlan> allDiscountPlans = new List<GiftWithPurchasePromoDiscountPlan>();
			foreach (var group in GiftWithPurchasePromoDefinition)
			{
				if (QualifiesForGiftWithPurchasePromotionGroup(group, promoInvoice))
				{

					List<GiftWithPurchasePromoDiscountPlan> productGroupDiscountPlan = new List<GiftWithPurchasePromoDiscountPlan>();

					foreach (var giftProductCriteria in group.GiftProductCriteria)
					{
						var possibleDiscountGroups = GetAllDiscountPossibilities(promoInvoice, giftProductCriteria);

						List<GiftWithPurchasePromoDiscountPlan> currentDiscountPlan = new List<GiftWithPurchasePromoDiscountPlan>();

						foreach (var possibleDiscountGroup in possibleDiscountGroups)
						{
							currentDiscountPlan.Add(new GiftWithPurchasePromoDiscountPlan(group, possibleDiscountGroup) { PromoCode = Code });
						}

						// Every earlier plan is combined with each new possibility, so plans grow
						// by one gift for each gift criterion. The number of plans can grow
						// multiplicatively.
						foreach (var previousDiscountPlan in productGroupDiscountPlan)
						{
							foreach (var discountPlanDetail in possibleDiscountGroups)
							{
								var newDiscountPlan = previousDiscountPlan.Copy();
								newDiscountPlan.AddDetail(discountPlanDetail);

								currentDiscountPlan.Add(newDiscountPlan);
							}
						}

						foreach (var item in currentDiscountPlan)
						{
							if (!productGroupDiscountPlan.Any(p => p.IsEqualTo(item)))
							{
								productGroupDiscountPlan.Add(item);
							}
						}
					}

					foreach (var item in productGroupDiscountPlan)
					{
						if (!allDiscountPlans.Any(p => p.IsEqualTo(item)))
						{
							allDiscountPlans.Add(item);
						}
					}
				}
			}



			// Plans are tried from the largest discount down. A plan is kept only if, on a copy,
			// the group still qualifies after the gifts are discounted. At most one plan is
			// applied.
			foreach (var discountPlan in allDiscountPlans.OrderByDescending(pl => pl.TotalDiscount))
			{
				if (promoInvoice.CanApplyDiscountPlan(discountPlan))
				{
					var testCopy = promoInvoice.Copy();

					if (testCopy.ApplyDiscountPlan(discountPlan) && QualifiesForGiftWithPurchasePromotionGroup(discountPlan.Group, testCopy))
					{
						promoInvoice.ApplyDiscountPlan(discountPlan);
						break;
					}
				}
			}
		}

		public void ApplyVariableDiscountSalePromotion(PromoInvoice invoice)
		{
			int numberOfItems = 0;
			List<PromoInvoiceDetail> listOfItems = new List<PromoInvoiceDetail>();
			foreach (var item in invoice.Details.Where(d => !d.IsPromoItemForPromotion(Code)))
			{
				if (DiscountProductFilterCriteria.IsMatch(item.ProductStyleNumber, item.ProductVendorName))
				{
					numberOfItems += item.Qty;
					listOfItems.Add(item);
				}
			}
			if (numberOfItems == 0)
			{
				return;
			}

			// Picks the highest percentage whose minimum quantity is met, not the one with the
			// highest threshold.
			VariableDiscountTableEntry ent = DiscountTable.Entries?.Where(e => e.MinQtyRequired <= numberOfItems).OrderByDescending(e => e.DiscountPercent).FirstOrDefault();
			if (ent == null)
			{
				return;
			}

			foreach (var item in listOfItems.OrderByDescending(d => d.ProductPrice))
			{
				var discountAmount = item.ProductPrice * ent.DiscountPercent;
				// The price after discount is rounded, and the discount is worked back from it, so
				// the final price lands on the rounding step.
				var discountedPrice = TaxCalculator.DecimalRound(item.ProductPrice - discountAmount, this.FinalPriceRoundToDigits);
				discountAmount = item.ProductPrice - discountedPrice;
				item.SetPromoItem(Code, 1, discountAmount);


				invoice.UpdateTotals();
				invoice.PromoApplied = true;
				invoice.PromoCodeApplied = Code;
			}

			invoice.PromoTimesApplied++;
		}

		/// <summary>
		/// Applies promotion discount (SimpleSale - BOGO, SuperSale - BOGO ranging).
		/// </summary>
		/// <param name="invoice"></param>
		public void ApplySalePromoDiscount(PromoInvoice invoice, bool incrementPromoTimesApplied, string code = null)
		{
			foreach (var item in invoice.Details.Where(d => !d.IsPromoItemForPromotion(Code)))
			{
				foreach (var discountProductFilter in SaleCriteria.SalePromotionProductCriteria)
				{
					// Checked again inside the loop because a line matched by an earlier filter is
					// now marked for this promotion and must not be discounted twice.
					if (!item.IsPromoItemForPromotion(Code) && discountProductFilter.IsMatch(item.ProductStyleNumber, item.ProductVendorName))
					{
						var discountAmount = item.ProductPrice * discountProductFilter.DiscountPercent;
						var discountedPrice = TaxCalculator.DecimalRound(item.ProductPrice - discountAmount, this.FinalPriceRoundToDigits);
						discountAmount = item.ProductPrice - discountedPrice;
						// A code override lets the pre-pass in CalculatePromo tag lines under a
						// separate code, so the main promotion's own checks still see them as free
						// to use.
						item.SetPromoItem((code == null) ? Code : code, 1, discountAmount);

						invoice.UpdateTotals();
						invoice.PromoApplied = true;
						invoice.PromoCodeApplied = Code;
					}
				}
			}
			if (incrementPromoTimesApplied)
			{
				invoice.PromoTimesApplied++;
			}
		}

		/// <summary>
		/// Checks if and PromoInvoiceDetail item needs to be split (e.g. invoice details has Qty=3 of the same SKU, and we have have BOGO, we need to split it into two item, where one has Qty=2 and the other Qty=1)
		/// </summary>
		/// <param name="invoice"></param>
		/// <param name="productLineItem"></param>
		/// <returns></returns>
		public PromoInvoiceDetail SplitDetailIfNeeded(PromoInvoice invoice, PromoInvoiceDetail productLineItem, int qtyWeNeed)
		{
			// A new split line gets an empty detail Gid and the needed quantity. The original
			// keeps the rest.
			if (productLineItem.Qty > qtyWeNeed)
			{
				var test = productLineItem.Copy();
				test.InvoideDetailGid = Guid.Empty;
				test.Qty = qtyWeNeed;
				productLineItem.Qty -= qtyWeNeed;
				invoice.Details.Add(test);
				return test;
			}
			return productLineItem;
		}

		public bool ApplyPackagePromoDiscount(PromoInvoice invoice, bool isBundle = false)
		{
			// Group 0 counts package applications, so a package or bundle stops after
			// ApplyUpToTimes.
			if (invoice.GetTimesApplied(Code, 0) >= ApplyUpToTimes)
			{
				return false;
			}
			if (!QualifiesForPackagePromotion(invoice))
			{
				return false;
			}

			// When the strategy is SmallestToLargest, FindMatches gets true. The qualification
			// check always passes true.
			IEnumerable<PackagePromoMatches> originalMatches = PackageCriteria.FindMatches(Code, invoice.Details.Where(p => !p.IsPromoItemForPromotion(Code)), DiscountOrderStrategy == PromotionDiscountOrderStrategy.SmallestToLargest);
			if (!originalMatches.Any())
			{
				return false;
			}

			decimal originalTotalItemPrice = GetTotalPriceForPackage(invoice, originalMatches);

			decimal discountLeftToApply = 0;
			if (isBundle)
			{
				if (this.BundleType == PromotionBundleType.PackagePrice)
				{
					discountLeftToApply = originalTotalItemPrice - BundlePrice;
				}
				if (this.BundleType == PromotionBundleType.DiscountPercent)
				{
					var discountAmount = originalTotalItemPrice * BundleDiscount;
					var discountedPrice = TaxCalculator.DecimalRound(originalTotalItemPrice - discountAmount, this.FinalPriceRoundToDigits);
					discountLeftToApply = originalTotalItemPrice - discountedPrice;
				}
			}
			else
			{
				discountLeftToApply = originalTotalItemPrice - PackagePrice;
			}


			// No discount is applied when the package or bundle price is not below what the items
			// already cost.
			if (discountLeftToApply <= 0)
			{
				return false;
			}

			decimal totalDiscount;
			totalDiscount = 0;
			List<PackagePromoMatches> condencedMatches = new List<PackagePromoMatches>();
			// Matches that share a discount order are merged into one group with summed
			// quantities, so each discount order gets one pass of spreading the discount.
			foreach (var match in originalMatches)
			{
				PackagePromoMatches con = condencedMatches.FirstOrDefault(m => m.DiscountOrder == match.DiscountOrder);

				if (con == null)
				{
					con = new PackagePromoMatches() { DiscountOrder = match.DiscountOrder };
					condencedMatches.Add(con);
				}
				foreach (var key in match.Items.Keys)
				{
					if (con.Items.ContainsKey(key))
					{
						con.Items[key] += match.Items[key];
					}
					else
					{
						con.Items[key] = match.Items[key];
					}
				}
			}

			int nOfGroups = condencedMatches.Count();
			int groupNumber = 0;

			foreach (var match in condencedMatches.OrderBy(m => m.DiscountOrder))
			{
				//In the event this is the last discount group and there's discount left to allocate, they would otherwise be lost.
				//In that scenario, the price will be adjusted by up to BundlePrice differnece to not loose sales due to rounding.
				groupNumber++;
				bool isLastGroup = (groupNumber == nOfGroups);
				var includes = match.Items.Sum(i => i.Value);
				decimal totalForMatch = GetTotalForItems(invoice, match.Items);
				decimal discountAmount = Math.Min(discountLeftToApply, totalForMatch);
				var matchingItems = new List<PromoInvoiceDetail>();

				foreach (var productMatch in match.Items)
				{
					var alreadyMatched = matchingItems.Where(p => p.ProductStyleNumber == productMatch.Key).Sum(p => p.Qty);

					var toMatch = productMatch.Value - alreadyMatched;
					var productItem = invoice.Details.FirstOrDefault(i => i.ProductStyleNumber == productMatch.Key && !i.IsPromoItemForPromotion(Code));

					if (productItem != null)
					{
						var newProductItem = SplitDetailIfNeeded(invoice, productItem, toMatch);
						matchingItems.Add(newProductItem);

						// Lines are marked first with zero discount, so the lookup for the next
						// style skips lines this match has already claimed.
						newProductItem.SetPromoItem(Code, 1, 0);
					}
				}



				if (discountLeftToApply > 0)
				{

					// This match gets the fraction of the remaining discount its own total can
					// absorb. Example: 30 left over a 120 match gives 0.25, so a 40 item takes 10
					// off.
					decimal ratio = discountAmount / totalForMatch;
					if (ratio > 1)
					{
						ratio = 1;
					}
					decimal usedRatio;
					usedRatio = 0;
					decimal totalPriceFinal = 0;

					foreach (var matchingItem in matchingItems)
					{
						if (this._isTaxInclusive)
						{
							var finalRoundTo = ServiceLocator.Resolve<ITaxCalculator>().Config.FinalPriceRoundsTo;
							totalPriceFinal += TaxCalculator.DecimalRound(matchingItem.ProductPrice * ratio, finalRoundTo) * matchingItem.Qty;
						}
						else
						{
							totalPriceFinal += Math.Round(matchingItem.ProductPrice * ratio, 2) * matchingItem.Qty;
						}
					}

					// When rounding per unit leaves the sum above or below the remaining discount,
					// a single-quantity line must exist so the difference can land on one unit
					// instead of being multiplied by a line's quantity.
					if (totalPriceFinal > discountLeftToApply)
					{
						if (!matchingItems.Any(det => det.Qty == 1))
						{
							var larges = matchingItems.OrderByDescending(q => q.Qty).First();
							var test = larges.Copy();
							test.InvoideDetailGid = Guid.Empty;
							test.Qty = 1;
							larges.Qty -= 1;
							invoice.Details.Add(test);
							matchingItems.Add(test);
						}

					}
					else if (totalPriceFinal < discountLeftToApply)
					{
						if (!matchingItems.Any(det => det.Qty == 1))
						{
							var larges = matchingItems.OrderByDescending(q => q.Qty).First();
							var test = larges.Copy();
							test.InvoideDetailGid = Guid.Empty;
							test.Qty = 1;
							larges.Qty -= 1;
							invoice.Details.Add(test);
							matchingItems.Add(test);
						}
					}


					foreach (var productLineItem in matchingItems.OrderByDescending(det => det.Qty))
					{
						var finalRoundTo = ServiceLocator.Resolve<ITaxCalculator>().Config.FinalPriceRoundsTo;
						var discount = ((_isTaxInclusive) ? TaxCalculator.DecimalRound(productLineItem.ProductPrice * ratio, finalRoundTo) : Math.Round(productLineItem.ProductPrice * ratio, 2));
						if (productLineItem.ProductPrice - discount < MinimumPriceAllowed)
						{
							discount = productLineItem.ProductPrice - MinimumPriceAllowed;
						}

						productLineItem.SetPromoItem(Code, 1, discount);

						usedRatio += discount * productLineItem.Qty;
						totalDiscount += discount * productLineItem.Qty;
					}

					discountLeftToApply -= usedRatio;

					// Overshoot from rounding goes back out of one single-unit line, the most
					// expensive one, so the package total matches exactly.
					if (discountLeftToApply < 0)
					{
						PromoInvoiceDetail oneToAdjust = matchingItems.OrderByDescending(det => det.ProductPrice).FirstOrDefault(det => det.Qty == 1);
						if (oneToAdjust != null)
						{
							if (oneToAdjust.GetPromoItemDiscount(Code, 1).HasValue)
							{
								decimal newAdjustedValue = oneToAdjust.GetPromoItemDiscount(Code, 1).Value + discountLeftToApply;
								oneToAdjust.SetPromoItem(Code, 1, newAdjustedValue);
								totalDiscount += discountLeftToApply;

							}
						}
					}
					else if (discountLeftToApply > 0 & isLastGroup)
					{
						PromoInvoiceDetail oneToAdjust = matchingItems.OrderByDescending(det => det.ProductPrice).FirstOrDefault(det => det.Qty == 1);
						if (oneToAdjust != null)
						{
							if (oneToAdjust.GetPromoItemDiscount(Code, 1).HasValue)
							{
								decimal newAdjustedValue = oneToAdjust.GetPromoItemDiscount(Code, 1).Value + discountLeftToApply;
								oneToAdjust.SetPromoItem(Code, 1, newAdjustedValue);
								totalDiscount += discountLeftToApply;
							}
						}
					}
				}

			}

			//Update totals.
			invoice.UpdateTotals();

			//Create promotion histories.
			invoice.AddAppliedPromotion(Code, 0, totalDiscount);
			invoice.PromoApplied = true;
			invoice.PromoCodeApplied = Code;
			invoice.PromoTimesApplied++;
			return true;
		}
		public bool QualifiesForPackagePromotion(PromoInvoice invoice)
		{
			IEnumerable<PackagePromoMatches> originalMatches = PackageCriteria.FindMatches(Code, invoice.Details.Where(p => !p.IsPromoItemForPromotion(Code)), true);

			return originalMatches.Any();

		}


		/// <summary>
		/// Applies Gift-With-Purchase option for the qualifying promotion (eg. option to Buy 4 for same amount instead of Buy 2 and get 50% off), and gives customers freedom to choose which one is better for them. 
		/// </summary>
		/// <param name="invoice"></param>
		/// <returns></returns>
		public bool ApplyGWPOption(PromoInvoice invoice)
		{
			if (!GiftWithPurchaseOption)
			{
				return false;
			}

			if (invoice.GetTimesApplied(Code, 10) >= GiftWithPurchaseOptionApplyTimes)
			{
				return false;
			}

			if (!QualifiesForGwpOption(invoice))
			{
				return false;
			}

			// The very large amount makes the cheapest qualifying unit as close to free as
			// MinimumPriceAllowed permits.
			var discountedCheapest = DiscountSingleProductCheapest(invoice, 100000000M);

			if (!discountedCheapest.HasValue)
			{
				return false;
			}

			invoice.AddAppliedPromotion(Code, 10, discountedCheapest.Value);
			invoice.UpdateTotals();

			invoice.PromoApplied = true;
			invoice.PromoCodeApplied = Code;

			if (invoice.PromoTimesApplied == 0)
			{
				invoice.PromoTimesApplied = 1;
			}
			return true;
		}

		/// <summary>
		/// Calculates promotion (and returns a new invoice object that can be validated).
		/// </summary>
		/// <param name="invoice"></param>
		/// <returns></returns>
		public PromoInvoice CalculatePromo(PromoInvoice invoice, bool useCopy = true)
		{
			if (useCopy)
			{
				invoice = invoice.Copy();
				invoice.ClearPromotions(Code);
			}

			if (PromotionType == PromotionType.Package)
			{
				// Applies one package at a time and recurses until the limit is hit or nothing
				// more matches.
				if (invoice.PromoTimesApplied >= ApplyUpToTimes || !QualifiesForPackagePromotion(invoice) || !ApplyPackagePromoDiscount(invoice))
				{
					return invoice;
				}
				else
				{
					return CalculatePromo(invoice, false);
				}
			}

			if (PromotionType == PromotionType.BundleMixMatch)
			{
				// Bundles are applied as many times as allowed, and only then are GWP options
				// added on top of them.
				while (ApplyPackagePromoDiscount(invoice, true)) { }
				while (ApplyGWPOption(invoice)) { }
				return invoice;
			}

			if (PromotionType == PromotionType.VariableDiscountSale)
			{
				// Variable discount and sale promotions apply only once per invoice.
				if (invoice.PromoTimesApplied > 0)
					return invoice;

				else
				{

					ApplyVariableDiscountSalePromotion(invoice);
					return invoice;
				}
			}

			if (PromotionType == PromotionType.Sale)
			{
				if (invoice.PromoTimesApplied > 0)
					return invoice;
				else
				{
					ApplySalePromoDiscount(invoice, true);
					return invoice;
				}
			}
			if (PromotionType == PromotionType.GiftWithPurchase)
			{
				ApplyGiftWithPurchasePromotion(invoice);
				return invoice;
			}

			// Lines matching the sale criteria are discounted under a separate code before the
			// main checks, so qualifying items stay available for the main promotion.
			if (invoice.PromoTimesApplied == 0) //For instance Buy 1 Pair of Lee Jeans and Get 50% Off All Pairof Lee Gloves, EXCEPT the pair of Lee Jeans
			{
				ApplySalePromoDiscount(invoice, false, Code + "_S");
			}



			if (!QualifiesForPromo(invoice, false))
			{
				// If only the pre-pass discount applied, it still counts as one application, which
				// stops the recursion.
				if (invoice.PromoTimesApplied == 0 && invoice.PromoApplied)
				{
					invoice.PromoTimesApplied = 1;
				}
				return invoice;
			}
			decimal amountToDiscount = GetAmountToDiscount(invoice);

			switch (ApplyTo)
			{
				case PromotionApplyTo.InvoiceTotal:
					{
						DiscountEntireInvoice(invoice, amountToDiscount);
						invoice.UpdateTotals();

						invoice.PromoApplied = true;
						invoice.PromoCodeApplied = Code;
						invoice.PromoTimesApplied++;
						break;
					}
				case PromotionApplyTo.CheapestQualifyingProduct:
					{
						DiscountSingleProductCheapest(invoice, amountToDiscount);
						invoice.UpdateTotals();

						invoice.PromoApplied = true;
						invoice.PromoCodeApplied = Code;
						invoice.PromoTimesApplied++;
						break;
					}
			}

			// Recurses until QualifiesForPromo fails. ApplyUpToTimes limits how many times this
			// happens.
			return CalculatePromo(invoice, false);
		}



		/// <summary>
		/// Apply discount to the entire invoice (this.ApplyTo == 'Whole Invoice', eg. Buy 2 And Get 3% off on Entire Purchase).
		/// </summary>
		/// <param name="invoice"></param>
		/// <param name="amountToDiscount"></param>
		public void DiscountEntireInvoice(PromoInvoice invoice, decimal amountToDiscount)
		{
			var discountableSubTotal = DiscountableSubTotal(invoice);

			if (discountableSubTotal == 0)
			{
				return;
			}
			decimal percentDifference = amountToDiscount / discountableSubTotal;

			decimal sumForAllDiscounted = 0;

			//For all discountable products...
			var discountableItems = new List<PromoInvoiceDetail>();
			foreach (PromoInvoiceDetail item in invoice.Details)
			{
				if (DiscountProductFilterCriteria.IsMatch(item.ProductStyleNumber, item.ProductVendorName))
				{
					// Every matching line gets the same share. Example: a 10 discount on a 200
					// subtotal gives 0.05, so a 30 item takes 1.50 off.
					item.ProductDiscountAmount = Math.Round(item.ProductPrice * percentDifference, 2);
					item.SetPromoItem(Code, 1, item.ProductDiscountAmount);
					sumForAllDiscounted += item.ProductDiscountAmount * item.Qty;
					discountableItems.Add(item);
				}
			}

			//Align rounding because of decimal issues. (eg. Buy 3 and Get 5 Off second pair)
			decimal difference = amountToDiscount - sumForAllDiscounted;

			// Any difference under 0.02, including a negative one where rounding gave too much, is
			// placed on a single unit. With no single-unit line, one unit is split off the line
			// with the largest quantity. Larger gaps are left as they are.
			if (difference < 0.02M)
			{
				// Only a line whose price after discount stays above the difference can absorb it
				// without going below zero.
				PromoInvoiceDetail oneToAdjust = discountableItems.Where(det => det.Qty == 1 && (det.ProductPrice - det.ProductDiscountAmount) > difference).FirstOrDefault();
				if (oneToAdjust != null)
				{
					oneToAdjust.ProductDiscountAmount += difference;
					oneToAdjust.SetPromoItem(Code, 1, oneToAdjust.ProductDiscountAmount);
				}
				else
				{
					var larger = discountableItems.OrderByDescending(det => det.Qty).ThenBy(det => det.ProductStyleNumber).FirstOrDefault();

					if (larger == null)
					{
						return; //this should never happen, added o avoid the warning under
					}

					// A one-unit line that could not take the difference can't be split, so the
					// small remainder is left unallocated.
					if (larger.Qty <= 1)
					{
						return;
					}

					var test = larger.Copy();
					test.InvoideDetailGid = Guid.Empty;
					test.Qty = 1;
					larger.Qty--;
					invoice.Details.Add(test);

					test.ProductDiscountAmount += difference;
					test.SetPromoItem(Code, 1, test.ProductDiscountAmount);
				}
			}
		}

		/// <summary>
		/// Gets cheapest PromoInvoiceDetail item among the qualifying products.
		/// </summary>
		/// <param name="invoice"></param>
		/// <returns></returns>
		public PromoInvoiceDetail GetCheapestQualifyingPromoInvoiceDetail(PromoInvoice invoice)
		{
			PromoInvoiceDetail cheapestQualifying = null;
			foreach (PromoInvoiceDetail item in invoice.Details.Where(p => !p.IsPromoItemForPromotion(Code)))
			{
				if (DiscountProductFilterCriteria.IsMatch(item.ProductStyleNumber, item.ProductVendorName))
				{
					if (cheapestQualifying == null)
					{
						cheapestQualifying = item;
					}
					else
					{
						// Price is compared first. On a tie, the line with the smaller quantity
						// wins, so a single unit is preferred and no split is needed.
						if (cheapestQualifying.ProductPrice > item.ProductPrice)
						{
							cheapestQualifying = item;
						}
						if (cheapestQualifying.ProductPrice == item.ProductPrice && cheapestQualifying.Qty > item.Qty)
						{
							cheapestQualifying = item;
						}
					}
				}
			}
			return cheapestQualifying;
		}

		/// <summary>
		/// Applies discount to a single product in a sale, this.ApplyTo == 'Cheapest Qualifying Product' (eg. Buy 2 Jeans and get 3rd Jean 50% of, and 50% of means for e.g. $5 off the most expensive Jean)
		/// </summary>
		/// <param name="invoice"></param>
		/// <param name="amountToDiscount"></param>
		/// <returns>Discounted amount</returns>
		public decimal? DiscountSingleProductCheapest(PromoInvoice invoice, decimal amountToDiscount)
		{
			var cheapestQualifying = GetCheapestQualifyingPromoInvoiceDetail(invoice);

			if (cheapestQualifying == null)
			{
				return null;
			}

			// A unit of this product at this location that is already discounted by this promotion
			// is reused, so repeated passes add to its quantity instead of making another one-unit
			// line.
			PromoInvoiceDetail existing = invoice.Details.FirstOrDefault(id => id.IsPromoItemForPromotion(Code) && id.ProductGid == cheapestQualifying.ProductGid && id.LocationGid == cheapestQualifying.LocationGid);


			// Only one unit is discounted, so a multi-unit line gives up one unit, either into the
			// existing promo line or into a new copy.
			if (cheapestQualifying.Qty > 1)
			{
				if (existing != null)
				{
					existing.Qty++;
					cheapestQualifying.Qty--;
					return existing.ProductDiscountAmount;
				}

				var test = cheapestQualifying.Copy();
				test.InvoideDetailGid = Guid.Empty;
				test.Qty = 1;
				cheapestQualifying.Qty--;
				invoice.Details.Add(test);
				cheapestQualifying = test;
			}

			//Now we are sure qty = 1, after delete a n items from the array.
			if (existing != null)
			{
				existing.Qty++;

				// A promo line made by splitting has an empty detail Gid, so it takes over the Gid
				// of the unit being merged into it.
				if (existing.InvoideDetailGid == Guid.Empty)
				{
					existing.InvoideDetailGid = cheapestQualifying.InvoideDetailGid;
				}

				//We've added an existing one that is already there, need to delete this new one.
				invoice.Details.Remove(cheapestQualifying);
				return existing.ProductDiscountAmount;
			}

			//If after applying discount on it the product has less than this.MinimumPriceAllowed, just discount
			//what's possible.
			cheapestQualifying.ProductDiscountAmount = Math.Min(amountToDiscount, cheapestQualifying.ProductPrice);
			// The discount is capped by the price, then by MinimumPriceAllowed, then floored at
			// zero, so the unit never drops below the minimum price and the discount never turns
			// negative.
			if (cheapestQualifying.ProductPrice - cheapestQualifying.ProductDiscountAmount < MinimumPriceAllowed)
			{
				cheapestQualifying.ProductDiscountAmount = cheapestQualifying.ProductPrice - MinimumPriceAllowed;
			}

			if (cheapestQualifying.ProductDiscountAmount < 0)
			{
				cheapestQualifying.ProductDiscountAmount = 0;
			}


			//Re-calculate taxes and etc. 
			cheapestQualifying.SetPromoItem(Code, 1, cheapestQualifying.ProductDiscountAmount);


			return cheapestQualifying.ProductDiscountAmount;
		}

		protected override void OnLoaded()
		{
			// A stored record can load with no GWP definition, so an empty one is put in so later
			// loops don't meet a null.
			if (GiftWithPurchasePromoDefinition == null)
			{

				GiftWithPurchasePromoDefinition = new GiftWithPurchasePromoDefinition();
			}


			base.OnLoaded();
		}

		public StorePromotionDefinitionDto GetPromotionDefinitionObject()
		{
			StorePromotionDefinitionDto dto = new StorePromotionDefinitionDto()
			{
				Gid = this.Gid,
				Code = this.Code,
				Title = this.Title,
				StartDate = this.StartDate,
				EndDate = this.EndDate,
				PurchaseAmount = this.PurchaseAmount,
				IsTaxInclusive = this.IsTaxInclusive,
				PurchaseProductFilterCriteria = PurchaseProductFilterCriteria.AsCharmObject(),
				DiscountAmount = this.DiscountAmount,
				DiscountProductFilterCriteria = DiscountProductFilterCriteria.AsCharmObject(),
				DiscountType = this.DiscountType,
				PurchaseNumberOfItems = this.PurchaseNumberOfItems,
				MinimumPriceAllowed = this.MinimumPriceAllowed,
				ApplyTo = this.ApplyTo,
				ApplyUpToTimes = this.ApplyUpToTimes,
				PackageCriteria = PackageCriteria.AsCharmObject(),
				PromotionType = this.PromotionType,
				IsStackable = this.IsStackable,
				PackagePrice = this.PackagePrice,
				StackOrder = this.StackOrder,
				SaleCriteria = SaleCriteria.AsCharmObject(),
				FinalPriceRoundToDigits = this.FinalPriceRoundToDigits,
				DiscountTable = this.DiscountTable.AsCharmObject(),
				BundleDiscount = this.BundleDiscount,
				BundleType = this.BundleType,
				BundlePrice = this.BundlePrice,
				GiftWithPurchaseOptionApplyTimes = this.GiftWithPurchaseOptionApplyTimes,
				GiftWithPurchaseOption = this.GiftWithPurchaseOption,
				DiscountOrderStrategy = this.DiscountOrderStrategy,
				ProductFilters = this.ProductFilters.AsCharmObject(),
				GiftWithPurchasePromoDefinition = this.GiftWithPurchasePromoDefinition.AsCharmObject()
			};
			return dto;
		}

		/// <summary>
		/// Filter and criteria objects are rebuilt from the DTO, never shared with it.
		/// </summary>
		public void UpdateFromPromotionDefinitionObject(StorePromotionDefinitionDto dto, bool updateGid = true)
		{
			if (updateGid)
				this.Gid = dto.Gid;
			this.Code = dto.Code;
			this.Title = dto.Title;
			this.StartDate = dto.StartDate;
			this.EndDate = dto.EndDate;
			this.PurchaseAmount = dto.PurchaseAmount;
			this.IsTaxInclusive = dto.IsTaxInclusive;
			this.DiscountAmount = dto.DiscountAmount;
			this.DiscountType = dto.DiscountType;

			this.ApplyTo = dto.ApplyTo;
			this.PurchaseNumberOfItems = dto.PurchaseNumberOfItems;
			this.MinimumPriceAllowed = dto.MinimumPriceAllowed;
			this.PurchaseProductFilterCriteria = new ProductFilterCriteria(dto.PurchaseProductFilterCriteria);
			this.DiscountProductFilterCriteria = new ProductFilterCriteria(dto.DiscountProductFilterCriteria);
			this.ApplyUpToTimes = dto.ApplyUpToTimes;
			this.PackageCriteria = new PackagePromoCriteria(dto.PackageCriteria);
			this.PromotionType = dto.PromotionType;
			this.IsStackable = dto.IsStackable;
			this.StackOrder = dto.StackOrder;
			this.PackagePrice = dto.PackagePrice;
			this.FinalPriceRoundToDigits = dto.FinalPriceRoundToDigits;
			this.SaleCriteria = new SalePromoCriteria(dto.SaleCriteria);
			this.DiscountTable = new VariableDiscountTable(dto.DiscountTable);
			this.BundleType = dto.BundleType;
			this.BundleDiscount = dto.BundleDiscount;
			this.BundlePrice = dto.BundlePrice;
			this.GiftWithPurchaseOption = dto.GiftWithPurchaseOption;
			this.GiftWithPurchaseOptionApplyTimes = dto.GiftWithPurchaseOptionApplyTimes;
			this.DiscountOrderStrategy = dto.DiscountOrderStrategy;
			this.ProductFilters = new PromoProductFilters(dto.ProductFilters);
			this.GiftWithPurchasePromoDefinition = new GiftWithPurchasePromoDefinition(dto.GiftWithPurchasePromoDefinition);

		}

		public string AsJsonString()
		{
			var dto = GetPromotionDefinitionObject();
			return JsonConvert.SerializeObject(dto);
		}

		/// <summary>
		/// The Gid is kept by default, so importing a definition does not change this record's
		/// identity.
		/// </summary>
		public void UpdateFromJson(string jsonData, bool updateGid = false)
		{
			StorePromotionDefinitionDto dto = JsonConvert.DeserializeObject<StorePromotionDefinitionDto>(jsonData);
			UpdateFromPromotionDefinitionObject(dto, updateGid);
		}



		public StorePromotionDto AsCharmObject()
		{
			return new StorePromotionDto()
			{
				MasterId = this.id,
				Code = this.Code,
				EndDate = this.EndDate.AsRepV3DateTime(),
				PromotionDefinitionJson = this.AsJsonString(),
				StartDate = this.StartDate.AsRepV3DateTime(),
				Title = this.Title

			};
		}

		object IRepV3EntityReplicatedToSlave.AsCharmObject()
		{
			return AsCharmObject();
		}
	}
}
