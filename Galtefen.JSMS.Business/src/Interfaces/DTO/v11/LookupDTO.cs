/*
 * Pair of an integer oid and a text descrip, used as the base of StateLookupDTO and TopSalesDTO.
 */
using System.Runtime.Serialization;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{

    public class LookupDTO {

	[DataMember]
	public int oid { get; set; }

	[DataMember]
	public string descrip { get; set; }

    }

}
