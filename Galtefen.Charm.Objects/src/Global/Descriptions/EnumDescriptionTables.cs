/*
 * Supplies display tables that pair enum values with a title and a longer description for purchase
 * orders, promotions, product filters, and inventory tasks and audits. Most tables are static
 * properties that start from EnumDescriptions.For and chain one Add call per value, passing its
 * title and description as either Resources strings or literals. The generic For method looks a
 * table up by type: it returns a hand-written table when the type is registered in Dict, and
 * otherwise builds a plain list from the enum's own member names. Only the two purchase order
 * enums are registered, so the other tables are reachable only through their properties.
 */
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.Properties;
namespace Galtefen.Charm.Objects.Global.Descriptions
{
    /// <summary>
    /// All members are static, and the class holds no state beyond Dict.
    /// </summary>
    public static class EnumDescriptionTables
    {
        /// <summary>
        /// Returns the description table for enum type T, either through the factory registered in
        /// Dict or, when none is registered, by listing each value of T with its declared name as
        /// the title.
        /// </summary>
        public static IEnumerable<EnumDescription> For<T>() where T : struct, IConvertible
        {
            // The struct and IConvertible constraints still admit types such as int, so the enum
            // check has to happen at run time; For<int>() throws here before Dict is consulted.
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("T must be an enum type");
            }

            // The lookup is keyed on the exact enum type, so only the types registered in Dict get
            // the titles and descriptions written out below.
            if (Dict.ContainsKey(typeof(T)))
            {
                // The factory runs on every call and reads an expression-bodied property, so the
                // Add chain is rebuilt each time rather than returned from a stored table; for
                // example, For<PurchaseOrderStatus>() yields the nine entries that
                // PurchaseOrderStatuses builds.
                return Dict[typeof(T)]();
            }
            else
            {
                // This is the fallback for unregistered enums. For PromotionType, it returns one
                // entry per value, with Key holding the boxed enum value and Title its member
                // name, such as BundlePromotion. No other property of EnumDescription is set here.
                var result = new List<EnumDescription>();
                // Enum.GetValues yields values sorted by their underlying numeric value rather
                // than by declaration order, so the fallback list follows that sort.
                foreach (var x in Enum.GetValues(typeof(T)))
                {
                    result.Add(new EnumDescription
                    {
                        Key = x,
                        Title = Enum.GetName(typeof(T), x),
                    });
                }
                // A new list is built on each call, so a caller that modifies the returned list
                // does not affect later calls.
                return result;
            }
        }
        /// <summary>
        /// Each getter in this class is expression-bodied, so every read runs For and the whole Add
        /// chain again; a caller that reads a table repeatedly gets it rebuilt each time.
        /// </summary>
        public static IEnumerable<EnumDescription> PurchaseOrderTypes
        {
            get => EnumDescriptions.For<PurchaseOrderType>()
                    .Add(PurchaseOrderType.Regular, Resources.EnumDescriptionTables_PurchaseOrderTypes_Regular, Resources.EnumDescriptionTables_PurchaseOrderTypes_Regular_Purchase_Order__not_electronic_)
                    .Add(PurchaseOrderType.Electronic, Resources.EnumDescriptionTables_PurchaseOrderTypes_Electonic, Resources.EnumDescriptionTables_PurchaseOrderTypes_Purchase_Order_that_is_transimitted_electronically_to_the_vendor);
        }
        /// <summary>
        /// This status table is registered in Dict, so For&lt;PurchaseOrderStatus&gt;() returns it
        /// as well. Apart from the PartiallyReceived description, all of its titles and
        /// descriptions come from Resources.
        /// </summary>
        public static IEnumerable<EnumDescription> PurchaseOrderStatuses
        {
            get => EnumDescriptions.For<PurchaseOrderStatus>()
                    .Add(PurchaseOrderStatus.Draft, Resources.EnumDescriptionTables_PurchaseORderStatuses_Draft, Resources.EnumDescriptionTables_PurchaseORderStatuses_Draft___Can_be_edited___Has_not_been_submitted_sent_and_is_not_affecting_inventory_)
                    .Add(PurchaseOrderStatus.Submitted, Resources.EnumDescriptionTables_PurchaseORderStatuses_Submitted, Resources.EnumDescriptionTables_PurchaseORderStatuses_Purchase_order_has_been_submitted_and_is_affecting_inventory_)
                    .Add(PurchaseOrderStatus.SentToVendorPending, Resources.EnumDescriptionTables_PurchaseORderStatuses_Pending_Transmission, Resources.EnumDescriptionTables_PurchaseORderStatuses_Purchase_order_pending_transmission_to_vendor)
                    .Add(PurchaseOrderStatus.SentToVendorInProgress, Resources.EnumDescriptionTables_PurchaseORderStatuses_Transmission_in_progress, Resources.EnumDescriptionTables_PurchaseOrderStatuses_Transmission_to_vendor_is_in_progress)
                    .Add(PurchaseOrderStatus.SentToVendorSent, Resources.EnumDescriptionTables_PurchaseOrderStatuses_Sent_to_vendor, Resources.EnumDescriptionTables_PurchaseOrderStatuses_Purchase_order_has_been_sent_to_vendor__pending_acknowledgement)
                    .Add(PurchaseOrderStatus.SentToVendorErrored, Resources.EnumDescriptionTables_PurchaseOrderStatuses_Sento_to_vendor__Errored_, Resources.EnumDescriptionTables_PurchaseOrderStatuses_The_vendor_has_reported_an_error_with_this_purchase_order)
                    .Add(PurchaseOrderStatus.SentToVendorAcknowleged, Resources.EnumDescriptionTables_PurchaseOrderStatuses_Sent_to_vendor__Acknowledged_, Resources.EnumDescriptionTables_PurchaseOrderStatuses_Purchase_order_has_been_acknowledeged_by_the_vendor_)
                    .Add(PurchaseOrderStatus.PartiallyReceived, Resources.EnumDescriptionTables_PurchaseOrderStatuses_Partially_Received, "Some of the order has been received")
                    .Add(PurchaseOrderStatus.Closed, Resources.EnumDescriptionTables_PurchaseOrderStatuses_Closed, Resources.EnumDescriptionTables_PurchaseOrderStatuses_Purchase_order_has_been_closed_and_is_nolonger_affecting_inventory);
        }

        /// <summary>
        /// From here down, the tables are not registered in Dict. For example,
        /// For&lt;PromotionDiscountType&gt;() returns bare member names instead of these titles and
        /// descriptions.
        /// </summary>
        public static IEnumerable<EnumDescription> PromotionDiscountTypes
        {
            get => EnumDescriptions.For<Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionDiscountType>()
                    .Add(Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionDiscountType.None, Resources.EnumDescriptionTables_InventoryTaskStatuses_None, "No discount will be applied")
                    .Add(Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionDiscountType.Fixed, "Fixed", "Fixed Amount")
                    .Add(Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionDiscountType.Percent, "Percent", "Percent of price.");
        }

        /// <summary>
        /// Only two apply-to values are described, the whole invoice or the single cheapest
        /// product, and both use literal strings.
        /// </summary>
        public static IEnumerable<EnumDescription> PromotionApplyTos
        {
            get => EnumDescriptions.For<Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionApplyTo>()
                    .Add(Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionApplyTo.EntireInvoice, "Invoice", "Discount will be applied to all qualifying products in invoice.")
                    .Add(Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionApplyTo.SingleProductCheapest, "SingleProductCheapest", "Promotion will apply to a single product (with the lowest price).");
        }

        /// <summary>
        /// Both bundle types carry literal titles and descriptions: one discounts the bundle by a
        /// percentage, the other sells it at a fixed price.
        /// </summary>
        public static IEnumerable<EnumDescription> PromotionBundleTypes
        {
            get => EnumDescriptions.For<Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionBundleType>()
                    .Add(Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionBundleType.Discounted, "Discounted", "Discounted by a percentage.")
                    .Add(Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionBundleType.FixedPrice, "Fixed Price", "Bundle will always sell at a fixed price.");
        }

        /// <summary>
        /// The titles here are short forms such as GWP and VariableSale, while the descriptions
        /// spell out each promotion type in full.
        /// </summary>
        public static IEnumerable<EnumDescription> PromotionTypes
        {
            get => EnumDescriptions.For<Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionType>()
                    .Add(Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionType.BundlePromotion, "Bundle", "Bundle Promotion")
                    .Add(Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionType.GenericPromotion, "Generic", "Generic Promotion")
                    .Add(Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionType.PackagePromotion, "Package", "Package Promotion")
                    .Add(Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionType.SalePromotion, "Sale", "Sale Promotion")
                    .Add(Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionType.GiftWithPurchasePromotion, "GWP", "Gift With Purchase Promotion")
                    .Add(Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionType.VariableDiscountSalePromotion, "VariableSale", "Variable Discount Sale Promotion");
        }

        /// <summary>
        /// Six filter criteria are described, each with a literal title and description. The titles
        /// of the list-based criteria are written with spaces, unlike their member names.
        /// </summary>
        public static IEnumerable<EnumDescription> ProductFilterCriteriaTypes
        {
            get => EnumDescriptions.For<Galtefen.Charm.Objects.Specs.Store.Filters.ProductFilterCriteriaType>()
                .Add(Galtefen.Charm.Objects.Specs.Store.Filters.ProductFilterCriteriaType.AllProducts, "All Products", "All Products (no filter)")
                .Add(Galtefen.Charm.Objects.Specs.Store.Filters.ProductFilterCriteriaType.NoProducts, "No Products", "No products pass filter")
                .Add(Galtefen.Charm.Objects.Specs.Store.Filters.ProductFilterCriteriaType.Advanced, "Advanced", "Advanced Criteria")
                .Add(Galtefen.Charm.Objects.Specs.Store.Filters.ProductFilterCriteriaType.ListOfStyleNumbers, "List of Style Numbers", "List of style numbers (comma delimited).")
                .Add(Galtefen.Charm.Objects.Specs.Store.Filters.ProductFilterCriteriaType.ListOfPrefixes, "List of Prefixes", "All stylenumbers beginning with prefix are included.")
                .Add(Galtefen.Charm.Objects.Specs.Store.Filters.ProductFilterCriteriaType.Regex, "Regex", "Single Regular Expression.");
        }

        /// <summary>
        /// These two strategies describe the order in which items are discounted, cheapest first or
        /// most expensive first.
        /// </summary>
        public static IEnumerable<EnumDescription> PromotionDiscountOrderStrategies
        {
            get => EnumDescriptions.For<Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionDiscountOrderStrategy>()
                    .Add(Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionDiscountOrderStrategy.DiscountCheapestFirst, "Cheapest First", "Discount the cheapest items first")
                    .Add(Galtefen.Charm.Objects.Specs.Store.Promotions.PromotionDiscountOrderStrategy.DiscountExpensiveFirst, "Expensive First", "Discount the expensive items first");
        }
        /// <summary>
        /// Unlike the tables above, this property and the next two are typed as EnumDescriptions of
        /// their specific enum rather than IEnumerable&lt;EnumDescription&gt;, so callers receive
        /// the Add chain's result in its typed form.
        /// </summary>
        public static EnumDescriptions<InventoryTaskStatus> InventoryTaskStatuses
        {
            get => EnumDescriptions.For<InventoryTaskStatus>()
                    .Add(InventoryTaskStatus.Reconciling, Resources.EnumDescriptionTables_InventoryTaskStatuses_Reconciling, Resources.EnumDescriptionTables_InventoryTaskStatuses_Task_is_being_reconciled)
                    .Add(InventoryTaskStatus.InProgress, Resources.EnumDescriptionTables_InventoryTaskStatuses_In_Progress, Resources.EnumDescriptionTables_InventoryTaskStatuses_Task_is_currently_being_worked_on)
                    .Add(InventoryTaskStatus.Completed, Resources.EnumDescriptionTables_InventoryTaskStatuses_Completed, Resources.EnumDescriptionTables_InventoryTaskStatuses_Task_has_been_completed)
                    .Add(InventoryTaskStatus.None, Resources.EnumDescriptionTables_InventoryTaskStatuses_None, Resources.EnumDescriptionTables_InventoryTaskStatuses_None)
                    .Add(InventoryTaskStatus.NotStarted, Resources.EnumDescriptionTables_InventoryTaskStatuses_Not_Started, Resources.EnumDescriptionTables_InventoryTaskStatuses_Task_has_not_been_started);
        }

        /// <summary>
        /// Only the two count task types are described, and both titles and descriptions come from
        /// Resources.
        /// </summary>
        public static EnumDescriptions<InventoryTaskType> InventoryTaskTypes
        {
            get => EnumDescriptions.For<InventoryTaskType>()
                    .Add(InventoryTaskType.CycleCount, Resources.EnumDescriptionTables_InventoryTaskTypes_Cycle_Count, Resources.EnumDescriptionTables_InventoryTaskTypes_Cycle_Count___Automatic)
                    .Add(InventoryTaskType.FullCount, Resources.EnumDescriptionTables_InventoryTaskTypes_Full_Count, Resources.EnumDescriptionTables_InventoryTaskTypes_Full_Count___Manual_Task);
        }

        /// <summary>
        /// The audit status enum comes from the DTO namespace rather than Specs, and all five of
        /// its entries use literal strings.
        /// </summary>
        public static EnumDescriptions<Galtefen.Charm.Objects.DTO.Inventory.InventoryAuditStatus> InventoryAuditStatuses
        {
            get => EnumDescriptions.For<Galtefen.Charm.Objects.DTO.Inventory.InventoryAuditStatus>()
                    .Add(Galtefen.Charm.Objects.DTO.Inventory.InventoryAuditStatus.Adjusted, "Adjusted", "The inventory audit has been adjusted.")
                    .Add(Galtefen.Charm.Objects.DTO.Inventory.InventoryAuditStatus.Breached, "Breached", "The inventory audit has been breached.")
                    .Add(Galtefen.Charm.Objects.DTO.Inventory.InventoryAuditStatus.Completed, "Completed", "The inventory audit has been completed.")
                    .Add(Galtefen.Charm.Objects.DTO.Inventory.InventoryAuditStatus.Created, "Created", "The inventory audit has been created.")
                    .Add(Galtefen.Charm.Objects.DTO.Inventory.InventoryAuditStatus.InProgress, "InProgress", "The inventory audit is in progress.");
        }

        /// <summary>
        /// Maps an enum type to a factory for its hand-written table, and For&lt;T&gt; uses it for
        /// lookups. Storing lambdas instead of tables delays each property read until lookup time.
        /// The field is public and mutable, so entries added at run time change what For&lt;T&gt;
        /// returns for that type. A type listed twice in this initializer would make the class's
        /// static initialization fail with a duplicate key.
        /// </summary>
        public static Dictionary<Type, Func<IEnumerable<EnumDescription>>> Dict = new Dictionary<Type, Func<IEnumerable<EnumDescription>>>
        {
            {typeof(Galtefen.Charm.Objects.Specs.Store.Inventory.PurchaseOrderType), () => PurchaseOrderTypes},
            { typeof(Galtefen.Charm.Objects.Specs.Store.Inventory.PurchaseOrderStatus), () => PurchaseOrderStatuses},
        };
    }
}
