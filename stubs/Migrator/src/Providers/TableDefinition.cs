// Stand-in helper: splits a SQLite CREATE TABLE statement into its column and constraint items, so a table can be rebuilt.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Migrator.Providers
{
    internal sealed class TableDefinition
    {
        static readonly string[] ConstraintWords = { "CONSTRAINT", "PRIMARY", "UNIQUE", "CHECK", "FOREIGN" };

        static readonly Regex ForeignKey = new Regex(@"FOREIGN\s+KEY\s*\(([^)]*)\)", RegexOptions.IgnoreCase);

        TableDefinition(List<string> items, string tail)
        {
            Items = items;
            Tail = tail;
        }

        /// <summary>
        /// Column definitions and table constraints, in order, as written.
        /// </summary>
        public List<string> Items { get; }

        /// <summary>
        /// What follows the closing parenthesis, e.g. WITHOUT ROWID.
        /// </summary>
        public string Tail { get; }

        public static TableDefinition Parse(string createSql)
        {
            var items = new List<string>();
            int start = createSql.IndexOf('(');
            int depth = 0;
            var item = new StringBuilder();
            for (int i = start + 1; i < createSql.Length; i++)
            {
                char c = createSql[i];
                char close = c == '"' ? '"' : c == '\'' ? '\'' : c == '`' ? '`' : c == '[' ? ']' : '\0';
                if (close != '\0')
                {
                    int end = createSql.IndexOf(close, i + 1);
                    item.Append(createSql, i, end - i + 1);
                    i = end;
                    continue;
                }
                if (c == '(')
                    depth++;
                else if (c == ')' && depth-- == 0)
                {
                    items.Add(item.ToString().Trim());
                    return new TableDefinition(items, createSql.Substring(i + 1));
                }
                else if (c == ',' && depth == 0)
                {
                    items.Add(item.ToString().Trim());
                    item.Clear();
                    continue;
                }
                item.Append(c);
            }
            throw new FormatException("Unterminated table definition: " + createSql);
        }

        public static bool IsConstraint(string item)
        {
            return ConstraintWords.Contains(FirstWord(item), StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The column name of a column item; the constraint name of a CONSTRAINT item; else null.
        /// </summary>
        public static string NameOf(string item)
        {
            string first = FirstWord(item);
            if (!IsConstraint(item))
                return Unquote(first);
            if (!first.Equals("CONSTRAINT", StringComparison.OrdinalIgnoreCase))
                return null;
            return Unquote(FirstWord(item.Substring(first.Length).TrimStart()));
        }

        /// <summary>
        /// The local columns of a table-level foreign key item; null for any other item.
        /// </summary>
        public static string[] ForeignKeyColumns(string item)
        {
            if (!IsConstraint(item))
                return null;
            var match = ForeignKey.Match(item);
            if (!match.Success)
                return null;
            return match.Groups[1].Value.Split(',').Select(c => Unquote(c.Trim())).ToArray();
        }

        public string ToSql(string quotedTableName)
        {
            return "CREATE TABLE " + quotedTableName + " (" + string.Join(", ", Items) + ")" + Tail;
        }

        static string FirstWord(string text)
        {
            if (text.Length == 0)
                return text;
            char close = text[0] == '"' ? '"' : text[0] == '`' ? '`' : text[0] == '[' ? ']' : '\0';
            if (close != '\0')
                return text.Substring(0, text.IndexOf(close, 1) + 1);
            int end = 0;
            while (end < text.Length && !char.IsWhiteSpace(text[end]) && text[end] != '(')
                end++;
            return text.Substring(0, end);
        }

        static string Unquote(string name)
        {
            if (name.Length >= 2 && (name[0] == '"' || name[0] == '`' || name[0] == '['))
                return name.Substring(1, name.Length - 2).Replace("\"\"", "\"");
            return name;
        }
    }
}
