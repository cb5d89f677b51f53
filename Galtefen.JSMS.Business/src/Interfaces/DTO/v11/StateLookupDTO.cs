/*
 * Extends LookupDTO with a state code, held as a public field rather than a property.
 */
using System.Runtime.Serialization;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
	public class StateLookupDTO : LookupDTO {

		[DataMember]
		public string code;

	}
}
