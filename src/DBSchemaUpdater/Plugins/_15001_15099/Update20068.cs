/*
 * A schema update plugin at version 20068 that removes one column from the Configuration table.
 * SQL Server will not drop a column that still has a default constraint bound to it. ApplyUpdate
 * therefore sends a single batch that first looks up and drops that constraint and then drops the
 * column. As in the other plugins, the batch runs synchronously and its bool result is returned,
 * while any exception or unready connection yields false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update20068 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

        public override string Description => "alter table configuration drop column CLIQExpressRequiredClientVersion";
        public override int SchemaVersion => 20068;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 10, 24);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The first block finds the column's default constraint through the legacy catalog
                // views: sysobjects rows with xtype 'D' whose parent is the table, matched to the
                // column through sysconstraints and syscolumns. It appends that name to 'ALTER
                // TABLE Configuration DROP CONSTRAINT ' and executes the result. The subquery is
                // scalar, which works because a column carries at most one default constraint. The
                // final ALTER TABLE then drops the column itself, and it fails, ending in false,
                // if the column is already gone.
                const string tsql = "Declare @TABLENAME varchar(max), @COLUMN varchar(max)\r\nSET @TABLENAME = 'Configuration'\r\nSET @COLUMN = 'CLIQExpressRequiredClientVersion'\r\nDeclare @CONSTRAINT varchar(max)\r\n                    set @CONSTRAINT ='ALTER TABLE '+@TABLENAME+' DROP CONSTRAINT '\r\n                    set @CONSTRAINT = @CONSTRAINT + (select SYS_OBJ.name as CONSTRAINT_NAME\r\n                    from sysobjects SYS_OBJ\r\n                    join syscomments SYS_COM on SYS_OBJ.id = SYS_COM.id\r\n                    join sysobjects SYS_OBJx on SYS_OBJ.parent_obj = SYS_OBJx.id \r\n                    join sysconstraints SYS_CON on SYS_OBJ.id = SYS_CON.constid\r\n                    join syscolumns SYS_COL on SYS_OBJx.id = SYS_COL.id\r\n                    and SYS_CON.colid = SYS_COL.colid\r\n                    where\r\n                    SYS_OBJ.xtype = 'D'\r\n                    and SYS_OBJx.name=@TABLENAME and SYS_COL.name=@COLUMN)\r\n                    exec(@CONSTRAINT);\r\n\r\nDECLARE @ConstraintName nvarchar(200)\r\nSELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS WHERE PARENT_OBJECT_ID = OBJECT_ID('__TableName__') \r\n    AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns WHERE NAME = N'__ColumnName__' AND object_id = OBJECT_ID(N'__TableName__'))\r\nIF @ConstraintName IS NOT NULL\r\n    EXEC('ALTER TABLE __TableName__ DROP CONSTRAINT ' + @ConstraintName);\r\n\r\nALTER TABLE Configuration DROP Column CLIQExpressRequiredClientVersion;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, tsql);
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
