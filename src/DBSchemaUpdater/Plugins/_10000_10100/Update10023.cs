/*
 * Schema update 10023 removes one column from the Configuration table after first dropping any
 * default constraint bound to it. ApplyUpdate sends one T-SQL batch that finds the constraint
 * through two catalog lookups, drops it with dynamic SQL and then drops the column. The outcome of
 * that batch becomes the method's bool.
 */
using System;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10023 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Cached after the first read. The comparison with the empty Guid ensures that the lazy
        /// assignment happens only once.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => "Delete CLIQGoSerialNumberRangeFrom field configuration table";
        public override int SchemaVersion => 10023;
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 7, 10) : _ReleaseDateTime;

        /// <summary>
        /// Returns a shallow copy typed as the interface, carrying over the cached ID and release
        /// date.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returning false here leaves the batch unsent, so the column and its default stay
                // as they are.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The first block looks up the column's default constraint in the legacy catalog
                // views and drops it with dynamic SQL. If none exists, the concatenation yields
                // NULL, and EXEC of a NULL string does nothing. The second block drops a default
                // the first did not find, such as one owned by another user; when there is none,
                // @ConstraintName stays NULL and its EXEC never runs.
                const string sql = "Declare @TABLENAME varchar(max), @COLUMN varchar(max)\r\n" +
                                    "SET @TABLENAME = 'Configuration'\r\n" +
                                    "SET @COLUMN = 'CLIQGoSerialNumberRangeFrom'\r\n" +
                                    "Declare @CONSTRAINT varchar(max)\r\n" +
                    "                    set @CONSTRAINT ='ALTER TABLE '+@TABLENAME+' DROP CONSTRAINT '\r\n" +
                    "                    set @CONSTRAINT = @CONSTRAINT + (select SYS_OBJ.name as CONSTRAINT_NAME\r\n" +
                    "                    from sysobjects SYS_OBJ\r\n" +
                    "                    join syscomments SYS_COM on SYS_OBJ.id = SYS_COM.id\r\n" +
                    "                    join sysobjects SYS_OBJx on SYS_OBJ.parent_obj = SYS_OBJx.id \r\n" +
                    "                    join sysconstraints SYS_CON on SYS_OBJ.id = SYS_CON.constid\r\n" +
                    "                    join syscolumns SYS_COL on SYS_OBJx.id = SYS_COL.id\r\n" +
                    "                    and SYS_CON.colid = SYS_COL.colid\r\n" +
                    "                    where\r\n" +
                    "                    SYS_OBJ.uid = user_id() and SYS_OBJ.xtype = 'D'\r\n" +
                    "                    and SYS_OBJx.name=@TABLENAME and SYS_COL.name=@COLUMN)\r\n" +
                    "                    exec(@CONSTRAINT);\r\n" +
                    "\r\n" +
                    "DECLARE @ConstraintName nvarchar(200)\r\n" +
                    "SELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS\r\n" +
                    "WHERE PARENT_OBJECT_ID = OBJECT_ID(@TABLENAME) AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns WHERE NAME = @COLUMN AND object_id = OBJECT_ID(@TABLENAME))\r\n" +
                    "IF @ConstraintName IS NOT NULL\r\n" +
                    "    EXEC('ALTER TABLE ' + @TABLENAME + ' DROP CONSTRAINT ' + @ConstraintName);\r\n" +
                    "\r\n"+
                    "ALTER TABLE Configuration DROP Column CLIQGoSerialNumberRangeFrom;";

                // The batch goes out as one command, so statements run in the order written, and
                // both constraint drops come before DROP COLUMN. The final statement names the
                // table and column literally. Editing only @TABLENAME or @COLUMN would retarget
                // the constraint drops but not the column drop.
                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception becomes false here, whether it comes from the readiness check or
                // is rethrown by Wait as an AggregateException.
                return false;
            }
        }

        /// <summary>
        /// The explicit interface members forward to the inherited Applied and AppliedDateTime, so
        /// the interface and the base class read and write the same state.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return Applied; }
            set { Applied = value; }
        }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return AppliedDateTime; }
            set { AppliedDateTime = value; }
        }
    }
}
