/*
 * Registers a schema update that creates a stored procedure returning the BackupRequests rows
 * whose BackupRequestID matches its argument. ApplyUpdate runs the creation script on a ready
 * connection and waits for it, returning false on any exception.
 */
#region Using Directives

using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

#endregion

namespace DBSchemaUpdater.Plugins._15001_15099
{
   public class Update15098 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {  
      #region Private Members
      private Guid _Guid;

      private DateTime _ReleaseDateTime;
      #endregion

      /// <summary>
      /// Cached in _Guid after the first read; Guid.Empty means not computed.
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
            return @"CREATE PROCEDURE [backupRequests].[GetBackupRequestByID] ";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 15098;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2016, 10, 13);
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

            #region Create Stored Procedures
            // With no argument @BackupRequestID is 0, so the query filters on ID 0; SET NOCOUNT ON
            // keeps row-count messages from mixing with the result set.
            string Query = @"CREATE PROCEDURE [backupRequests].[GetBackupRequestByID]
    @BackupRequestID Int = 0   
AS    
BEGIN
    SET NOCOUNT ON;

    SELECT * From dbo.BackupRequests WHERE (BackupRequestID = @BackupRequestID)
   END;";
            // If the procedure already exists, CREATE PROCEDURE fails at the server and this
            // update cannot succeed.
            var task = DatabaseUtils.ExecuteNonQuery(connection, Query);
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
