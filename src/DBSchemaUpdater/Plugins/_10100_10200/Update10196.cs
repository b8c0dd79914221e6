using System;
using System.Linq;
using Interfaces.Entities.AdminTool;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// Schema step 10196: drops the pick-mark column from MechanicalPositions after its default
    /// constraint has been removed.
    /// </summary>
    public class Update10196 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "Drop columns from MechanicalPositions table (PublicIDs, Pickmarked, Counters_NextMechanicalKeyPublicID and Counters_NextKeyGroupPublicID)"; } }
        public override int SchemaVersion { get { return 10196; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2015, 10, 16); return _ReleaseDateTime; } }
        bool IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Returns false on a connection that is not ready, on a failed command, or on any
        /// exception.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;
                // SQL Server does not allow a column to be dropped while a default constraint is
                // bound to it, so the constraint name is looked up in the catalog and dropped
                // first. If no constraint is found, the subquery gives NULL, the concatenated
                // string becomes NULL, and exec runs nothing. The second block uses the same
                // @TABLENAME and @COLUMN values as the first. Only the
                // Pickmarked column is dropped here, not the other columns named in Description.
                Task<bool> taskNonQuery = DatabaseUtils.ExecuteNonQuery(connection, @"Declare @TABLENAME varchar(max), @COLUMN varchar(max)
SET @TABLENAME = 'MechanicalPositions'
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

ALTER TABLE MechanicalPositions DROP Column Pickmarked;");
                // Waits synchronously; a fault in the task is caught below and reported as false.
                taskNonQuery.Wait();
                return taskNonQuery.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
