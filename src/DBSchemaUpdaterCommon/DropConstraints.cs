namespace DBSchemaUpdaterCommon
{
    /// <summary>
    /// Returns queries that can be executed on DB SQL Server Express Edition 
    /// databases.
    /// </summary>
    public static class DropConstraints
    {
        private const string DropConstraintsPattern =
@"
DECLARE @TableName varchar(max)
DECLARE @ColumnName varchar(max)
DECLARE @ConcatenatedDrops nvarchar(max)
SET @TableName = '{0}'
SET @ColumnName = '{1}'

SELECT
@ConcatenatedDrops = COALESCE(@ConcatenatedDrops + '; ALTER TABLE ' + @TableName + ' DROP CONSTRAINT ' + sysConstraints.name, 'ALTER TABLE ' + @TableName + ' DROP CONSTRAINT ' + sysConstraints.name)
FROM
    sys.tables sysTables
    JOIN sys.default_constraints sysConstraints
    ON sysConstraints.parent_object_id = sysTables.OBJECT_ID
    JOIN sys.columns sysColumns
    ON sysColumns.OBJECT_ID = sysTables.OBJECT_ID
        AND sysColumns.column_id = sysConstraints.parent_column_id
WHERE
     sysTables.name = @TableName AND sysColumns.name = @ColumnName
EXEC sp_executesql @ConcatenatedDrops
";
        /// <summary>
        /// Returns a query that drops all default constraints on a given column of a
        /// given table.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="columnName">Name of the column.</param>
        public static string CreateDropConstraintsFor(this string tableName, string columnName)
        {
            return string.Format(DropConstraintsPattern, EscapeLiteral(tableName), EscapeLiteral(columnName));
        }

        private static string EscapeLiteral(string value)
        {
            // Doubling quotes keeps the name inside its literal; O'Hara becomes O''Hara. Null
            // becomes null, which string.Format renders as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
