/*
 * Redefines [configuration].[UpdateDCSSettings] as schema step 10147 so that its UPDATE reports
 * affected rows. The new body sets DCSBaseURL and DCSCertificateID on the Configuration rows that
 * match the given AACompanyCode. Both parameters have defaults, so a caller may pass only the
 * company code and the defaults are then written. ApplyUpdate runs the ALTER and returns the
 * task's boolean, or false on an unready connection or any exception.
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
   public class Update10147 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            return "Allow stored procedure [configuration].[UpdateDCSSettings] to count updated records";
         }
      }

      public override int SchemaVersion
      {
         get { return 10147; }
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
               // ALTER needs the procedure to exist already; if it does not, the statement fails
               // and the step reports false. SET NOCOUNT OFF lets the row count of the UPDATE
               // reach the caller.
               string sqlScript = 
@"ALTER PROCEDURE [configuration].[UpdateDCSSettings]
    @DCSBaseURL char(200) = '',
    @DCSCertificateID varbinary(100) = null,    
    @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT OFF;
   UPDATE Configuration SET DCSBaseURL = @DCSBaseURL, DCSCertificateID = @DCSCertificateID WHERE AACompanyCode = @AACompanyCode;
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
