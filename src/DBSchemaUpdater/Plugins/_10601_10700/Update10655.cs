/*
 * Schema step 10655 creates the [cKEys].[GetCKeyByID] lookup procedure with one CREATE PROCEDURE
 * batch. The ID is derived from the type name on first access and, like the release date, cached
 * in a private field that Clone copies. ApplyUpdate checks the connection state, runs the command,
 * waits for it and maps exceptions to false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10601_10700
{
   /// <summary>
   /// Schema step 10655: adds [cKEys].[GetCKeyByID], which returns every column of one CKey row.
   /// </summary>
   public class Update10655 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // default(Guid) marks the ID as not yet computed.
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
            return "Add the sotred procedure [cKeys].[GetCKeyByID]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10655;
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
            // A connection that is not ready returns false with no SQL sent.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // All three keys default to 0, so leaving a parameter out searches for id 0 instead of
            // failing. SELECT * means columns added later, such as RecordVersion, also appear in
            // the result.
            String SQLCommand = "CREATE PROCEDURE [cKEys].[GetCKeyByID] \r\n   @IDInstallation int = 0,\r\n    @IDSystem int = 0,\r\n    @IDCKey int = 0   \r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   SELECT * FROM dbo.CKeys WHERE (dbo.CKeys.IDInstallation = @IDInstallation) AND (dbo.CKeys.IDSystem = @IDSystem) AND (dbo.CKEys.ID = @IDCKey);\r\nEND;";

            // The lookup matches on all three keys, so a key id that exists only under another
            // installation or system gives an empty result. The CREATE fails if the procedure is
            // already present.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
            task.Wait();

            return task.Result;
         }
         catch
         {
            // Exceptions, including those raised by task.Wait, become false.
            return false;
         }
      }
   }
}
