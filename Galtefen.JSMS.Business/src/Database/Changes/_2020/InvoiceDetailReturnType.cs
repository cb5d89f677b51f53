/*
 * Adds an integer returnTypeId column to InvoiceDetail, built from a Column object, and ties it to
 * ReturnType.id under the name FK_InvoiceDetail_ReturnType.
 */
using DevExpress.Xpo;
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 2, 7, 12, 12, 0)]
	public class InvoiceDetailReturnType : Migration {
		public override void Up() {
			Database.AddColumn("InvoiceDetail", new Column("returnTypeId", DbType.Int32));
			// Adding the constraint needs the column to exist, so it comes after AddColumn.
			Database.AddForeignKey("FK_InvoiceDetail_ReturnType", "InvoiceDetail", "returnTypeId", "ReturnType", "id");
		}

		public override void Down() {
			// Down unsupported
		}

	}
}
