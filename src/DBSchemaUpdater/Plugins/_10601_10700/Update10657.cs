/*
 * Schema step 10657 creates [cKeys].[SetCKeyField] with one CREATE PROCEDURE batch sent over the
 * caller's connection. Its ID and release date are cached on first read in the private fields,
 * which Clone copies. ApplyUpdate stops early with false on an unready connection. Otherwise it
 * waits on DatabaseUtils.ExecuteNonQuery and returns that result, and it maps any exception to
 * false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10601_10700
{
   /// <summary>
   /// Schema step 10657: adds [cKeys].[SetCKeyField], which writes one CKey field chosen by number
   /// and bumps the row's RecordVersion.
   /// </summary>
   public class Update10657 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // Only an unset field triggers GuidUtils.Create; the result is kept for later reads.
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
            return "Add the sotred procedure [cKeys].[SetCKeyField]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10657;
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
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(
         object connection
      )
      {
         try
         {
            // No command is sent when the connection is not ready.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // Field ids are 1 Name, 2 AlternativeMarking, 3 Notes; any other id changes no field
            // but still increments RecordVersion. OUTPUT INTO captures the new version, for
            // example 4 after 3. When no row matches, @NewRecordVersion stays NULL. The procedure
            // needs the RecordVersion column from step 10653.
            String SQLCommand = "CREATE PROCEDURE [cKeys].[SetCKeyField] \r\n   @IDInstallation int,\r\n    @IDSystem int,\r\n    @IDCKey int,\r\n    @IDField int,\r\n    @FieldValue nvarchar(MAX),\r\n   @NewRecordVersion int OUTPUT\r\nAS\r\nBEGIN\r\n   SET NOCOUNT OFF;\r\n\r\n   DECLARE @TempTable TABLE (RecordVersion int)   \r\n\r\n   UPDATE dbo.CKeys SET \r\n         Name = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Name END),\r\n         AlternativeMarking = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE AlternativeMarking END),\r\n            Notes = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Notes END),\r\n            RecordVersion = RecordVersion + 1 \r\n      OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n      WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDCKey)\r\n\r\n   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n   \r\nEND;";

            // Each CASE writes the old value back to the fields that were not chosen, so a single
            // UPDATE covers all three field ids. If several rows matched the keys, each one would
            // be bumped, and TOP 1 without ORDER BY would read the new version of any one of them.
            // No parameter has a default, including the OUTPUT one, so callers must pass all six.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
            task.Wait();

            return task.Result;
         }
         catch
         {
            // Exceptions become false rather than being passed on.
            return false;
         }
      }
   }
}
