using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Model.Store.Promotions
{
    /// <summary>
    /// The discounts a promotion gives on an invoice, line by line, under its promo code.
    /// </summary>
    public class DiscountPlan
    {
        public string PromoCode { get; set; }

        public List<DiscountPlanDetail> Details { get; set; } = new List<DiscountPlanDetail>();
    }

    /// <summary>
    /// The discount given on a quantity of one invoice line (by the line's internal gid).
    /// </summary>
    public class DiscountPlanDetail
    {
        public Guid RefPromoInvoiceDetail { get; set; }

        public decimal DiscountAmount { get; set; }

        public int Qty { get; set; }
    }
}

namespace Galtefen.JSMS.Business.Model.Store.Promotions
{
    using System.Linq;

    /// <summary>
    /// A discount plan of a gift-with-purchase group: one gift line per gift criterion of the group.
    /// Plans are built gift by gift (Copy, then AddDetail), and two plans of the same group with
    /// the same lines are the same plan.
    /// </summary>
    public class GiftWithPurchasePromoDiscountPlan : DiscountPlan
    {
        public GiftWithPurchasePromoDiscountPlan(GiftWithPurchasePromoGroup group, DiscountPlanDetail detail)
        {
            Group = group;
            Details.Add(detail);
        }

        private GiftWithPurchasePromoDiscountPlan(GiftWithPurchasePromoGroup group)
        {
            Group = group;
        }

        public GiftWithPurchasePromoGroup Group { get; }

        public decimal TotalDiscount => Details.Sum(d => d.DiscountAmount * d.Qty);

        public GiftWithPurchasePromoDiscountPlan Copy()
        {
            var copy = new GiftWithPurchasePromoDiscountPlan(Group) { PromoCode = PromoCode };
            copy.Details.AddRange(Details.Select(d => new DiscountPlanDetail { RefPromoInvoiceDetail = d.RefPromoInvoiceDetail, DiscountAmount = d.DiscountAmount, Qty = d.Qty }));
            return copy;
        }

        public void AddDetail(DiscountPlanDetail detail)
        {
            Details.Add(detail);
        }

        public bool IsEqualTo(GiftWithPurchasePromoDiscountPlan other)
        {
            if (other == null || !ReferenceEquals(Group, other.Group) || Details.Count != other.Details.Count)
                return false;

            var mine = Details.Select(d => (d.RefPromoInvoiceDetail, d.DiscountAmount, d.Qty)).OrderBy(d => d.RefPromoInvoiceDetail).ThenBy(d => d.DiscountAmount);
            var theirs = other.Details.Select(d => (d.RefPromoInvoiceDetail, d.DiscountAmount, d.Qty)).OrderBy(d => d.RefPromoInvoiceDetail).ThenBy(d => d.DiscountAmount);
            return mine.SequenceEqual(theirs);
        }
    }
}
