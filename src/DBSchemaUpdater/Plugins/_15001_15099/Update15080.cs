/*
 * Defines schema step 15080, which creates the stored procedure
 * [downloaders].[GetIfExistsDownloaderByGUID]. Its identity, version and release date are exposed
 * as read-only properties, with the ID and date filled lazily. ApplyUpdate sends the CREATE
 * PROCEDURE batch over the supplied connection and blocks until it completes, reporting success or
 * failure as a bool.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update15080 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Default values here mean "not computed yet" to the lazy getters.
      /// </summary>
      Guid _Guid;
      DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // The ID is built once from the DNS namespace and this type's full name. Later reads
            // return the stored value.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description
      {
         get { return "CREATE PROCEDURE [downloaders].[GetIfExistsDownloaderByGUID]"; }
      }

      public override int SchemaVersion
      {
         get { return 15080; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 10, 10);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // This is a shallow copy, and because both fields are value types the clone keeps their
         // current values.
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // If the connection cannot execute a command, the step returns false and sends
            // nothing.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // The procedure writes 1 to the output bit and returns the dbo.Downloaders rows whose
            // GUID matches. When no row matches, it writes 0 and returns no rows.
            string sqlCommand =
            @"CREATE PROCEDURE [downloaders].[GetIfExistsDownloaderByGUID]
    @GUID uniqueidentifier,
   @Result bit output
AS
BEGIN
   SET NOCOUNT ON;

   If EXISTS (SELECT ID FROM dbo.Downloaders WHERE GUID = @GUID)
   begin
      Set @Result = 1
      SELECT * FROM dbo.Downloaders WHERE GUID = @GUID
   end
   ELSE
      Set @Result = 0
END;";

            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // This blocks the caller until the asynchronous execution ends. A failure is rethrown
            // as an AggregateException.
            t.Wait();
            return t.Result;
         }
         catch
         {
            // All exceptions are swallowed here and reported as a failed step.
            return false;
         }
      }
   }
}
