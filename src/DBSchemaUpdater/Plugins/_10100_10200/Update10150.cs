/*
 * Schema step 10150 redefines [configuration].[SetPreSelectedElectronicProducts] so that the
 * UPDATE inside it reports how many rows it changed. The procedure writes seven preselected
 * electronic product IDs into the Configuration rows matching AACompanyCode, all in one statement.
 * ApplyUpdate checks the connection, executes the ALTER via DatabaseUtils.ExecuteNonQuery, waits
 * for the task and returns its boolean result, falling back to false.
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
   public class Update10150 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            return "Allow stored procedure [configuration].[SetPreselectedElectronicProducts] to count updated records";
         }
      }

      public override int SchemaVersion
      {
         get { return 10150; }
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
               // Each ID parameter defaults to 0, and the UPDATE writes all seven columns on every
               // call. An omitted parameter therefore overwrites its column with 0 rather than
               // leaving it unchanged. For example, passing only
               // @PreselectedAAKeyElectronicProductID = 5 sets that column to 5 and the other six
               // to 0.
               string sqlScript = 
@"ALTER PROCEDURE [configuration].[SetPreSelectedElectronicProducts]
@PreselectedAAKeyElectronicProductID int = 0,
@PreselectedCLIQGo_KeyElectronicProductID int = 0,
@PreselectedCLIQGo_CylinderElectronicProductID int = 0,
@PreselectedCKeyElectronicProductID int = 0,
@PreselectedDynamicKeyElectronicProductID int = 0,
@PreselectedNormalKeyElectronicProductID int = 0,
@PreselectedCylinderElectronicProductID int = 0,
@AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT OFF;
   UPDATE Configuration SET 
        PreselectedAAKeyElectronicProductID = @PreselectedAAKeyElectronicProductID, 
        PreselectedCLIQGo_KeyElectronicProductID = @PreselectedCLIQGo_KeyElectronicProductID, 
        PreselectedCLIQGo_CylinderElectronicProductID = @PreselectedCLIQGo_CylinderElectronicProductID, 
        PreselectedCKeyElectronicProductID = @PreselectedCKeyElectronicProductID, 
        PreselectedDynamicKeyElectronicProductID = @PreselectedDynamicKeyElectronicProductID,
        PreselectedNormalKeyElectronicProductID = @PreselectedNormalKeyElectronicProductID,
        PreselectedCylinderElectronicProductID = @PreselectedCylinderElectronicProductID  
            WHERE AACompanyCode = @AACompanyCode;
END;";
               // The returned task is waited on synchronously on the next line, so ApplyUpdate
               // does not return until the ALTER has finished.
               Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlScript);
               task.Wait();              
               return task.Result;      
            }
         } 
         catch
         {
         }
         // Reached when the connection is not ready, or when any exception is swallowed above,
         // including a faulted task rethrown by Wait.
         return false; 
      }

      #endregion Update database
   }
}
