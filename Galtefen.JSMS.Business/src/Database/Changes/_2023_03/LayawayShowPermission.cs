/*
 * Seeds the system.invoice.show.layaway setting with the value 'true' and version 1.
 */
using Migrator.Framework;
using System;
using System.Data.Common;
using System.Linq;

namespace Galtefen.JSMS.Business.Database.Changes._2023_03
{
    [Migration(2023, 3, 3, 15, 15, 20)]
    public class LayawayShowPermission : Migration
    {
        public override void Up()
        {
            string key = "system.invoice.show.layaway";
            // The count check inserts only when no row has that key yet, so an existing value is
            // left alone and running the script again adds no duplicate.
            string cmdText = $@"
           if (select count(*) from [SystemSetting] where [setting] ='{key}') = 0
           begin 
              insert into SystemSetting([setting],[value],[version])
               values('{key}','true',1)
           end";
            Database.ExecuteNonQuery(cmdText);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
