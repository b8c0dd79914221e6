/*
 * Replaces the procedure body in place. It keeps both tinyint parameters and the same UPDATE on
 * Configuration, and NOCOUNT is the only line that differs from the 10146 version. ApplyUpdate
 * checks the connection, sends the ALTER through DatabaseUtils.ExecuteNonQuery, blocks on the task
 * and returns its boolean. An unready connection or any exception gives false.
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
   /// <summary>
   /// Schema step 10148, which alters the [configuration].[UpdateCYMENEXPadding] procedure created by
   /// 10146 so that it reports its row count.
   /// </summary>
   public class Update10148 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Allow stored procedure [configuration].[UpdateCYMENEXPadding] to count updated records";
         }
      }

      public override int SchemaVersion
      {
         get { return 10148; }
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
      
      /// <summary>
      /// Returns false without touching the database when the connection check fails.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               // With NOCOUNT OFF the server sends back the UPDATE's affected-row count. For
               // example, if two Configuration rows share the given AACompanyCode, a caller that
               // reads that count sees 2 rather than nothing.
               string sqlScript = 
@"ALTER PROCEDURE [configuration].[UpdateCYMENEXPadding]
   @CYMENEXPadding tinyint,
    @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT OFF;
   UPDATE Configuration SET CYMENEXPadding = @CYMENEXPadding WHERE @AACompanyCode = AACompanyCode;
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
