/*
 * Builds the day's accounting journal lines for the target date given to the constructor. GetLines
 * asks the sales data provider for day totals, and through GetCommissions it sorts the posted card
 * payments into a fixed rate table built by CreateComissionTable. Each rate row then derives its
 * commission and withholding amounts in UdateCalculations. Every line is made by GetLineItem on
 * top of GetNewLineItem, so all lines share a document type, document number, date and description
 * that depend only on the target date. LineItem is the plain record returned to callers.
 */
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Custom.SyretecInterface
{
	public class SyretecInterfaceService
	{
		ISalesReportDataProvider _dataProvider;
		IAppSession _appSession;
		/// <summary>
		/// The single day used as both start and end of every provider query, and the only input
		/// for the shared header fields of every line.
		/// </summary>
		DateTime _targetDate;

		/// <summary>
		/// Prefix of the document number built in GetNewLineItem.
		/// </summary>
		const string STORE_CODE = "02";
		const string ACCOUNT_CODE = "0001";

		public SyretecInterfaceService(IAppSession session, ISalesReportDataProvider dataProvider, DateTime targetDate)
		{
			this._appSession = session;
			this._dataProvider = dataProvider;
			this._targetDate = targetDate;
		}

		/// <summary>
		/// Returns nine lines in a fixed order, numbered 1 to 9 because lineNumber is
		/// pre-incremented as the initializer runs from top to bottom. The first three lines put
		/// day totals in the credit column and the next two put payment totals in the debit column.
		/// The last four sum one field across all commission rows into the debit column. Math.Round
		/// with no mode rounds midpoints to even, so 2.5 becomes 2 and 3.5 becomes 4.
		/// </summary>
		public IEnumerable<LineItem> GetLines()
		{
			// Computed before the list so that the four commission sums below read the same rows.
			List<SyretecCardComission> cards = this.GetCommissions();

			int lineNumber = 0;

			return new List<LineItem> {
				this.GetLineItem (++lineNumber, "4135340001", "*", 0, Math.Round( _dataProvider.GetTotalSales( _targetDate, _targetDate ), 0)),
				this.GetLineItem (++lineNumber, "2408050001", "*", 0, Math.Round(_dataProvider.GetTotalTaxCollected( _targetDate, _targetDate ), 0)),
				this.GetLineItem (++lineNumber, "4135950001", "*", 0, Math.Round(_dataProvider.GetTotalGiftCertificatesSold( _targetDate, _targetDate ), 0)),
				this.GetLineItem (++lineNumber, "1110050001", "*", Math.Round(_dataProvider.GetTotalPaymentsCashCheckCreditExceptDiners( _targetDate, _targetDate ), 0), 0),
				this.GetLineItem (++lineNumber, "1110050003", "*", Math.Round(_dataProvider.GetTotalPaymentsDiners( _targetDate, _targetDate ), 0), 0),

				this.GetLineItem (++lineNumber, "5305150001", "890903938", Math.Round(cards.Sum (x => x.CommissionTotal), 0), 0), 
				this.GetLineItem (++lineNumber, "1355150001", "890903938", Math.Round(cards.Sum (x => x.RetainingTotal), 0), 0), 
				this.GetLineItem (++lineNumber, "1355170001", "890903938", Math.Round(cards.Sum (x => x.RetainedIVATotal), 0), 0), 
				this.GetLineItem (++lineNumber, "1355180001", "890903938", Math.Round(cards.Sum (x => x.RetainedICAAmount), 0), 0),
		 	};
		}


		/// <summary>
		/// Fills the per-line fields on top of the shared header; the caller passes zero for
		/// whichever of debit or credit does not apply.
		/// </summary>
		LineItem GetLineItem( int numeroDeRegistro, string codicoContable, string numeroDeIdentification, decimal valoresDebito, decimal valoresCredito)
		{
			LineItem l = this.GetNewLineItem ();

			l.NumeroDeRegistro = numeroDeRegistro;
			l.CodigoContable = codicoContable;
			l.NumeroDeIdentification = numeroDeIdentification;
			l.ValoresCredito = valoresCredito;
			l.ValoresDebito = valoresDebito;

			return l;
		}

        /// <summary>
        /// Builds the header shared by all lines. For a target year ending in 23, month 6 and day
        /// 13, the document number is "02" + "23" + "6" + "13" = "0223613" and the description ends
        /// in ".../6/13". Month and day are written without zero padding.
        /// </summary>
        public LineItem GetNewLineItem()
        {
			LineItem l = new LineItem();

			l.TipoDeDocumento = "FV";
			l.NumeroDeDocumento = string.Format("{0}{1}{2}{3}", 
				STORE_CODE, 
				_targetDate.Year - 2000, 
				_targetDate.Month, 
				_targetDate.Day);
			l.Fecha = _targetDate.Date;

			l.Descripcion = string.Format("Ventas {0}/{1}/{2} - {0}/{1}/{2}", 
				_targetDate.Year,
				_targetDate.Month, 
				_targetDate.Day);

			return l;
        }

        /// <summary>
        /// Starts from a fresh rate table and adds each posted payment for the target day to the
        /// row whose payment method and card type both match, counting it in TotalPayments.
        /// Payments that match no row are ignored. Once all payments are added, every row computes
        /// its derived amounts, and rows with no payments stay at zero.
        /// </summary>
        public List<SyretecCardComission> GetCommissions()
        {
            List<SyretecCardComission> cards = this.CreateComissionTable();

			foreach (InvoicePayment p in _dataProvider.GetPostedPayments(_targetDate,_targetDate))
			{
				// Each method and card-type pair appears once in the table, so at most one row can
				// match.
				SyretecCardComission x = cards.FirstOrDefault (r => r.MethodType == p.method && r.CardType == p.creditCardType);

				if (x != null) {
					x.TotalAmount += p.amount;
					x.TotalPayments += 1;
				}
			}

			cards.ForEach (r => r.UdateCalculations());

			return cards;
        }

        /// <summary>
        /// Returns a new list on every call, so totals added in GetCommissions never carry over
        /// between calls. All six rows share the same withholding rates and differ only in
        /// commission percentage and in the method and card pair they match.
        /// </summary>
        public List<SyretecCardComission> CreateComissionTable()
        {
            return new List<SyretecCardComission> {
                new SyretecCardComission{
                    Card = "VISA DEBITO",
                    CommissionPercentage = 0.0213M,
                    RetainingPercentage = 0.0150M,
                    RetainingIVAPercentage = 0.10M,
                    RetainingICAPercentage = 0.00414M,
                    MethodType = InvoicePayment.InvoicePaymentMethodType.debitCard,
                    CardType = CreditCardHelper.CreditCardType.visa
                },

                new SyretecCardComission{
                    Card = "VISA CREDITO",
                    CommissionPercentage = 0.0222M,
                    RetainingPercentage = 0.0150M,
                    RetainingIVAPercentage = 0.10M,
                    RetainingICAPercentage = 0.00414M,
                    MethodType = InvoicePayment.InvoicePaymentMethodType.creditCard,
                    CardType = CreditCardHelper.CreditCardType.visa
                },

                new SyretecCardComission{
                    Card = "MATER CARD DEBITO",
                    CommissionPercentage = 0.0228M,
                    RetainingPercentage = 0.0150M,
                    RetainingIVAPercentage = 0.10M,
                    RetainingICAPercentage = 0.00414M,
                    MethodType = InvoicePayment.InvoicePaymentMethodType.debitCard,
                    CardType = CreditCardHelper.CreditCardType.masterCard
                },

                new SyretecCardComission{
                    Card = "MASTER CARD CREDITO",
                    CommissionPercentage = 0.0233M,
                    RetainingPercentage = 0.0150M,
                    RetainingIVAPercentage = 0.10M,
                    RetainingICAPercentage = 0.00414M,
                    MethodType = InvoicePayment.InvoicePaymentMethodType.creditCard,
                    CardType = CreditCardHelper.CreditCardType.masterCard
                },

                new SyretecCardComission{
                    Card = "AMERICAN EXPRESS",
                    CommissionPercentage = 0.0231M,
                    RetainingPercentage = 0.0150M,
                    RetainingIVAPercentage = 0.10M,
                    RetainingICAPercentage = 0.00414M,
                    MethodType = InvoicePayment.InvoicePaymentMethodType.creditCard,
                    CardType = CreditCardHelper.CreditCardType.amex
                },

                new SyretecCardComission{
                    Card = "DINERS",
                    CommissionPercentage = 0.0320M,
                    RetainingPercentage = 0.0150M,
                    RetainingIVAPercentage = 0.10M,
                    RetainingICAPercentage = 0.00414M,
                    MethodType = InvoicePayment.InvoicePaymentMethodType.creditCard,
                    CardType = CreditCardHelper.CreditCardType.dinersClub
                },
            };
        }


	}

	/// <summary>
	/// One rate row: CreateComissionTable fixes the percentages, TotalAmount and TotalPayments
	/// accumulate payments, and only UdateCalculations sets the remaining totals.
	/// </summary>
	public class SyretecCardComission
	{
		public string Card { get; set; }
		public int TotalPayments { get; set; }
		public decimal TotalSales { get; set; }
		public decimal TotalTax { get; set; }
		public decimal TotalAmount { get; set; }
		public decimal CommissionPercentage { get; set; }
		public decimal CommissionTotal { get; set; }
		public decimal RetainingPercentage { get; set; }
		public decimal RetainingTotal { get; set; }
		public decimal RetainingIVAPercentage { get; set; }
		public decimal RetainedIVATotal { get; set; }
		public decimal RetainingICAPercentage { get; set; }
		public decimal RetainedICAAmount { get; set; }
		public InvoicePayment.InvoicePaymentMethodType MethodType { get; set; }
		public CreditCardHelper.CreditCardType CardType { get; set; }

		/// <summary>
		/// Derives every total from TotalAmount, so it must run after all payments are added;
		/// running it again gives the same result. Example: TotalAmount 116000 gives TotalSales
		/// 100000 and TotalTax 16000. At 0.0222 the commission is 2220, and the three withholdings
		/// are 1500, 1600 and 414. Only TotalSales and CommissionTotal are rounded here; the other
		/// three keep fractions until GetLines rounds their sums.
		/// </summary>
		public void UdateCalculations()
		{
			this.TotalSales = Math.Round (this.TotalAmount / 1.16M, 0);
			this.TotalTax = this.TotalAmount - this.TotalSales;

			this.CommissionTotal = Math.Round(this.TotalSales * this.CommissionPercentage, 0);
			this.RetainingTotal = this.TotalSales * this.RetainingPercentage;
			this.RetainedIVATotal = this.TotalTax * this.RetainingIVAPercentage;
			this.RetainedICAAmount = this.TotalSales * this.RetainingICAPercentage;
		}
	}


	/// <summary>
	/// One journal line as returned by GetLines; the methods above never set Base or CentroDeCosto,
	/// so they keep their defaults.
	/// </summary>
	public class LineItem
	{
		public string TipoDeDocumento { get; set; }
		public string NumeroDeDocumento { get; set; }
		public int NumeroDeRegistro { get; set; }

		public DateTime Fecha { get; set; }
		public string CodigoContable { get; set; }
		public string NumeroDeIdentification { get; set; }
		public decimal ValoresDebito { get; set; }
		public decimal ValoresCredito { get; set; }

		public decimal Base { get; set; }
		public string CentroDeCosto { get; set; }
		public string Descripcion { get; set; }
	}
}
