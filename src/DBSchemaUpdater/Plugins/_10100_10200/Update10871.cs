/*
 * Schema update plugin that removes the Block column from KeyAccesses. SQL Server will not drop a
 * column while a default constraint is bound to it. The single batch therefore first drops any
 * such constraint, looking it up twice through the legacy and the catalog views, and only then
 * drops the column. ApplyUpdate runs the batch synchronously, and any error yields false.
 */
using System;
using System.Linq;
using System.Reflection;
using CustomExceptions;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using Interfaces;
using Utilities;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10871 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      Guid _Guid;
      DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());            
            return _Guid;
         }
      }

      public override String Description
      {
         get { return "Remove the constraints for the block field in the KeyAccesses table"; }
      }

      public override int SchemaVersion
      {
         get { return 10871; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 4, 21);
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }

      [Obfuscation(Feature = "renaming", Exclude = true)]
      public override bool ApplyUpdate(object connection)
      {
         try
         {
         if (!connection.IsConnectionReadyForExecuteACommand())
            return false;

         // The first pass finds the default constraint (xtype 'D') on KeyAccesses.Block whose
         // owner id equals user_id() and builds an ALTER TABLE ... DROP CONSTRAINT string. If no
         // row is found, the subquery yields NULL, the concatenation becomes NULL under the
         // default CONCAT_NULL_YIELDS_NULL setting, and exec runs nothing. The second pass looks
         // the default up again in sys.default_constraints by table and column id. It drops the
         // constraint only when one is found, so it does nothing once the first pass has removed
         // it.
         String Command =
            "Declare @TABLENAME varchar(max), @COLUMN varchar(max)\r\n" +
            "SET @TABLENAME = 'KeyAccesses'\r\n" +
            "SET @COLUMN = 'Block'\r\n" +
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
            "                    exec(@CONSTRAINT);\r\n\r\n" +

            "DECLARE @ConstraintName nvarchar(200)\r\n" +
            "SELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS \r\n" +
            "    WHERE PARENT_OBJECT_ID = OBJECT_ID('KeyAccesses') \r\n" +
            "    AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns WHERE NAME = N'Block' AND object_id = OBJECT_ID(N'KeyAccesses'))\r\n" +
            "IF @ConstraintName IS NOT NULL\r\n" +
            "    EXEC('ALTER TABLE KeyAccesses DROP CONSTRAINT ' + @ConstraintName);\r\n\r\n" + 

            
            "ALTER TABLE KeyAccesses DROP Column Block;";

         // The whole script is one batch with no transaction of its own. If the final column drop
         // fails, for example because the column is already gone, the exception is caught and
         // false is returned, while statements that ran before the failure stay applied.
         var commandTask = connection.ExecuteNonQuery(Command);
         commandTask.Wait();

         return commandTask.Result;
         }
         catch
         {
            return false;
         }
      } //ApplyUpdate      
   } //Update10871
} //DBSchemaUpdater.Plugins._10100_10200
