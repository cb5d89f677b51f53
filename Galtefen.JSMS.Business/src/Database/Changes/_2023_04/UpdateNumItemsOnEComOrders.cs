/*
 * Recomputes each order's numItems as the sum of qtyOrdered over its detail lines and updates only
 * orders whose stored value differs, so lines of 2 and 3 give 5.
 */
using Migrator.Framework;
using System.Linq;

namespace Galtefen.JSMS.Business.Database.Changes._2023_04
{
    [Migration(2023, 5, 3, 2, 0, 0)]
    public class UpdateNumItemsOnEComOrders : Migration
    {
        public override void Up()
        {
            Database.ExecuteNonQuery(@"
;
With x as (
select ecomOrderId, sum(qtyOrdered) as NumItems
from ecomOrderDetail
group by ecomOrderId
)
update ecomOrder
set numItems = x.NumItems
from ecomOrder
join x on x.ecomOrderId = ecomOrder.Id
where x.NUmItems <> ecomOrder.numItems


");
        }

        public override void Down()
        {

        }
    }
}
