/*
 * Defines schema step 15083, whose SQL creates [users].[GetIfExistsUserByGUID], a procedure that
 * only reports whether a dbo.Users row has the given GUID. The step's ID and release date are
 * lazily cached, and Clone makes a shallow copy. ApplyUpdate runs the batch synchronously and maps
 * any failure to false.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update15083 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      /// <summary>
      /// These fields are empty until their getters first fill them.
      /// </summary>
      Guid _Guid;
      DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // The ID is derived once from the DNS namespace and the full type name, then cached in
            // _Guid.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description
      {
         get { return "ALTER PROCEDURE [users].[GetIfExistsUserByGUID]"; }
      }

      public override int SchemaVersion
      {
         get { return 15083; }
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
         // The memberwise copy duplicates the value-type fields, including any cached values.
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // The step fails without sending SQL when the connection cannot run a command.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // Unlike the other lookups, this procedure returns no rows. It only sets @Result to 1
            // when a matching user exists and to 0 otherwise.
            string sqlCommand =
            @"CREATE PROCEDURE [users].[GetIfExistsUserByGUID]
    @GUID uniqueidentifier,
   @Result bit output
AS
BEGIN
   SET NOCOUNT ON;

   If EXISTS (SELECT * FROM dbo.Users WHERE GUID = @GUID)
      Set @Result = 1
   ELSE
      Set @Result = 0
END;";

            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // Blocks until the command completes. Errors arrive as an AggregateException.
            t.Wait();
            return t.Result;
         }
         catch
         {
            // Any exception here becomes a false result.
            return false;
         }
      }
   }
}
