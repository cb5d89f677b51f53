/*
 * Adds companyIdNumber, a string column of length 100, to the User table; Down is empty, so a
 * rollback leaves the column in place.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2022_08
{
    [Migration(2020, 8, 9, 13, 12, 0)]
    public class AddCompanyIdNumberToUser : Migration
    {
        public override void Up()
        {
            Database.AddColumn(
                "User"
                , "companyIdNumber"
                , DbType.String
                , 100
                );
        }

        public override void Down()
        {
        }
    }
}
