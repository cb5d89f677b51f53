/*
 * Base tax calculator that turns a base price into main tax, secondary tax and final price,
 * rounding each step to per-culture precision. Constructors take default rates from a given tax
 * table, or from the first table flagged default, using zero when none exists. Each Calculate
 * overload resolves rates from explicit values, a table or the defaults, then runs the three-rate
 * core. Product-based overloads zero the secondary rate unless QualifiesForSecondaryTax agrees,
 * which this class never does. The per-quantity and invoice helpers read those results or stored
 * line amounts.
 */
using Galtefen.Framework.Business;
using System;
using Galtefen.JSMS.Business.Model;
using System.Linq;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Tax.Base;

namespace Galtefen.JSMS.Business.Services.Tax
{
	public class RoundedTaxCalculator : ITaxCalculator
	{
		/// <summary>
		/// Used whenever a caller passes no rate or table; zero when no default table was found.
		/// </summary>
		protected readonly decimal DefaultMainRate;
		protected readonly decimal DefaultSecondaryRate;

		/// <summary>
		/// Digit counts for DecimalRound; a negative count rounds to tens, hundreds and so on, and
		/// the constructor always overwrites these initial values.
		/// </summary>
		protected readonly int ValuesRoundTo = 2;
		protected readonly int FinalPriceRoundsTo = 2;
		/// <summary>
		/// The final price is multiplied, rounded and divided back, so the rounding step is one
		/// unit at FinalPriceRoundsTo divided by Multiplier.
		/// </summary>
		protected readonly int Multiplier = 2;


		/// <summary>
		/// FirstOrDefault runs the query before the unit of work is disposed; a null result becomes
		/// zero rates in the constructor.
		/// </summary>
		private static TaxTable GetDefaultTaxTable(IAppSession appSession)
		{
			using (var uow = appSession.BeginUnitOfWork())
			{
				return uow.Query<TaxTable>().FirstOrDefault(t => t.defaultRate);
			}
		}

		/// <summary>
		/// Math.Round rounds midpoints to even: (1234.5, -1) gives 123.45, then 123, then 1230, and
		/// (25, -1) gives 2.5, then 2, then 20.
		/// </summary>
		public static decimal DecimalRound(decimal value, int digits)
		{
			if (digits >= 0)
				return Math.Round(value, digits);

			digits = Math.Abs(digits);
			return Math.Round(value / (decimal)Math.Pow(10, digits), 0) * (decimal)Math.Pow(10, digits);
		}

		public RoundedTaxCalculator(IAppSession appSession, int valuesRoundTo, int finalPriceRoundsTo, int multiplier = 1) : 
			this(GetDefaultTaxTable(appSession), valuesRoundTo, finalPriceRoundsTo, multiplier)
		{
		}

		public RoundedTaxCalculator(TaxTable taxTable, int valuesRoundTo, int finalPriceRoundsTo, int multiplier = 1)
		{
			DefaultMainRate = taxTable?.rate ?? 0m;
			DefaultSecondaryRate = taxTable?.SecondaryTaxRate ?? 0m;
			ValuesRoundTo = valuesRoundTo;
			FinalPriceRoundsTo = finalPriceRoundsTo;
			Multiplier = multiplier;
		}

		public virtual bool QualifiesForSecondaryTax(Product p)
		{
			return false;
		}

		public TaxCalculationResults Calculate(decimal basePrice, decimal mainTaxRate, decimal secondaryTaxRate)
		{
			var results = new TaxCalculationResults
			{
				BasePrice = basePrice,
				SecondaryTax = DecimalRound(basePrice * secondaryTaxRate, ValuesRoundTo),
				MainTaxRate = mainTaxRate,
				SecondaryTaxRate = secondaryTaxRate
			};


			// With both rates zero nothing is rounded, so the base price passes through with all
			// its digits.
			if (mainTaxRate == 0 && secondaryTaxRate == 0)
			{
				results.PriceWithTaxes = basePrice;
				results.MainTax = 0;
			}
			else
			{
				// Base 10.03 at 16% gives 1.60 main tax and 11.63 in total. With multiplier 20 and
				// 0 digits this becomes 232.6, then 233, then 11.65.
				results.PriceWithTaxes = DecimalRound((DecimalRound(basePrice * mainTaxRate, ValuesRoundTo) + results.SecondaryTax + basePrice)
					* Multiplier
					, FinalPriceRoundsTo) / Multiplier;


				// Main tax is the remainder, so it absorbs the final rounding (1.62 in the example
				// above) and always has two decimals.
				results.MainTax = DecimalRound(results.PriceWithTaxes - results.SecondaryTax - results.BasePrice, 2);
			}
			return results;
		}

		/// <summary>
		/// The secondary rate is applied as given; QualifiesForSecondaryTax is not consulted here.
		/// </summary>
		public TaxCalculationResults Calculate(decimal basePrice, decimal? mainTaxRate = null, decimal? secondaryTaxRate = null)
		{
			var mainRate = mainTaxRate ?? DefaultMainRate;
			var secondaryRate = secondaryTaxRate ?? DefaultSecondaryRate;

			return Calculate(basePrice, mainRate, secondaryRate);
		}

		/// <summary>
		/// A table supplies both rates when given; either way the secondary rate drops to zero
		/// unless the product qualifies.
		/// </summary>
		public TaxCalculationResults Calculate(decimal basePrice, Product product, TaxTable taxTable = null)
		{

			var mainRate = taxTable?.rate ?? DefaultMainRate;
			var secondaryRate = taxTable?.SecondaryTaxRate ?? DefaultSecondaryRate;
			if (!QualifiesForSecondaryTax(product))
			{
				secondaryRate = default(decimal);
			}

			return Calculate(basePrice, mainRate, secondaryRate);
		}
		/// <summary>
		/// Uses product.price, so product must not be null.
		/// </summary>
		public TaxCalculationResults Calculate(Product product, TaxTable taxTable = null)
		{

			var mainRate = taxTable?.rate ?? DefaultMainRate;
			var secondaryRate = taxTable?.SecondaryTaxRate ?? DefaultSecondaryRate;
			if (!QualifiesForSecondaryTax(product))
			{
				secondaryRate = default(decimal);
			}

			return Calculate(product.price, mainRate, secondaryRate);
		}


		/// <summary>
		/// Tax is rounded per unit before multiplying, so qty 3 of 0.333 tax gives 3 times 0.33,
		/// which is 0.99.
		/// </summary>
		public decimal TaxAmountFor(decimal price, int qty, Product product, TaxTable taxTable = null)
		{
			return Calculate(price, product, taxTable).MainTax * qty;
		}

		public decimal SecondaryTaxAmountFor(decimal price, int qty, Product product, TaxTable taxTable = null)
		{
			return Calculate(price, product, taxTable).SecondaryTax * qty;
		}

		public decimal PriceIncludingTaxes(Product product)
		{
			return Calculate(product).PriceWithTaxes;
		}

		public bool PricesShownWithTaxIncluded
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Without a product the secondary rate is never filtered by QualifiesForSecondaryTax.
		/// </summary>
		public decimal TaxAmountFor(decimal price, int qty, TaxTable taxTable = null)
		{
			return Calculate(price, taxTable?.rate, taxTable?.SecondaryTaxRate).MainTax * qty;
		}

		/// <summary>
		/// Sums the tax already stored on each line instead of recomputing it; an untaxable invoice
		/// gives zero.
		/// </summary>
		public decimal TotalTaxForInvoice(Invoice invoice)
		{
			if (!invoice.taxable) return 0;
			return invoice.details.Sum(d => d.taxAmount);
		}

		public decimal TotalSecondaryTaxForInvoice(Invoice invoice)
		{
			if (!invoice.taxable) return 0;
			return invoice.details.Sum(d => d.SecondaryTaxAmount);
		}
	}

	/// <summary>
	/// Values produced by one Calculate call; MainTax and PriceWithTaxes are already rounded.
	/// </summary>
	public class TaxCalculationResults
	{
		public decimal BasePrice { get; set; }
		public decimal MainTax { get; set; }
		public decimal SecondaryTax { get; set; }
		public decimal PriceWithTaxes { get; set; }
		public decimal MainTaxRate { get; set; }
		public decimal SecondaryTaxRate { get; set; }
	}
}
