/*
 * Checks a proposed discount for one invoice line before it is applied. The caller sets
 * newDiscountType, newDiscountPercent and newDiscountAmount, then calls validate. validate uses
 * calculateDiscountAmount to derive the effective amount and collects numbered errors.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Base;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business;

namespace Galtefen.JSMS.Business.Services.Store.OperationClasses
{
    public class InvoiceItemDiscount
    {
        private InvoiceManager _mgr;
        private InvoiceDetail _id;
        public InvoiceDetail id { get { return _id; } }
        public InvoiceDetail.DiscountType newDiscountType { get; set; }
        public decimal newDiscountPercent { get; set; }
        public decimal newDiscountAmount { get; set; }

        public ILocalizationHelper LocalizationHelper { get; set; }

        public InvoiceItemDiscount(InvoiceManager mgr, InvoiceDetail id)
        {
            _mgr = mgr;
            _id = id;
            // LocalizationHelper must be set before a Percent discount is calculated, since the
            // rounding goes through it.
            ServiceLocator.Inject(this);
        }

        public ValidationErrors validate()
        {
            ValidationErrors verrs = new ValidationErrors();

            // Error 1 is tied to the "discount" field; the other errors carry an empty field name.
            if (calculateDiscountAmount(newDiscountType, newDiscountPercent, newDiscountAmount) > _id.listPrice)
                verrs.Add(1, "Discount can not be greater than item list price", "discount");

            // For Percent, the stated amount must equal the rounded list price times the percent;
            // e.g. listPrice 80 and pct 0.25 require an amount of 20.
            if ((newDiscountType == InvoiceDetail.DiscountType.Percent) && (newDiscountAmount != calculateDiscountAmount(newDiscountType, newDiscountPercent, newDiscountAmount)))
                verrs.Add(2, "Discount amount is incorrect (should be % * lp)", "");

            if ((newDiscountType == InvoiceDetail.DiscountType.Fixed) && (newDiscountPercent != 0.00m))
                verrs.Add(3, "Discount % should be 0 when type is fixed", "");

            return verrs;
        }

        public decimal calculateDiscountAmount(InvoiceDetail.DiscountType type, decimal pct, decimal amt)
        {
            if (type == InvoiceDetail.DiscountType.Fixed)
                return amt;

            if (type == InvoiceDetail.DiscountType.Percent)
                return LocalizationHelper.RoundCurrency(_id.listPrice * pct);

            // Any type other than Fixed or Percent counts as no discount.
            return 0;
        }

    }
}
