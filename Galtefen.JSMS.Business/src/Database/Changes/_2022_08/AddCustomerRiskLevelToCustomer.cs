/*
 * Adds customerRiskLevel to Customer as an integer column with size 4, no extra column properties
 * and a default of 0; Down is empty.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2022_08
{
    [Migration(2022, 8, 25, 13, 12, 0)]
    public class AddCustomerRiskLevelToCustomer : Migration
    {
        public override void Up()
        {
            Database.AddColumn(
                "Customer"
                , "customerRiskLevel"
                , DbType.Int32
                , 4
                , ColumnProperty.None
                , 0);
        }

        public override void Down()
        {
        }
    }
}
