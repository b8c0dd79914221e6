/*
 * Creates a stored procedure that keeps a version counter for each (installation, system, list)
 * triple in dbo.ListRecordVersion and returns the new value. ID, Description, SchemaVersion and
 * ReleaseDateTime describe the plugin, and ID and ReleaseDateTime are computed once and cached in
 * fields. ApplyUpdate checks the connection first, then runs the DDL and blocks until it finishes,
 * turning any exception into false.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10601_10700
{
   public class Update10651 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Cached ID. default(Guid) means it has not been computed yet, so the first read of ID fills
      /// it.
      /// </summary>
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            if (this._Guid == default(Guid))
            {
               // Built from the DNS namespace and the full type name, so every instance of this
               // class gets the same value.
               this._Guid = GuidUtils.Create(
                  GuidUtils.DnsNamespace, 
                  this.GetType()
                  .ToString()
                  );
            }

            return this._Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "CREATE PROCEDURE [List].[SetListRecordVersionByID] ";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10651;
         }
      }


      public override DateTime ReleaseDateTime
      {
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
            {
               this._ReleaseDateTime = new DateTime(2016, 2, 23);
            }

            return this._ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // MemberwiseClone copies the cached _Guid and _ReleaseDateTime values, so a clone made
         // after ID was read reuses them.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(
         object connection
      )
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // First call for (1, 2, 3): no row exists, so one is inserted with RecordVersion 1 and
            // 1 is selected. The next call increments it to 2 and selects 2. Parameters left out
            // default to 0.
            String SQLCommand = " CREATE PROCEDURE [List].[SetListRecordVersionByID]\r\n @IDInstallation int = 0,\r\n @IDSystem int = 0,\r\n @IDList int = 0 \r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   \r\n   IF NOT EXISTS (SELECT  RecordVersion FROM dbo.ListRecordVersion WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (IDList = @IDList))\r\n      BEGIN         \r\n         INSERT INTO dbo.ListRecordVersion (IDInstallation, IDSystem, IDList, RecordVersion) VALUES(@IDInstallation, @IDSystem, @IDList, 1) \r\n         SELECT  1\r\n      END\r\n   ELSE\r\n      BEGIN \r\n         UPDATE dbo.ListRecordVersion SET RecordVersion = RecordVersion +1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (IDList = @IDList)\r\n         SELECT  RecordVersion FROM dbo.ListRecordVersion WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (IDList = @IDList)\r\n      END\r\nEND ; ";

            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
            // Wait makes the update synchronous. A fault in the task is rethrown here and ends in
            // the catch below.
            task.Wait();

            return task.Result;
         }
         catch
         {
            // Every exception is swallowed, so the caller sees only a false result.
            return false;
         }
      }
   }
}
