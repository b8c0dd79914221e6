/*
 * Removes the Pickmarked column from MechanicalKeys as schema step 10195, first clearing any
 * default constraint attached to it. ApplyUpdate checks the connection, sends a single T-SQL batch
 * through DatabaseUtils and waits for it. The constraint drops and the column drop therefore run
 * in the order they are written.
 */
using System;
using System.Linq;
using Interfaces.Entities.AdminTool;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10195 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "Drop columns from MechanicalKeys table (PublicIDs and Pickmarked)"; } }
        public override int SchemaVersion { get { return 10195; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2015, 10, 16); return _ReleaseDateTime; } }
        /// <summary>
        /// The explicit interface members forward to the base class. Applied and AppliedDateTime
        /// therefore read and write the same state whether the caller holds the plugin or the base
        /// type.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;
                // The first lookup uses the legacy sysobjects and sysconstraints views and only
                // sees default constraints (xtype 'D') owned by the current user. The second uses
                // sys.default_constraints with no owner filter and catches whatever is left. If
                // the first block already dropped the constraint, the second finds none and skips
                // its EXEC. On a database where the column is already gone, both lookups come back
                // empty and the final ALTER TABLE raises an error.
                Task<bool> taskNonQuery = DatabaseUtils.ExecuteNonQuery(connection, @"Declare @TABLENAME varchar(max), @COLUMN varchar(max)
SET @TABLENAME = 'MechanicalKeys'
SET @COLUMN = 'Pickmarked'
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
                    SYS_OBJ.uid = user_id() and SYS_OBJ.xtype = 'D'
                    and SYS_OBJx.name=@TABLENAME and SYS_COL.name=@COLUMN)
                    exec(@CONSTRAINT);

DECLARE @ConstraintName nvarchar(200)
SELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS WHERE PARENT_OBJECT_ID = OBJECT_ID(@TABLENAME) AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns 
WHERE NAME = @COLUMN AND object_id = OBJECT_ID(@TABLENAME))
IF @ConstraintName IS NOT NULL
    EXEC('ALTER TABLE ' + @TABLENAME + ' DROP CONSTRAINT ' + @ConstraintName);

ALTER TABLE MechanicalKeys DROP Column Pickmarked;");
                taskNonQuery.Wait();
                return taskNonQuery.Result;
            }
            catch
            {
                // Any exception, including the AggregateException that Wait throws for a faulted
                // task, is discarded, so the caller only sees false.
                return false;
            }
        }
    }
}
