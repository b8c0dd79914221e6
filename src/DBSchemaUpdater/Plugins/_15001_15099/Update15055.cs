/*
 * Registers a schema update that creates a stored procedure returning every BackupsInfo row whose
 * BackupInfoID equals its argument. The properties identify the update, and ApplyUpdate runs the
 * creation script on the given connection, turning any exception into false.
 */
#region Using Directives

using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

#endregion

namespace DBSchemaUpdater.Plugins._15001_15099
{
   public class Update15055 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {  
      #region Private Members
      private Guid _Guid;

      private DateTime _ReleaseDateTime;
      #endregion

      /// <summary>
      /// Computed once from the full type name and cached in _Guid, with Guid.Empty meaning not yet
      /// computed.
      /// </summary>
      public override Guid ID
      {
         get
         {
            if (_Guid == Guid.Empty)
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
            return @"CREATE PROCEDURE [ackupsInfo].[GetBackupsInformationByID]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 15055;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2016, 10, 6);
            }

            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            #region Create Stored Procedure
            // The parameter defaults to 0, so a call without it filters on BackupInfoID 0; SET
            // NOCOUNT ON keeps row-count messages out of the result.
            string Query = @"CREATE PROCEDURE [backupsInfo].[GetBackupsInformationByID] 
   @BackupInfoID int = 0
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT * FROM dbo.BackupsInfo WHERE (BackupInfoID = @BackupInfoID) 
END;
";
            var task = DatabaseUtils.ExecuteNonQuery(connection, Query);
            // Blocks until the script finishes; a faulted task throws here and the catch turns
            // that into false.
            task.Wait();
            return task.Result;
            #endregion
         }
         catch
         {
            // This is not required process.
            return false;
         }
      }
   }
}
