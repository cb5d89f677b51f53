/*
 * Two calculators for es-HN. The local-currency one rounds final prices to one decimal and reports
 * prices as shown with tax. The USD-forced one keeps two decimals on both values.
 */
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business.Services.Tax.Base;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;

namespace Galtefen.JSMS.Business.Services.Tax
{
	[TaxCalculator("es-HN", false)]
	public class TaxCalculator_esHN_HNL : RoundedTaxCalculator, ITaxCalculator
	{
		public TaxCalculator_esHN_HNL(IAppSession appSession) : base(appSession, valuesRoundTo: 2, finalPriceRoundsTo: 1)
		{
		}

		public TaxCalculator_esHN_HNL(TaxTable taxTable) : base(taxTable, 2, finalPriceRoundsTo: 1)
		{
		}

		public bool PricesShownWithTaxIncluded
		{
			get { return true; }
		}

	}
	/// <summary>
	/// Picked for es-HN when USD is forced; the attribute flag is all that tells it apart from the
	/// class above.
	/// </summary>
	[TaxCalculator("es-HN", true)]
	public class TaxCalculator_esHN_USD : RoundedTaxCalculator
	{
		public TaxCalculator_esHN_USD(IAppSession appSession) : base(appSession, valuesRoundTo: 2, finalPriceRoundsTo: 2) { }
		public TaxCalculator_esHN_USD(TaxTable taxTable) : base(taxTable, 2, finalPriceRoundsTo: 2) { }
	}
}
