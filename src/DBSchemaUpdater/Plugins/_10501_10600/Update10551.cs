/*
 * The batch finds the constraint's name through the legacy catalog views at run time, builds a
 * DROP CONSTRAINT statement as a string and runs it with exec before the column is altered.
 * ApplyUpdate sends the whole batch synchronously over the caller's connection. It returns false
 * if the connection is not ready or if anything throws. The remaining members only identify the
 * step.
 */
using System;
using System.Diagnostics.Contracts;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;


namespace DBSchemaUpdater.Plugins._10501_10600
{
   /// <summary>
   /// Schema step 10551: widens SystemCYMENEXGenerator.StartingCounter to BigInt. Its default
   /// constraint is dropped first, because SQL Server refuses to alter a column that a default
   /// depends on.
   /// </summary>
   public class Update10551 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Implementation of IDatabaseUpdatePlugin

      /// <summary>
      /// The first read computes the ID with GuidUtils.Create from the type name, and later reads
      /// reuse the cached value.
      /// </summary>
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
         get
         {
            return "Change the Starting Counter field type of the SystemCYMENEXGenerator Table";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10551;
         }
      }

      /// <summary>
      /// Holds the release date once computed; default(DateTime) means not yet assigned.
      /// </summary>
      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 02, 03);
            }
            return _ReleaseDateTime;
         }
      }

      /// <summary>
      /// Shallow MemberwiseClone; the cached fields are copied as they stand.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin) MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // The constraint name is not fixed, so the DROP is assembled as text and executed
            // dynamically. The lookup picks sysobjects rows with xtype 'D' (defaults) owned by
            // dbo, whose parent object is the named table and whose sysconstraints entry points at
            // the named column. If the column has no default, the subquery yields NULL, and under
            // the default CONCAT_NULL_YIELDS_NULL setting the whole @CONSTRAINT string becomes
            // NULL too.
            const string COMMAND_TEXT = "Declare @TABLENAME varchar(max), @COLUMN varchar(max)\r\n"
                                      + "SET @TABLENAME = 'SystemCYMENEXGenerator'\r\n"
                                      + "SET @COLUMN = 'StartingCounter'\r\n"
                                      + "Declare @CONSTRAINT varchar(max)\r\n"
                                      + "                    set @CONSTRAINT ='ALTER TABLE '+@TABLENAME+' DROP CONSTRAINT '\r\n"
                                      + "                    set @CONSTRAINT = @CONSTRAINT + (select SYS_OBJ.name as CONSTRAINT_NAME\r\n"
                                      + "                    from sysobjects SYS_OBJ\r\n"
                                      + "                    join syscomments SYS_COM on SYS_OBJ.id = SYS_COM.id\r\n"
                                      + "                    join sysobjects SYS_OBJx on SYS_OBJ.parent_obj = SYS_OBJx.id \r\n"
                                      + "                    join sysconstraints SYS_CON on SYS_OBJ.id = SYS_CON.constid\r\n"
                                      + "                    join syscolumns SYS_COL on SYS_OBJx.id = SYS_COL.id\r\n"
                                      + "                    and SYS_CON.colid = SYS_COL.colid\r\n"
                                      + "                    where\r\n"
                                      + "                    SYS_OBJ.uid = user_id('dbo') and SYS_OBJ.xtype = 'D'\r\n"
                                      + "                    and SYS_OBJx.name=@TABLENAME and SYS_COL.name=@COLUMN)\r\n"
                                      + "                    exec(@CONSTRAINT);\r\n\r\n"

                                      + "DECLARE @ConstraintName nvarchar(200)\r\n"
                                      + "SELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS \r\n"
                                      + " WHERE PARENT_OBJECT_ID = OBJECT_ID('__TableName__') AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns WHERE NAME = N'__ColumnName__' AND object_id = OBJECT_ID(N'__TableName__'))\r\n"
                                      + "IF @ConstraintName IS NOT NULL\r\n"
                                      + "    EXEC('ALTER TABLE __TableName__ DROP CONSTRAINT ' + @ConstraintName);\r\n\r\n"

                                      + "ALTER TABLE SystemCYMENEXGenerator ALTER COLUMN StartingCounter BigInt;";

            // The drop and the ALTER COLUMN run in that order within one batch, and Wait blocks
            // until the batch finishes.
            var executeCommandAsyncTask = DatabaseUtils.ExecuteNonQuery(connection, COMMAND_TEXT);

            executeCommandAsyncTask.Wait();
            return executeCommandAsyncTask.Result;
         }
         catch (Exception exc)
         {
            // Every exception is turned into a false result.
            return false;
         }
      }
      #endregion
   }
}
