/*
 * Adds a boolean isReportedToMall column to Invoice. It is passed as a Column object, and existing
 * invoices get no value.
 */
using Migrator.Framework; using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_11 {
    /// <summary>
    /// Agrega flag de reportado a mall
    /// </summary>
    [Migration(2018, 12, 15, 1, 1, 1)]
    public class AddReportedToMallToInvoice : Migration {
        public override void Up() {

            Database.AddColumn("Invoice", new Column("isReportedToMall", DbType.Boolean));

        }

        public override void Down() {

        }
    }
}
