/*
 * Schema step 10149 rewrites [configuration].[UpdateEmailServerInformation] so that its row count
 * is reported. The procedure stores the mail server name, port, user name and a varbinary(32)
 * password value on the Configuration rows whose AACompanyCode matches. None of its five
 * parameters has a default, so every call must pass all of them. ApplyUpdate runs the ALTER
 * through DatabaseUtils and returns the task's boolean, or false on an unready connection or any
 * exception.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using CustomExceptions;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10149 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {      
      #region "IDatabaseUpdatePlugin Members" 
      
      Guid _Guid;
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            // Computed once from this type's full name and reused for every later read.
            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Allow stored procedure [configuration].[UpdateEmailServerInformation] to count updated records";
         }
      }

      public override int SchemaVersion
      {
         get { return 10149; }
      }

      DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 8, 6);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();         
      }
      
      #endregion
      #region Update database
      
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               // The port is kept as varchar(10) rather than a number, so values are stored as
               // text. If the procedure does not already exist, the ALTER fails and the step
               // returns false.
               string sqlScript = 
@"ALTER PROCEDURE [configuration].[UpdateEmailServerInformation]
    @AACompanyCode tinyint,
    @EmailServerUsername varchar(50),
    @EmailServerPassword varbinary(32),
    @EmailServer varchar(50),
    @EmailServerPort varchar(10)
AS     
BEGIN
    SET NOCOUNT OFF;
    UPDATE Configuration SET EmailServerUsername = @EmailServerUsername, EmailServerPassword = @EmailServerPassword, EmailServer = @EmailServer, 
        EmailServerPort = @EmailServerPort WHERE (AACompanyCode = @AACompanyCode)
END;";
               Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlScript);
               task.Wait();              
               return task.Result;      
            }
         } 
         catch
         {
         }
         return false; 
      }

      #endregion Update database
   }
}
