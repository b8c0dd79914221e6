/*
 * Schema step 10656 creates [cKeys].[GetCKeyField], which reads one CKey field picked by number,
 * by sending a single CREATE PROCEDURE batch. The step's ID and release date are computed into the
 * private fields on first read and then reused by later reads and by clones. ApplyUpdate checks
 * the connection, executes the text, blocks until the task completes and returns its result, or
 * false on an exception.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10601_10700
{
   /// <summary>
   /// Schema step 10656: adds [cKeys].[GetCKeyField], the read counterpart of SetCKeyField, using
   /// the same field ids.
   /// </summary>
   public class Update10656 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // The first read builds the ID from this type's full name; later reads return the
            // stored value.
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
            return "Add the sotred procedure [cKeys].[GetCKeyField]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10656;
         }
      }


      public override DateTime ReleaseDateTime
      {
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
            {
               this._ReleaseDateTime = new DateTime(2016, 2, 24);
            }

            return this._ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow copy, so the cached fields are copied into the clone.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(
         object connection
      )
      {
         try
         {
            // Returns false before any SQL runs if the connection is not ready.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // Returns one row with the chosen field and RecordVersion. An unknown field id gives
            // NULL in the first column rather than an error, and no matching key gives an empty
            // result. The procedure relies on step 10653 for RecordVersion.
            String SQLCommand = "CREATE PROCEDURE [cKeys].[GetCKeyField] \r\n   @IDInstallation int,\r\n    @IDSystem int,\r\n    @IDCKey int,\r\n    @IDField int \r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   SELECT \r\n      CASE @IDField\r\n         WHEN 1 THEN Name\r\n         WHEN 2 THEN AlternativeMarking\r\n         WHEN 3 THEN Notes\r\n               ELSE NULL\r\n   END , RecordVersion FROM dbo.CKeys WHERE \r\n                                                                                (IDInstallation = @IDInstallation) AND \r\n                                                                                (IDSystem = @IDSystem) AND\r\n                                                                                (ID = @IDCKey)\r\nEND;";

            // None of the four parameters has a default, so each call must pass all of them. The
            // CASE column has no alias, so readers must take it by position: the field value comes
            // first and RecordVersion second.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
            task.Wait();

            return task.Result;
         }
         catch
         {
            // Any error reaches the caller only as false.
            return false;
         }
      }
   }
}
