/*
 * Up adds a modifiedTime column to repCloudStatus and back-fills it for rows of two itemType
 * values, using data from other tables. Rows of other types, and rows with no matching source row,
 * keep no value.
 */
using System;

using System.Linq;
using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2017_01
{
    [Migration(2017, 1, 30, 1, 35, 0)]
    public class AddModifiedTimeToRepCloudStatus : Migration
    {
        public override void Up()
        {

            Database.AddColumn("repCloudStatus", "modifiedTime", DbType.DateTime);

            // For itemType 2 rows, this matches itemGid to an invoice gid and copies that
            // invoice's modifiedTime. The CTE only narrows invoice down to those two columns.
            Database.ExecuteNonQuery(@"
with cur(gid,modifiedTime) as (
select gid, modifiedTime
from invoice)
update repcloudstatus
set modifiedTime = cur.modifiedTime
from repcloudstatus
join cur on cur.gid = repcloudstatus.itemGid
where repcloudstatus.itemType = 2
 
");

            // For each qualifying product (its vendor has a cloud vendor code and LastMatchSuccess
            // is 1), this takes the newest inventory-log createdTime and copies it to itemType 1
            // rows matched by gid. The left join leaves max() null for a product with no log rows,
            // and isnull then supplies a fixed fallback time. Example: log rows at T1 and a later
            // T2 give T2.
            Database.ExecuteNonQuery(@"
with lmd(gid, modifiedTime) as (
	select p.gid, isnull(max(productInventoryLog.createdTime),'2012-01-01')
	from  product p 
	left outer join productInventoryLog  on p.id = productInventoryLog.productid
	left outer join productVendor pv on pv.id = p.vendor
	where( posted=1 or posted is null) and pv.charmsyscloudvendorcode is not null and p.LastMatchSuccess is not null and p.LastMatchSuccess = 1
	group by p.gid
) 
 
update repcloudstatus
set modifiedTime = lmd.modifiedTime
from repcloudstatus
join lmd on lmd.gid = repcloudstatus.itemGid
where repcloudstatus.itemType = 1");


        }

        public override void Down()
        {
        }
    }
}
