/*
 * Defines schema step 15087, which creates [customers].[GetIfExistsCustomerByGUID] over
 * dbo.Customers, relying on the Guid column added in step 15084. The ID and release date are
 * lazily cached properties. ApplyUpdate runs the CREATE PROCEDURE batch synchronously on the given
 * connection. It converts both reported failure and exceptions into false.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update15087 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Default values act as the "not computed" state for the getters.
      /// </summary>
      Guid _Guid;
      DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // The ID is derived on the first read from the DNS namespace and the full type name,
            // then returned from the cache.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description
      {
         get { return "CREATE STORE PROCEDURE [customers].[GetIfExistsCustomerByGUID]"; }
      }

      public override int SchemaVersion
      {
         get { return 15087; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 10, 11);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // A shallow copy is enough to carry over the cached values, because both fields are value
         // types.
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // Nothing is sent when the connection is not ready, and the step returns false.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // On a match the procedure returns the Customers rows and sets @Result to 1. Without a
            // match it only sets @Result to 0.
            string sqlCommand =
            @"CREATE PROCEDURE [customers].[GetIfExistsCustomerByGUID]
    @GUID uniqueidentifier,
   @Result bit output
AS
BEGIN
   SET NOCOUNT ON;

   If EXISTS (SELECT ID FROM dbo.Customers WHERE GUID = @GUID)
   begin
      Set @Result = 1
      SELECT * FROM dbo.Customers WHERE GUID = @GUID
   end 
   ELSE
      Set @Result = 0
END;";

            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // This waits for completion. An error surfaces as an AggregateException and is caught
            // below.
            t.Wait();
            return t.Result;
         }
         catch
         {
            // The catch absorbs all exceptions and reports the step as failed.
            return false;
         }
      }
   }
}
