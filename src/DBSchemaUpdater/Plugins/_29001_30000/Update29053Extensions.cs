/*
 * Helper extensions that build SQL text for update 29053 from a table name: one drops a column's
 * default-value constraint, the other drops columns.
 */
namespace DBSchemaUpdater.Plugins._29001_30000
{
    public static class Update29053Extensions
    {
        /// <summary>
        /// {0} is the table and {1} the column. The query looks up the name of the default
        /// constraint, xtype 'D', bound to that column and drops it through dynamic SQL.
        /// </summary>
        private const string DropDefaultValueConstraintTemplate = @"DECLARE @ConstraintName NVARCHAR(200)
  SELECT @ConstraintName = o.name FROM sysobjects o 
    INNER JOIN syscolumns c ON o.id = c.cdefault
    INNER JOIN sysobjects t ON c.id = t.id
    WHERE o.xtype = 'D'
    AND t.name = '{0}'
    AND c.name = '{1}'
  EXEC('ALTER TABLE {0} DROP CONSTRAINT ' + @ConstraintName)";

        /// <summary>
        /// For example, "Systems".DropConstraint("IsImported") fills the template with Systems and
        /// IsImported.
        /// </summary>
        public static string DropConstraint(this string table, string column)
        {
            return string.Format(DropDefaultValueConstraintTemplate, table, column);
        }

        public static string DropColumns(this string table, params string[] columns)
        {
            // Only the table name is bracketed, so "T".DropColumns("A", "B") gives ALTER TABLE [T]
            // DROP COLUMN A,B.
            return $@"ALTER TABLE [{table}] DROP COLUMN {string.Join(",", columns)}";
        }
    }
}
