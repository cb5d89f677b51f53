/*
 * Adds four Int32 goal columns to ProductLocation. Each goal pairs a count with a span of days,
 * one pair for cycle counts and one for full counts.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2018_04
{
    /// <summary>
    /// This stamp is later than AddColumnsToProductLocation's, which also alters ProductLocation.
    /// </summary>
    [Migration(2018, 5, 11, 9, 11, 00)]
    public class AddColumnsToProductLocationForGoals: Migration
    {
        /// <summary>
        /// Nullable counts and day spans; existing locations get null goals, not zero.
        /// </summary>
        public override void Up()
        {
            this.Database.AddColumn("ProductLocation", "GoalCycleCounts", DbType.Int32);
            this.Database.AddColumn("ProductLocation", "GoalCycleCountDays", DbType.Int32);
            this.Database.AddColumn("ProductLocation", "GoalFullCounts", DbType.Int32);
            this.Database.AddColumn("ProductLocation", "GoalFullCountDays", DbType.Int32);
        }

        /// <summary>
        /// Down is empty, so the goal columns remain after a rollback.
        /// </summary>
        public override void Down()
        {
        }
    }
}
