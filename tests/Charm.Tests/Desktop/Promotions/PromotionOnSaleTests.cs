/*
 * One test saves two untaxed products and a promotion that runs from yesterday through today,
 * taking 10% off and naming only the scarf in its style-list criteria. It checks that the
 * calculator service lists the promotion by code among the active ones. It then builds an invoice
 * with InvoiceManager, sets the code on it, and recalculates the promotion before updating the
 * totals. Worked through: the scarf at 40 less 10% is 36, a discount of 4; the belt stays at 20;
 * the subtotal is 56.
 */
using System;
using System.Linq;
using Charm.Tests.Business;
using Galtefen.Charm.Objects.Specs.Store.Filters;
using Galtefen.Charm.Objects.Specs.Store.Promotions;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store.Promotions;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Promotions;
using Galtefen.JSMS.Business.Services.Store;
using Xunit;

namespace Charm.Tests.Desktop.Promotions
{
    /// <summary>
    /// A promotion as the promotion detail form saves it (code, title, dates, percent off the products its
    /// discount criteria name), applied to a retail sale as the sale form does: the form offers the active
    /// promotions (one ending today among them), the chosen code is set on the invoice and 017's calculator
    /// recalculates it before the totals.
    /// </summary>
    [Collection("Business")]
    public class PromotionOnSaleTests
    {
        private readonly BusinessFixture _fixture;

        public PromotionOnSaleTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        private AppSession Session => _fixture.AppState.systemSession;

        [Fact]
        public void APercentPromotionDiscountsTheProductItNamesOnASale()
        {
            int scarfId, beltId;
            using (var uow = Session.BeginUnitOfWork())
            {
                // A default invoice location is created only when missing, since sale lines are
                // placed at it and the database is shared across tests.
                if (!uow.Query<ProductLocationDefault>().Any(d => d.type == DefaultLocationType.Invoice))
                    new ProductLocationDefault(uow) { location = new ProductLocation(uow) { description = "Floor" }, type = DefaultLocationType.Invoice };
                var scarf = new Product(uow) { styleNumber = "PROMO-SCARF", title = "Scarf", price = 40m, cost = 10m, Taxable = false };
                var belt = new Product(uow) { styleNumber = "PROMO-BELT", title = "Belt", price = 20m, cost = 5m, Taxable = false };
                // EndDate is today, so the promotion is still expected to be active on its last
                // day.
                var promotion = new Promotion(uow)
                {
                    Code = "TENSCARF", Title = "10% off scarves", PromotionType = PromotionType.Simple,
                    StartDate = DateTime.Today.AddDays(-1), EndDate = DateTime.Today,
                    DiscountType = PromotionDiscountType.Percent, DiscountAmount = 0.10m, ApplyTo = PromotionApplyTo.EntireInvoice
                };
                // ApplyTo is EntireInvoice, but the style-list criteria limit the discount to
                // PROMO-SCARF.
                promotion.DiscountProductFilterCriteria.Type = ProductFilterCriteriaType.StyleNumberList;
                promotion.DiscountProductFilterCriteria.SimpleFilterCriteria = "PROMO-SCARF";
                uow.CommitChanges();
                scarfId = scarf.id;
                beltId = belt.id;
            }

            var promotions = new PromotionsCalculatorService(Session);
            // GetActivePromotions maps each code to its title.
            Assert.Equal("10% off scarves", promotions.GetActivePromotions()["TENSCARF"]);

            var im = new InvoiceManager(Session);
            im.createNew();
            im.invoice.AddSale(im.getProdById(scarfId));
            im.invoice.AddSale(im.getProdById(beltId));
            im.invoice.PromotionCode = "TENSCARF";
            // The promotion is recalculated before updateTotals so the subtotal includes the
            // discounted line prices.
            promotions.RecalcuatePromotionOnInvoice(im.invoice);
            im.updateTotals();

            var scarfLine = im.invoice.details.Single(d => d.product.id == scarfId);
            var beltLine = im.invoice.details.Single(d => d.product.id == beltId);
            // 10% of 40 is 4, so the scarf line's price drops to 36.
            Assert.Equal(4m, scarfLine.discountAmount);
            Assert.Equal(36m, scarfLine.price);
            // The belt is not in the criteria's list, so it keeps its 20 with no discount, and 36
            // plus 20 gives a subtotal of 56.
            Assert.Equal(0m, beltLine.discountAmount);
            Assert.Equal(56m, im.invoice.subTotal);
        }
    }
}
