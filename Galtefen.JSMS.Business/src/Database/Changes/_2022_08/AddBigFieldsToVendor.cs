/*
 * Adds two columns to ProductVendor. bigVendorCode is a string of length 200, and sendDataToBig is
 * a boolean that is also passed a size of 200. Down does nothing.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2022_08
{
    [Migration(2022, 8, 9, 13, 12, 0)]
    public class AddBigFieldsToVendor : Migration
    {
        public override void Up()
        {
            Database.AddColumn(
                "ProductVendor"
                , "bigVendorCode"
                , DbType.String
                , 200
                );

            Database.AddColumn(
                "ProductVendor"
                , "sendDataToBig"
                , DbType.Boolean
                , 200
                );
        }

                public override void Down()
        {
        }
    }

}
