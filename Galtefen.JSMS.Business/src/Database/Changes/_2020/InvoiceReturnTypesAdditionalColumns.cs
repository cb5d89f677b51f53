/*
 * Extends ReturnType with a string Code column and an integer SortOrder column; no length is given
 * for Code.
 */
using DevExpress.Xpo;
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	/// <summary>
	/// These attribute values are the earliest in this 2020 group, ahead of the InvoiceDetail
	/// migrations that reference ReturnType.
	/// </summary>
	[Migration(2020, 1, 28, 12, 2, 2)]
	public class InvoiceReturnTypesAdditionalColumns : Migration {
		public override void Up() {
			Database.AddColumn("ReturnType", new Column("Code", DbType.String));
			Database.AddColumn("ReturnType", new Column("SortOrder", DbType.Int32));
		}

		public override void Down() {
			// Down unsupported
		}
	}
}
