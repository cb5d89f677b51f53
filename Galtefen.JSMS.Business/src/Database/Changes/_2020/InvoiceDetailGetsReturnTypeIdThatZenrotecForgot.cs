/*
 * Adds an integer returnTypeId column to InvoiceDetail and links it to ReturnType.id through a
 * named foreign key constraint.
 */
using DevExpress.Xpo;
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 2, 6, 16, 47, 0)]
	public class InvoiceDetailGetsReturnTypeIdThatZenrotecForgot : Migration {
		public override void Up() {
			Database.AddColumn("InvoiceDetail", "returnTypeId", DbType.Int32);
			// The constraint refers to the column added on the line above, so these two steps must
			// stay in this order.
			Database.AddForeignKey("FK_InvoiceReturnType_InvoiceDetail", "InvoiceDetail", "returnTypeId", "ReturnType", "id");
		}

		public override void Down() {
			// Down unsupported
		}
	}
}
