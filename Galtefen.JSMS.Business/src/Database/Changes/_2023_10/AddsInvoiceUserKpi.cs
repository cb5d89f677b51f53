/*
 * Migration that creates the InvoiceUserKpiEntry table, with one row of sales, ticket and unit
 * figures for an invoice and user on a report date. It then attaches a replication trigger to that
 * table. Down is empty.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Galtefen.Charm.Objects.Specs.System;
using System.Data;
using System;

namespace Galtefen.JSMS.Business.Database.Changes._2023_10
{
    [Migration(2023, 11, 13, 9, 4, 0)]
    public class AddsInvoiceUserKpi : Migration
    {
        public override void Up()
        {
            
            // invoiceId and userId get indexes. Ticket and unit counts are stored as Currency, not
            // as integers, so fractional values fit.
            Database.AddTable("InvoiceUserKpiEntry",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("invoiceId", DbType.Int32,ColumnProperty.Indexed),
                new Column("userId", DbType.Int32, ColumnProperty.Indexed),
                new Column("reportDate", DbType.DateTime),
                new Column("regularSales", DbType.Currency),
                new Column("regularTickets", DbType.Currency),
                new Column("regularUnits", DbType.Currency),
                new Column("splitSales", DbType.Currency),
                new Column("splitTickets", DbType.Currency),
                new Column("splitUnits", DbType.Currency),
                new Column("returnedUnits", DbType.Currency),
                new Column("returnedSales", DbType.Currency),
                new Column("version", DbType.Int32)
            );

            // Must run after AddTable, because the trigger is attached to the table that was just
            // created.
            RepV3MigrationHelper.AddReplicationTrigger(Database, "InvoiceUserKpiEntry",ReplicatedEntityType.InvoiceUserKpiEntry, true);
        }
        /// <summary>
        /// Empty, so a rollback keeps the table and its trigger.
        /// </summary>
        public override void Down()
        {
        }

    }
}
