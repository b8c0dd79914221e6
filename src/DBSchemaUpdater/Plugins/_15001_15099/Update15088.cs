/*
 * Defines schema step 15088, whose SQL creates [customers].[DeleteCustomerByGUID], a procedure
 * that deletes Customers rows by their Guid value. The ID and release date follow the lazy, cached
 * pattern. ApplyUpdate executes the CREATE batch and waits on it, returning false on any failure.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update15088 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Fields stay at their defaults until first read.
      /// </summary>
      Guid _Guid;
      DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               // The ID is computed once from the DNS namespace and full type name, then cached.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description
      {
         get { return "CREATE STORE PROCEDURE [customers].[DeleteIfExistsCustomerByGUID]"; }
      }

      public override int SchemaVersion
      {
         get { return 15088; }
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
         // Value-type fields make this memberwise copy keep the cached data.
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // The step returns false without touching the database if the connection is not ready.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // With NOCOUNT OFF the caller receives the number of deleted rows. An unknown GUID
            // deletes nothing and reports zero rather than raising an error, and every row
            // carrying that GUID is removed.
            string sqlCommand =
            @"CREATE PROCEDURE [customers].[DeleteCustomerByGUID]
    @GUID uniqueidentifier
AS
BEGIN
   SET NOCOUNT OFF;   
    DELETE FROM dbo.Customers WHERE GUID = @GUID 
END;";

            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // The method blocks until the create finishes. A fault rethrows as an
            // AggregateException.
            t.Wait();
            return t.Result;
         }
         catch
         {
            // Any exception is reported as false.
            return false;
         }
      }
   }
}
