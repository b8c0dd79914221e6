/*
 * Registers schema step 10650, whose ApplyUpdate sends one CREATE PROCEDURE batch for
 * [List].[GetListRecordVersionByID] over the given connection. ID and ReleaseDateTime are filled
 * into the two private fields on first read and reused afterwards, and Clone copies those cached
 * values with the rest of the object. ApplyUpdate checks the connection first, then runs the
 * command through DatabaseUtils.ExecuteNonQuery and blocks on the returned task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10601_10700
{
   /// <summary>
   /// Schema step 10650: adds the read procedure for list versions; step 10651 is its increment
   /// counterpart.
   /// </summary>
   public class Update10650 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Holds the step ID once it is computed; default(Guid) marks it as not yet computed.
      /// </summary>
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // Only the first read calls GuidUtils.Create; later reads return the cached field.
            if (this._Guid == default(Guid))
            {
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
            return "CREATE PROCEDURE [List].[GetListRecordVersionByID] ";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10650;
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
         // MemberwiseClone makes a shallow copy, so the clone starts with whatever ID and date
         // this instance has already cached.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(
         object connection
      )
      {
         try
         {
            // An unready connection ends the step with false before any SQL is sent.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // Reading also writes: a missing counter row is inserted with version 1, so the first
            // read returns 1 and never 0. The same IF NOT EXISTS pattern as
            // SetListRecordVersionByID is used, so the insert is not atomic.
            String SQLCommand = " CREATE PROCEDURE [List].[GetListRecordVersionByID]\r\n @IDInstallation int = 0,\r\n @IDSystem int = 0,\r\n @IDList int = 0 \r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   \r\n   IF NOT EXISTS (SELECT  RecordVersion FROM dbo.ListRecordVersion WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (IDList = @IDList))\r\n      BEGIN         \r\n         INSERT INTO dbo.ListRecordVersion (IDInstallation, IDSystem, IDList, RecordVersion) VALUES(@IDInstallation, @IDSystem, @IDList, 1) \r\n         SELECT  1\r\n      END\r\n   ELSE \r\n      SELECT  RecordVersion FROM dbo.ListRecordVersion WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (IDList = @IDList)     \r\nEND  ; ";

            // CREATE PROCEDURE must be the only statement in its batch, so the whole definition
            // goes in one command; SQL Server rejects it if the procedure already exists.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
            task.Wait();

            return task.Result;
         }
         catch
         {
            // Any exception, including an AggregateException raised by task.Wait, is reported as a
            // failed step rather than passed on.
            return false;
         }
      }
   }
}
