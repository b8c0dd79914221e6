/*
 * Moves the NextAAKeyHWUID counter from Counters into CompanyCounters, then removes that column
 * from Counters, as the update for schema version 398. ApplyUpdate runs two batches in order on
 * the same connection. The first is an UPDATE that copies the value; the second drops the column's
 * default constraint and then the column. The copy must finish first, because once the column is
 * gone its value can no longer be read. Any exception in either step returns false.
 */
using DBSchemaUpdater.Utils.Misc;
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00398 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cache for ID, set on its first read.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        /// <summary>
        ///  Gets an updater plugin Unique ID to prevent duplicities.
        /// </summary>
        public override Guid ID
        {
            get
            {
                // Calculated from the full type name on first read.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());

                return _Guid;
            }

        }
        /// <summary>
        /// Gets plugin description
        /// </summary>
        public override string Description => @"Copy the NextAAKeyHWUID value from Counters table to CompanyCounters and removes the NextAAKeyHWUID column from Counters table";

        /// <summary>
        /// Provides database schema version to which must be applied this change
        /// </summary>
        public override int SchemaVersion => 398;

        /// <summary>
        /// Gets the plugin implementation date
        /// </summary>
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? (_ReleaseDateTime = new DateTime(2014, 11, 3)) : _ReleaseDateTime;


        #region Public Methods


        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #endregion

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                try
                {
                    // There is no WHERE clause, so every CompanyCounters row gets the same value.
                    // The subquery must yield at most one row or the statement errors. If Counters
                    // has no row, the subquery yields NULL, which the NOT NULL column rejects.
                    var query = $@"Update CompanyCounters SET NextAAKeyHWUID = (SELECT NextAAKeyHWUID FROM Counters)";

                    // Waited on before the drop. An exception here reaches the inner catch and
                    // returns false with the column still in place.
                    DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, query).Wait();


                    // SQL Server won't drop a column that still has a default constraint bound to
                    // it. So the batch first looks up the default on Counters.NextAAKeyHWUID and
                    // executes a built ALTER TABLE ... DROP CONSTRAINT for it. If there is no such
                    // default, the lookup yields NULL, the concatenated command becomes NULL and
                    // exec runs nothing.
                    query = $@"Declare @TABLENAME varchar(max), @COLUMN varchar(max)
SET @TABLENAME = 'Counters'
SET @COLUMN = 'NextAAKeyHWUID'
Declare @CONSTRAINT varchar(max)
                    set @CONSTRAINT ='ALTER TABLE '+@TABLENAME+' DROP CONSTRAINT '
                    set @CONSTRAINT = @CONSTRAINT + (select SYS_OBJ.name as CONSTRAINT_NAME
                    from sysobjects SYS_OBJ
                    join syscomments SYS_COM on SYS_OBJ.id = SYS_COM.id
                    join sysobjects SYS_OBJx on SYS_OBJ.parent_obj = SYS_OBJx.id 
                    join sysconstraints SYS_CON on SYS_OBJ.id = SYS_CON.constid
                    join syscolumns SYS_COL on SYS_OBJx.id = SYS_COL.id
                    and SYS_CON.colid = SYS_COL.colid
                    where
                    SYS_OBJx.id = object_id(@TABLENAME) and SYS_OBJ.xtype = 'D'
                    and SYS_OBJx.name=@TABLENAME and SYS_COL.name=@COLUMN)
                    exec(@CONSTRAINT);
DECLARE @ConstraintName nvarchar(200)
SELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS WHERE PARENT_OBJECT_ID = OBJECT_ID('__TableName__') 
    AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns WHERE NAME = N'__ColumnName__' AND object_id = OBJECT_ID(N'__TableName__'))
IF @ConstraintName IS NOT NULL
    EXEC('ALTER TABLE __TableName__ DROP CONSTRAINT ' + @ConstraintName);

ALTER TABLE Counters DROP COLUMN NextAAKeyHWUID;";

                    // The bool from this second batch becomes the plugin's result.
                    var result = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, query);
                    result.Wait();
                    return result.Result;
                }
                catch
                { return false; }

            }
            catch
            {
                return false;
            }

        }

    }
}
