using DotNetProjects.Migrator;
using Galtefen.JSMS.Business.Common;
using Galtefen.JSMS.Business.Migrations;
using Galtefen.JSMS.Business.Migrations.Sql;
using DevExpress.Data.Filtering;
using System.Diagnostics;
using Galtefen.JSMS.Business.BoloLoco;
using Galtefen.JSMS.Common.Json.IO;

namespace Business.DataAccess
{
    public class DataBaseSchema
    {
        /// <summary>
        /// Only writes a trace marker when the schema object is built.
        /// </summary>
        public DataBaseSchema()
        {
            Trace.Write("new schema");
        }
    }
}
