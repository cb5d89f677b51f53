/*
 * Two migrations: one stores the value true under a fiscal-interface system setting key when no
 * such setting exists, the other adds a UsoCFDI string column to Invoice.
 */
using System;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_01
{
    /// <summary>
    /// TASK #8638: FaceleFields
    /// </summary>
    [Migration(2023, 3, 2, 2, 15, 20)]
    public class FaceleDefaultcfdi : Migration
    {
        public override void Up()
        {
            //Agregado por defecto la configuración de facele
            var sql = @"
           if (select count(*) from [SystemSetting] where [setting] ='system.fiscalinterface.peru.facele.habilitado') = 0
           begin 
              insert into SystemSetting([setting],[value],[version])
               values('system.fiscalinterface.peru.facele.habilitado','true',1)
           end";

            // The insert runs only when no SystemSetting row has that key, so running the script
            // again adds no duplicate, and a value already set, such as false, is kept.
            Database.ExecuteNonQuery(sql);
        }

        public override void Down()
        {
            throw new System.NotImplementedException();
        }
    }

    /// <summary>
    /// TASK #8638: FaceleFields
    /// </summary>
    [Migration(2023, 1, 31, 1, 0, 1)]
    public class AddUsoCFDIInvoice : Migration
    {
        public override void Up()
        {
            Database.AddColumn("Invoice", "UsoCFDI", System.Data.DbType.String);
        }

        public override void Down()
        {
            throw new System.NotImplementedException();
        }
    }
}
