/*
 * Flattened row returned by a customer search: one display name, one address and up to three phone
 * numbers with their types, stored as fixed numbered pairs rather than a list.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
	
	public class CustomerSearchResultDTO : BaseDTO {
		public string fullName { get; set; }
		public string email { get; set; }
		public int id { get; set; }
		public System.Guid gid { get; set; }
		public string address { get; set; }
		public string city { get; set; }
		public string state { get; set; }
		public string zipCode { get; set; }
		/// <summary>
		/// Unlike CustomerPhoneDTO, phone types here are strings, and at most three phones fit in
		/// one row.
		/// </summary>
		public string phoneNum1 { get; set; }
		public string phoneType1 { get; set; }
		public string phoneNum2 { get; set; }
		public string phoneType2 { get; set; }
		public string phoneNum3 { get; set; }
		public string phoneType3 { get; set; }
	}

}
