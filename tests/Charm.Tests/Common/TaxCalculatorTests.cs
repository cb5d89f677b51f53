/*
 * Checks two ways the calculators from TaxCalculatorProvider total a ticket. The El Salvador one
 * taxes and rounds each unit's price. The US one taxes the taxable subtotal once and spreads the
 * rounding over the lines so that they still add up. Untaxed lines carry no tax in either.
 */
using System;
using System.Linq;
using Galtefen.Charm.Common.TaxCalculation;
using Xunit;

namespace Charm.Tests.Common
{
    public class TaxCalculatorTests
    {
        [Fact]
        public void TicketFromUnitPriceRoundsEachTaxedUnitAndLeavesUntaxedLineAlone()
        {
            // El Salvador: two value digits, prices rounded to 0.05 (multiplier 20), tax per unit.
            var calculator = TaxCalculatorProvider.BestCalculatorFor("SV");
            // Only the first rate is set, so all tax lands in TotalTax1.
            calculator.RateTable = new TaxRateTable { TaxRate1 = 0.13m };

            var result = calculator.CalculateTaxForTicket(new[]
            {
                new TicketTaxDetail { Gid = Guid.NewGuid(), UnitPrice = 9.99m, Qty = 2, IsTaxable = true },
                new TicketTaxDetail { Gid = Guid.NewGuid(), UnitPrice = 5m, Qty = 1, IsTaxable = false },
            });

            // 9.99 + 1.30 = 11.29 rounds to 11.30, so each unit carries 1.31 of tax.
            Assert.Equal(1.31m, result.Details[0].UnitResults.MainTax);
            // Two units at 1.31 each.
            Assert.Equal(2.62m, result.TotalTax1);
            Assert.Equal(0m, result.Details[1].TotalTax1);
            // 9.99 * 2 + 5 = 24.98, with the untaxed line included.
            Assert.Equal(24.98m, result.SubTotal);
            // Only the taxable line counts here: 9.99 * 2.
            Assert.Equal(19.98m, result.Taxable1SubTotal);
            // 24.98 + 2.62.
            Assert.Equal(27.60m, result.Total);
        }

        [Fact]
        public void TicketFromTotalTaxesTheSubtotalAndPutsTheRoundingOnOneLine()
        {
            var calculator = TaxCalculatorProvider.BestCalculatorFor("US");
            calculator.RateTable = new TaxRateTable { TaxRate1 = 0.07m };
            // Fixed Gids make the line that takes the extra cent predictable; the extra cent is
            // expected on the line with Gid first, though that line is listed second.
            var first = new Guid("00000000-0000-0000-0000-000000000001");
            var second = new Guid("00000000-0000-0000-0000-000000000002");

            var result = calculator.CalculateTaxForTicket(new[]
            {
                new TicketTaxDetail { Gid = second, UnitPrice = 1.05m, Qty = 1, IsTaxable = true },
                new TicketTaxDetail { Gid = first, UnitPrice = 1.05m, Qty = 1, IsTaxable = true },
                new TicketTaxDetail { Gid = Guid.NewGuid(), UnitPrice = 4m, Qty = 2, IsTaxable = false },
            });

            // 2.10 * 0.07 = 0.147 -> 0.15, while each line alone rounds to 0.07.
            Assert.Equal(0.15m, result.TotalTax1);
            // The lines add back to the ticket tax: 0.07 + 0.08.
            Assert.Equal(0.15m, result.Details.Sum(d => d.TotalTax1));
            Assert.Equal(0.08m, result.Details.Single(d => d.Gid == first).TotalTax1);
            Assert.Equal(0m, result.Details[2].TotalTax1);
            // 2.10 + 8.00 + 0.15 = 10.25.
            Assert.Equal(10.25m, result.Total);
        }
    }
}
