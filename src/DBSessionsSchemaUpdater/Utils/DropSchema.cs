/*
 * Builds a T-SQL batch that drops every stored procedure in a named schema through a cursor and
 * then drops the schema itself, which SQL Server allows only once the schema holds no objects.
 */
using System;
using System.Data.SqlClient;
using DBSchemaUpdater.Utils;

namespace DBSessionsSchemaUpdater.Utils
{
    public class DropSchema
    {
        private const string DropSchemaWithStoredProcedures = @"
        DECLARE DeleteStatements CURSOR LOCAL STATIC FOR 
        SELECT 'DROP PROCEDURE '+ QUOTENAME(SCHEMA_NAME(schema_id)) + '.'+ QUOTENAME(name)
        FROM sys.procedures WHERE schema_id=SCHEMA_ID('{0}')

        DECLARE @Statement nvarchar(4000)
        OPEN DeleteStatements

        WHILE 1=1 BEGIN 
            FETCH NEXT FROM DeleteStatements INTO @Statement
            IF @@FETCH_STATUS<>0 BREAK
            EXEC (@Statement)
        END 

        CLOSE DeleteStatements
        DEALLOCATE DeleteStatements;
        DROP SCHEMA [{1}];";

        public static string CreateDropSchemaCommandFor(string schemaName)
        {
            string name = schemaName ?? string.Empty;
            // A null name becomes empty; single quotes are doubled for the string literal and ] is
            // doubled for the bracketed identifier.
            return string.Format(DropSchemaWithStoredProcedures, name.Replace("'", "''"), name.Replace("]", "]]"));
        }
    }
}
