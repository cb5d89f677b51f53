/*
 * Migration helpers that run multi-batch SQL scripts and drop tables. A script is split into
 * batches on GO lines, and each non-blank batch is executed in order through the provider.
 */
using DevExpress.Utils.Extensions;
using Migrator.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Galtefen.JSMS.Business.Database.Helpers
{
    public static class ScriptHelper
    {
        public static IEnumerable<string> SplitSqlStatements(string sqlScript)
        {
            // With IgnorePatternWhitespace the pattern's spaces are ignored, and with Multiline ^
            // and $ match at each line. GO must therefore stand alone on its line, allowing only
            // whitespace or a trailing -- comment.
            return Regex.Split(sqlScript, @"^\s*GO\s* ($ | \-\- .*$)", RegexOptions.Multiline | RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase).Where(x => !String.IsNullOrWhiteSpace(x)).Select(x => x.Trim(' ', '\r', '\n'));
        }

        public static void RunScript(this ITransformationProvider db, string script)
        {
            SplitSqlStatements(script).ForEach(s =>
            {
                db.ExecuteNonQuery(s, 600);
            });
        }

        public static void RemoveTableAndConstraints(this ITransformationProvider db, string tableName)
        {
            if (db.TableExists(tableName))
            {
                // Foreign keys are dropped before the table, and nothing happens if the table does
                // not exist.
                foreach (var fk in db.GetForeignKeyConstraints(tableName))
                {
                    db.RemoveConstraint(tableName, fk.Name);
                }

                db.RemoveTable(tableName);
            }
        }

    }
}
