/*
 * Adds five nullable audit columns to OtherPaymentType: creator and modifier ids with their times,
 * and free-text comments. Nothing is backfilled.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2017_06
{
    /// <summary>
    /// The migration runner applies steps in ascending order of this stamp.
    /// </summary>
    [Migration(2017, 6, 26, 21, 28, 00)]
    public class MakeOtherPaymentTypesGreatAgainAndAgainChanges : Migration
    {
        public override void Up()
        {

            // Audit columns are nullable; existing rows get nulls.
            Database.AddColumn("OtherPaymentType", "modifiedBy", DbType.Int32);
            Database.AddColumn("OtherPaymentType", "modifiedTime", DbType.DateTime);
            Database.AddColumn("OtherPaymentType", "createdBy", DbType.Int32);
            Database.AddColumn("OtherPaymentType", "createdTime", DbType.DateTime);
            Database.AddColumn("OtherPaymentType", "comments", DbType.String);
        }

        /// <summary>
        /// Down is empty, so rolling back keeps all five columns.
        /// </summary>
        public override void Down()
        {
        }
    }
}
