#region Using Directives

using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

#endregion

namespace DBSchemaUpdater.Plugins._15001_15099
{
   /// <summary>
   /// Upgrade step 15054, which creates the procedure that hands out the next pending restore
   /// request.
   /// </summary>
   public class Update15054 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {  
      #region Private Members
      private Guid _Guid;

      private DateTime _ReleaseDateTime;
      #endregion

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
            // The same text as the procedure name in the Query below. It is shown only as a
            // description.
            return @"CREATE PROCEDURE [backupRequests].[GetNextSystemToRestoreBackup]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 15054;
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

            #region Create Stored Procedures
            // The SELECT returns only rows where Status = 1 and RequestType = 2. The UPDATE
            // uses the same filter, so it changes to 2 a pending restore request rather than
            // any other pending request. With no pending rows, the SELECT returns nothing and the UPDATE
            // touches no rows.
            string Query = @"CREATE PROCEDURE [backupRequests].[GetNextSystemToRestoreBackup]
AS    
BEGIN
    SET NOCOUNT OFF;
    SELECT TOP 1 * FROM dbo.BackupRequests Where Status = 1 And RequestType = 2
   UPDATE TOP (1) BackupRequests SET Status = 2 Where Status = 1 And RequestType = 2

   END;
";
            var task = DatabaseUtils.ExecuteNonQuery(connection, Query);
            task.Wait();
            // The step succeeds only when the helper reports success. Any exception is turned into
            // false by the catch block.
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
