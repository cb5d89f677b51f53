/*
 * Changes ReceivedOrderDetail.total to money, then recomputes it for every row.
 */
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2021_05
{	
	[Migration(2021,05,04,17,04,01)]
	public class FiXReceiveOrderDetail : Migration
	{
		public override void Down()
		{
		}

		public override void Up()
		{
			Database.ExecuteNonQuery("alter table receivedorderdetail alter column[total] money");
			// Runs after the type change so the results are stored as money. There is no WHERE
			// clause, so every total is overwritten. For example, cost 2.50 and qtyReceived 4
			// gives 10.00, and a null in either gives null.
			Database.ExecuteNonQuery("update ReceivedOrderDetail set total=cost*qtyReceived");
		}
	}
}
