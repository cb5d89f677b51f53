/*
 * Extension methods on the migration provider that keep a one-column table of error codes.
 * SetError deletes the code before inserting it, so a code is stored at most once.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Helpers
{
    public static class ErrorReportingHelper
    {
        public static void CreateErrorReportingTable(this ITransformationProvider db)
        {

            db.AddTable("SchemaInfoErrors",
             new Column("ErrorCode", System.Data.DbType.String, 500, ColumnProperty.PrimaryKey)
             );
        }

        public static void ClearError(this ITransformationProvider db, string errorCode)
        {
            // Single quotes are doubled so the code can sit inside the SQL literal, and null
            // becomes an empty code.
            db.ExecuteNonQuery("DELETE FROM SchemaInfoErrors WHERE ErrorCode='" + (errorCode ?? string.Empty).Replace("'", "''") + "'");
        }

         public static void SetError(this ITransformationProvider db, string errorCode)
        {
            ClearError(db, errorCode);
            db.ExecuteNonQuery("INSERT INTO SchemaInfoErrors(errorCode) values('" + (errorCode ?? string.Empty).Replace("'", "''") + "')");
        }
    }
}
