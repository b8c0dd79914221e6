/*
 * Schema update 10024 is the companion of 10023 for the range-end column of the Configuration
 * table. It drops whatever default constraint is bound to that column, then the column itself, all
 * in one T-SQL batch. ApplyUpdate blocks until the batch finishes and reports its outcome as a
 * bool.
 */
using System;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10024 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// On the first read the ID is derived from the type name and stored; later reads return
        /// the stored Guid unless it is still empty.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => "Delete CLIQGoSerialNumberRangeTo field configuration table";
        public override int SchemaVersion => 10024;
        /// <summary>
        /// Built on first read and cached. The default DateTime value marks "not yet set".
        /// </summary>
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 7, 10) : _ReleaseDateTime;

        /// <summary>
        /// MemberwiseClone gives a shallow copy that keeps the cached ID and release date.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready stops the update with false before any SQL is
                // sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The default constraint is found through the legacy catalog views and dropped
                // before the column, because a bound default blocks DROP COLUMN. A NULL lookup
                // leaves @CONSTRAINT NULL, so its EXEC does nothing. The second block drops a
                // default the first did not find, such as one owned by another user.
                const string sql = "Declare @TABLENAME varchar(max), @COLUMN varchar(max)\r\n" +
                                    "SET @TABLENAME = 'Configuration'\r\n" +
                                    "SET @COLUMN = 'CLIQGoSerialNumberRangeTo'\r\n" +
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
                    "SELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS \r\n" +
                    "WHERE PARENT_OBJECT_ID = OBJECT_ID(@TABLENAME) AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns WHERE NAME = @COLUMN AND object_id = OBJECT_ID(@TABLENAME))\r\n" +
                    "IF @ConstraintName IS NOT NULL\r\n" +
                    "    EXEC('ALTER TABLE ' + @TABLENAME + ' DROP CONSTRAINT ' + @ConstraintName);\r\n" +
                    "\r\n"+
                    "ALTER TABLE Configuration DROP Column CLIQGoSerialNumberRangeTo;";

                // Both constraint lookups and the column drop travel as one command, so their
                // order in the string is the order in which they run. The DROP COLUMN names the
                // column literally instead of using @COLUMN, so it must be kept in step with the
                // SET at the top of the batch.
                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // An exception from the check or from the command task is reported as false rather
                // than thrown.
                return false;
            }
        }

        /// <summary>
        /// Forwarding to the inherited members keeps a single Applied flag and timestamp behind
        /// both the class and the interface.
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
