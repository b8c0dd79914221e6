/*
 * Removes the Features_SequenceLockTimeOut column from the ElectronicProducts table. ApplyUpdate
 * checks the connection, hands one T-SQL batch to DatabaseUtils.ExecuteNonQuery and blocks on the
 * returned task, so the success flag is known before the method exits. ID and ReleaseDateTime are
 * computed on first read and cached in private fields, and Clone copies those fields along with
 * the rest of the object.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using System.Data.SqlClient;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using Utilities;
using TransceiverUtils;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10729 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get
            {
                // Computed from the DNS namespace constant and this type's full name, then reused
                // on later reads while _Guid is non-empty.
                if (_Guid == Guid.Empty)
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Drop the constraint for the Features_SequenceLockTimeOut field";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10729;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // DateTime.MinValue marks the field as unset, so the date is assigned on the first
                // read only.
                if (_ReleaseDateTime == DateTime.MinValue)
                    _ReleaseDateTime = new DateTime(2016, 3, 15);
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The default constraint is looked up in the catalog and dropped before the
                // column, because SQL Server refuses to drop a column that a default constraint
                // still depends on. The scalar subquery must yield a single name; several matches
                // raise an error and the batch fails.
                string script = @"Declare @TABLENAME varchar(max), @COLUMN varchar(max)
SET @TABLENAME = 'ElectronicProducts'
SET @COLUMN = 'Features_SequenceLockTimeOut'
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
                    SYS_OBJ.uid = 1 and SYS_OBJ.xtype = 'D'
                    --SYS_OBJ.uid = user_id() and SYS_OBJ.xtype = 'D'
                    and SYS_OBJx.name=@TABLENAME and SYS_COL.name=@COLUMN)
                    exec(@CONSTRAINT);

DECLARE @ConstraintName nvarchar(200)
SELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS 
 WHERE PARENT_OBJECT_ID = OBJECT_ID('__TableName__') AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns WHERE NAME = N'__ColumnName__' AND object_id = OBJECT_ID(N'__TableName__'))
IF @ConstraintName IS NOT NULL
    EXEC('ALTER TABLE __TableName__ DROP CONSTRAINT ' + @ConstraintName);

ALTER TABLE ElectronicProducts DROP Column Features_SequenceLockTimeOut;";

                Task<bool> res = DatabaseUtils.ExecuteNonQuery(connection, script);
                // Blocks until the batch completes; Result is the flag reported by
                // ExecuteNonQuery.
                res.Wait();
                return res.Result;
            }
            catch (Exception e)
            {
                // Exceptions are reported as false rather than thrown, including any that a
                // faulted task raises from Wait as an AggregateException.
                return false;
            }
        }
    }
}
