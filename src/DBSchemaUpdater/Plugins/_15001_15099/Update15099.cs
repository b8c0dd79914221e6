/*
 * Registers a schema update that drops the [backupRequests].[GetBackupRequestByID] procedure which
 * Update15098 creates. ApplyUpdate checks the connection, sends the DROP and waits, returning
 * false on any exception.
 */
#region Using Directives

using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

#endregion

namespace DBSchemaUpdater.Plugins._15001_15099
{
   public class Update15099 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            return @"DELETE PROCEDURE [backupRequests].[GetBackupRequestByID] ";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 15099;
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

      /// <summary>
      /// MemberwiseClone gives a shallow copy that keeps any ID and release date already cached.
      /// </summary>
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

            #region Drop Stored Procedure
            // DROP PROCEDURE without IF EXISTS raises an error when the procedure is absent, so
            // this step depends on the procedure being there when it runs.
            string Query = @"DROP PROCEDURE [backupRequests].[GetBackupRequestByID];";
            var task = DatabaseUtils.ExecuteNonQuery(connection, Query);
            // Wait blocks this thread until the DROP completes; a fault surfaces as an exception
            // that the catch turns into false.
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
