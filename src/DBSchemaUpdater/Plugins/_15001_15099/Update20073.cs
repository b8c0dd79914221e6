/*
 * Drops one column of the Configuration table as schema version 20073. ApplyUpdate refuses to run
 * on a connection DatabaseUtils does not consider ready, then executes one T-SQL batch that
 * removes the column's default constraint before the column and blocks on the task. ID and
 * ReleaseDateTime are cached on first read, and the explicitly implemented interface properties
 * share the base class's applied state.
 */
using DBSchemaUpdater.Utils.Misc;
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update20073 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
		private Guid _Guid;
		private DateTime _ReleaseDateTime;
		public override Guid ID
		{
			get
			{
				if (_Guid == Guid.Empty)
				{
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
				}

				return _Guid;
			}
		}
		public override string Description
		{
			get
			{
				return @"alter table configuration drop column EmailsHasBeenSent";
			}
		}
		public override int SchemaVersion { get { return 20073; } }
		public override DateTime ReleaseDateTime
		{
			get
			{
				if (_ReleaseDateTime == DateTime.MinValue)
				{
					_ReleaseDateTime = new DateTime(2016, 10, 24);
				}
				return _ReleaseDateTime;
			}
		}
		public IDatabaseUpdatePlugin Clone()
		{
			// Shallow copy that carries over the cached ID and release date as they stand.
			return (IDatabaseUpdatePlugin)this.MemberwiseClone();
		}
		public override bool ApplyUpdate(object connection)
		{
			bool result;
			try
			{
				// Returns false early, with no SQL sent, when the connection cannot execute a
				// command.
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
				{
					result = false;
					return result;
				}
				// Any default constraint (xtype 'D') on the column has to go first, since SQL
				// Server rejects dropping a column that a default depends on; with no such
				// constraint the subquery's NULL empties the dynamic statement and exec skips it.
				var sqlCommand =@"Declare @TABLENAME varchar(max), @COLUMN varchar(max)
SET @TABLENAME = 'Configuration'
SET @COLUMN = 'EmailsHasBeenSent'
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
                      SYS_OBJ.xtype = 'D'
                    and SYS_OBJx.name=@TABLENAME and SYS_COL.name=@COLUMN)
                    exec(@CONSTRAINT);

DECLARE @ConstraintName nvarchar(200)
SELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS WHERE PARENT_OBJECT_ID = OBJECT_ID('__TableName__') 
    AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns WHERE NAME = N'__ColumnName__' AND object_id = OBJECT_ID(N'__TableName__'))
IF @ConstraintName IS NOT NULL
    EXEC('ALTER TABLE __TableName__ DROP CONSTRAINT ' + @ConstraintName);

ALTER TABLE Configuration DROP Column EmailsHasBeenSent;";

				Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
				task.Wait();
				// The result is DatabaseUtils' own verdict on the batch; reading it after Wait
				// does not block again.
				result = task.Result;
			}
			catch
			{
				result = false;
			}
			
			return result;
		}

		bool IDatabaseUpdatePlugin.Applied
		{
			get
			{
				return base.Applied;
			}
			set
			{
				base.Applied = value;
			}
		}

		DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
			get
			{
				return base.AppliedDateTime;
			}
			set
			{
				base.AppliedDateTime = value;
			}
		}
    }
}
