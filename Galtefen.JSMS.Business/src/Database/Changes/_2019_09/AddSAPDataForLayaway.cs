/*
 * Schema migration that adds two layaway reporting columns to InvoicePayment: a boolean
 * IsReportedToMallAsLW flag and a controlNumberAsLW string with no set length.
 */
using System;
using System.Data;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Changes._2018_09;

namespace Galtefen.JSMS.Business.Database.Changes._2019_09
{
    [Migration(2019, 10, 11, 1, 0, 0)]
    public class AddSAPDataForLayaway : Migration
    {
        public override void Up()
        {
            Database.AddColumn("InvoicePayment", "IsReportedToMallAsLW", DbType.Boolean);
            Database.AddColumn("InvoicePayment", "controlNumberAsLW", DbType.String);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
