/*
 * Replaces the all-zero gid on Sheet rows with a fresh newid() value. Sheets holding any other
 * gid, or a null gid, are left unchanged.
 */
using System;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2015_08
{
    [Migration(2015, 08, 03, 19, 25, 0)]
    public class FixEmptyGidsOnBookSheets : Migration
    {
        #region Public Instance Methods

        public override void Down()
        {
            throw new NotImplementedException();
        }

        public override void Up()
        {
            Database.ExecuteNonQuery("update sheet set gid = newid() where gid = '00000000-0000-0000-0000-000000000000'");
        }

        #endregion
    }
}
