/*
 * Holds an invoice number's prefix, base and suffix and joins them in that order into the complete
 * number.
 */
namespace Galtefen.JSMS.Business.Services.Store
{
	public class InvoiceNumberDetails
	{
		public string Prefix { get; set; }
		public string Base { get; set; }
		public string Suffix { get; set; }

		public string CompleteNumber
		{
			get { return Prefix + Base + Suffix; }
		}
	}
}
