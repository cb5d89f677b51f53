/*
 * Adds a Boolean archived column to the GiftCertificate table through AddColumn, passing no column
 * properties, size or default value.
 */
using Migrator.Framework;

using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._12_1_2
{
    /// <summary>
    /// Adds the archived flag to gift certificates
    /// </summary>
	[Migration(2012, 2, 3, 14, 5, 0)]
	public class GiftCard : Migration
    {
		#region Migration

        public override void Up()
        {
            this.Database.AddColumn( "GiftCertificate" , "archived" , DbType.Boolean );
        }

        public override void Down()
        {
		}

        #endregion
    }
}
