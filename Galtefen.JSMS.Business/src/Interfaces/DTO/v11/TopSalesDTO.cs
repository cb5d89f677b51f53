/*
 * Adds nothing to LookupDTO; it only gives the same oid and descrip pair its own type name.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{

	public class TopSalesDTO : LookupDTO
	{

	}
}
