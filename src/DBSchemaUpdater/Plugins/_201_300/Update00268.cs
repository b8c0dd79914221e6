/*
 * Registers the schema update that removes the Features_SupportSMB column from the Firmwares
 * table. SQL Server will not drop a column that a default constraint is bound to, so the batch
 * first finds and drops that constraint and then drops the column. All of it is sent as one batch
 * through the usual readiness check and blocking execution.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00268 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Delete column from firmware table"; }
        }

        public override int SchemaVersion
        {
            get { return 268; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 9, 22);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The first block looks up the column's default constraint (xtype 'D') in the
                // legacy catalog views sysobjects, sysconstraints and syscolumns, limited to
                // objects of the current user, and runs ALTER TABLE ... DROP CONSTRAINT with the
                // name it finds. The second block queries sys.default_constraints and drops a
                // constraint only if one is still found. Whichever block finds the constraint, the
                // final DROP COLUMN is not blocked by it. If the column is already gone, the final
                // statement fails and the result is false.
                string sql = string.Format(
@"Declare @TABLENAME varchar(max), @COLUMN varchar(max)
SET @TABLENAME = 'Firmwares'
SET @COLUMN = 'Features_SupportSMB'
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
SELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS 
    WHERE PARENT_OBJECT_ID = OBJECT_ID('Firmwares') 
        AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns WHERE NAME = N'Features_SupportSMB' AND object_id = OBJECT_ID(N'Firmwares'))
IF @ConstraintName IS NOT NULL
    EXEC('ALTER TABLE Firmwares DROP CONSTRAINT ' + @ConstraintName);

ALTER TABLE Firmwares DROP COLUMN Features_SupportSMB;");

                // All three steps go to the server in one ExecuteNonQuery call. A failure in any
                // of them comes out as an exception here and ends as false.
                var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                return task.Result;
            }
            catch
            {
            }
            return false;
        }
    }
}
