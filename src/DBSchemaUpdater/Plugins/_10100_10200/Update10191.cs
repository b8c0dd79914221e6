using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// Schema step 10191: drops Pickmarked from Cylinders, after first removing its default
    /// constraint. SQL Server refuses to drop a column that a default constraint still refers to.
    /// </summary>
    public class Update10191 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Stable ID built from the type name.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Drop columns from Cylinders table (Pickmarked)";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10191;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 10, 16);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        
        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                
                // The first block looks up the name of the default constraint on
                // Cylinders.Pickmarked in the old catalog views and drops it with dynamic SQL. It
                // only looks at objects owned by the current user (uid = user_id()). If no
                // constraint matches, the subquery yields NULL, the concatenated string becomes
                // NULL, and exec runs nothing. The second block looks up the default constraint on
                // Cylinders.Pickmarked in sys.default_constraints, whatever its owner, and drops it.
                // The final ALTER then drops the column itself.
                const String query = @"Declare @TABLENAME varchar(max), @COLUMN varchar(max)
SET @TABLENAME = 'Cylinders'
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
SELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS WHERE PARENT_OBJECT_ID = OBJECT_ID('Cylinders') AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns 
WHERE NAME = N'Pickmarked' AND object_id = OBJECT_ID(N'Cylinders'))
IF @ConstraintName IS NOT NULL
    EXEC('ALTER TABLE Cylinders DROP CONSTRAINT ' + @ConstraintName);

ALTER TABLE Cylinders DROP Column Pickmarked;";

                Task<Boolean> t = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Waits for the batch to finish. Errors raised inside it surface here as
                // exceptions.
                t.Wait();

                return t.Result;
            }
            catch
            {
                // Failures, including a missing Pickmarked column on a rerun, come back as false.
                return false;
            }
        }
    }
}
