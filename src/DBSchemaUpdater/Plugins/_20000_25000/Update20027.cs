/*
 * Schema update plugin whose batch removes the CLIQPreparationBootloaderID column from the
 * Configuration table after looking up default constraints bound to it. The ID and ReleaseDateTime
 * getters compute their values lazily and cache them, and the version and description are
 * constants. ApplyUpdate checks the connection, runs the multi-statement batch through
 * DatabaseUtils.ExecuteNonQuery and waits for it, returning false if the connection isn't ready or
 * anything throws.
 */
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._20000_25000
{
   //Deleted redundant column CLIQPreparationBootloaderID in Configuration table
   public class Update20027 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      #region Attributes

      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      #endregion //Attributes

      #region Properties
      public override Guid ID
      {
         get
         {
            // The GUID is derived once from DnsNamespace and the type name, then reused.
            if (_Guid == default(Guid))
            {
               _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override String Description
      {
         get
         {
            return @"Delete the field CLIQPreparationBootloaderID from Configuration table";
         }
      }

      public override Int32 SchemaVersion
      {
         get
         {
            return 20027;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 9, 23);
            }

            return _ReleaseDateTime;
         }
      }
      #endregion //Properties

      #region Methods
      public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
      {
         return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(Object connection)
      {
         try
         {
            // A connection that can't take a command stops the update before the batch is sent.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // The first block finds the default constraint (xtype 'D') on the column among objects
            // owned by the current user, by joining sysobjects to the parent table, sysconstraints
            // and syscolumns. It appends that name to 'ALTER TABLE Configuration DROP CONSTRAINT '
            // and selects the text as a result set. When nothing matches, concatenating with NULL
            // yields NULL under the default CONCAT_NULL_YIELDS_NULL setting. The final ALTER TABLE
            // runs only when the existence lookup before it returns a non-NULL id. SQL Server
            // rejects dropping a column that a default constraint still references.
            String csText = @"Declare @TABLENAME varchar(max), @COLUMN varchar(max)
SET @TABLENAME = 'Configuration'
SET @COLUMN = 'CLIQPreparationBootloaderID'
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
                    and SYS_OBJx.name=@TABLENAME and SYS_COL.name=@COLUMN);
select @constraint;

DECLARE @ConstraintName nvarchar(200)
SELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS WHERE PARENT_OBJECT_ID = OBJECT_ID('__TableName__') AND 
PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns WHERE NAME = N'__ColumnName__' AND object_id = OBJECT_ID(N'__TableName__'))
SELECT @ConstraintName 
IF @ConstraintName IS NOT NULL
    EXEC('ALTER TABLE __TableName__ DROP CONSTRAINT ' + @ConstraintName);

DECLARE @ColumnExists nvarchar(200)
SELECT @ColumnExists = column_id FROM sys.columns WHERE NAME = N'__ColumnName__' AND object_id = OBJECT_ID(N'__TableName__')
SELECT @ColumnExists 
IF @ColumnExists IS NOT NULL
     ALTER TABLE Configuration DROP Column CLIQPreparationBootloaderID;";

            Task<Boolean> ret = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, csText);
            // Wait blocks until the whole batch has run; Result is its success flag, and
            // exceptions fall through to the catch.
            ret.Wait();
            return ret.Result;

         }
         catch (Exception)
         {
            return false;
         }
      }
      #endregion //Methods
   }
}
