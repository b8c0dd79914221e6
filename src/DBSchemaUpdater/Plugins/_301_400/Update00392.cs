using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._301_400
{
    /// <summary>
    /// Copies the global NextIDDownloader into every CompanyCounters row, then drops that column
    /// from Counters.
    /// </summary>
    public class Update00392 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Members

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Public Properties

        /// <summary>
        /// Unique ID of the plugin
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The ID is derived from the type name, so it stays stable across runs.
                    // Renaming the class changes the ID.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        /// <summary>
        /// Description of the database update plugin
        /// </summary>
        public override string Description => "Copy the NextIDDownloader value from Counters table to CompanyCounters and removes the NextIDDownloader column from Counters table";

        /// <summary>
        /// Check To See The Coresponding Schema Version Of This Update Plugin
        /// </summary>
        public override int SchemaVersion => 392;

        /// <summary>
        /// Release date and time
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Cached on first read, with default(DateTime) standing for "unset".
                    _ReleaseDateTime = new DateTime(2014, 11, 03);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Method to clone the plugin readonly properties must be retrieved from original one whenever we clone an IDatabaseUpdatePlugin instance
        /// </summary>
        /// <returns>New instance of IDatabaseUpdatePlugin with same plugin essential properties values as original IDatabaseUpdatePlugin instance</returns>
        public IDatabaseUpdatePlugin Clone()
        {
            // A shallow copy that keeps the cached ID and release date.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Method to apply update on database
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unusable connection fails the plugin before any data is copied.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                try
                {
                    // Update NextIDDownloaderValue to new table
                    var qry = $@"Update CompanyCounters SET NextIDDownloader = (SELECT NextIDDownloader FROM Counters)";
                    // Must run before the drop below, because the value is lost once the column is
                    // gone. The subquery has to yield a single row: more than one makes the
                    // statement throw, and none sets NULL. Its bool result is ignored.
                    DatabaseUtils.ExecuteNonQuery(connection, qry).Wait();

                    // Remove constraint and column in the Counters
                    qry = $@"Declare @TABLENAME varchar(max), @COLUMN varchar(max)
SET @TABLENAME = 'Counters'
SET @COLUMN = 'NextIDDownloader'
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
SELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS 
WHERE PARENT_OBJECT_ID = OBJECT_ID('__TableName__') 
AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns WHERE NAME = N'__ColumnName__' AND object_id = OBJECT_ID(N'__TableName__'))
IF @ConstraintName IS NOT NULL
    EXEC('ALTER TABLE __TableName__ DROP CONSTRAINT ' + @ConstraintName);

ALTER TABLE Counters DROP COLUMN NextIDDownloader;";
                    // The first batch drops the column's default constraint. It is found through
                    // the legacy catalog views on the table itself, whichever user owns it.
                    // When no default exists, the concatenation gives NULL and exec does nothing.
                    // The __TableName__ and __ColumnName__ block is never substituted, so
                    // OBJECT_ID returns NULL and that block matches nothing. The column can only
                    // be dropped after its default is gone.
                    var t = DatabaseUtils.ExecuteNonQuery(connection, qry);
                    t.Wait();
                    // The plugin result is the result of the drop batch alone. An exception from
                    // either statement is turned into false.
                    return t.Result;
                }
                catch
                {
                    return false;
                }
            }
            catch
            {
                // ignored
            }

            return false;
        }

        #endregion
    }
}
