/*
 * Adds an integer sequence column to ProductKitMember. Up writes no values, so existing kit
 * members start without a sequence.
 */
using Migrator.Framework;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._2015_04
{
    [Migration(2015, 04, 15, 14, 25, 0)]
    public class AddSequenceToProductKitMember : Migration
    {
        #region Public Instance Methods

        public override void Down()
        {
        }

        public override void Up()
        {
            Database.AddColumn("ProductKitMember","sequence",DbType.Int32);
        }

        #endregion
    }
}
