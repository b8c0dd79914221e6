using System;
using System.Threading.Tasks;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// Implments IUpdatePlugin
    /// </summary>
    public class Update10704 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// returns the ID of this plugin
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The ID is stable while the class name is unchanged.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        /// <summary>
        /// returns the description of this plugin
        /// </summary>
        public override string Description
        {
            get
            {
                return "Delete PublicID1 and field Constraints from the Cylinders Table";
            }
        }

        /// <summary>
        /// returns the schema number that this plugin updates
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 10704;
            }
        }

        /// <summary>
        /// returns in which date time this plugin was release
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 02, 9);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// returns a clone of the current instance
        /// </summary>
        /// <returns></returns>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// applies the update plugin buss logic
        /// </summary>
        /// <param name="connection">an AdoDb connection opened object</param>
        /// <returns></returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                //first seee if connection is compatible and if the connection is ready

                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;


                // The first block builds ALTER TABLE ... DROP CONSTRAINT from the default
                // constraint on Cylinders.PublicID1, looked up through the compatibility views
                // with uid 1. If no constraint matches, the subquery yields NULL and the
                // concatenated command becomes NULL. The second block uses the literal placeholder
                // names __TableName__ and __ColumnName__ and runs only when a constraint name is
                // found. The constraint must be dropped before the final DROP COLUMN.
                string Script = @"Declare @TABLENAME varchar(max), @COLUMN varchar(max)
SET @TABLENAME = 'Cylinders'
SET @COLUMN = 'PublicID1'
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

ALTER TABLE Cylinders DROP Column PublicID1;";
            // Runs the whole batch at once; any error in it returns false through the catch.
            var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, Script);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

    }
}
