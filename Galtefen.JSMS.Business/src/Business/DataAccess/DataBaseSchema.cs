/*
 * Construction only writes a trace message; the class holds no state and does nothing else.
 */
using DotNetProjects.Migrator;
using DevExpress.Data.Filtering;
using System.Diagnostics;

namespace Business.DataAccess
{
    public class DataBaseSchema
    {
        public DataBaseSchema()
        {
            Trace.Write("new schema");
        }
    }
}
