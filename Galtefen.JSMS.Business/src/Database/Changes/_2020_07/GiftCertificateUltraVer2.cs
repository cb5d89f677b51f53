/*
 * Adds seven columns to the existing GiftCertificateUltra table: modifiedBy, modifiedTime,
 * createdBy, comments, gid, replicatedTime and version. Each is built as a Migrator Column that
 * gives only a name and a type.
 */
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2020_07
{
    [Migrator.Framework.Migration(2020, 8, 25, 11, 5, 1)]
    public class GiftCertificateUltraVer2 : Migrator.Framework.Migration
    {
        public override void Down()
        {
            
        }

        public override void Up()
        {
            Database.AddColumn("GiftCertificateUltra", new Migrator.Framework.Column("modifiedBy", DbType.Int32));
            Database.AddColumn("GiftCertificateUltra", new Migrator.Framework.Column("modifiedTime", DbType.DateTime));

            Database.AddColumn("GiftCertificateUltra", new Migrator.Framework.Column("createdBy", DbType.Int32));

            // These string columns get no length here, so their size comes from the library's
            // default for DbType.String.
            Database.AddColumn("GiftCertificateUltra", new Migrator.Framework.Column("comments", DbType.String));            
            Database.AddColumn("GiftCertificateUltra", new Migrator.Framework.Column("gid", DbType.String)); 
            Database.AddColumn("GiftCertificateUltra", new Migrator.Framework.Column("replicatedTime", DbType.DateTime));
            Database.AddColumn("GiftCertificateUltra", new Migrator.Framework.Column("version", DbType.String));
        }
    }
}
