/*
 * Schema step 10178 redefines the procedure that inserts one SystemIDCards row. ApplyUpdate checks
 * the connection, sends the ALTER PROCEDURE batch, waits for completion and returns the resulting
 * bool, turning every exception into false. The step's ID and release date are computed once on
 * first read and cached.
 */
using System;
using System.Threading.Tasks;


using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

using Optional;

using DBSchemaUpdater.Utils.Misc;
using System.Transactions;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10178 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private System.Guid _Guid = new System.Guid();

      public override System.Guid ID
      {
         get
         {
            if (_Guid == default(System.Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Edit Stored Procedure [systemIDCards].[CreateSystemIDCard] to return the number of rows affected";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10178;
         }
      }

      DateTime _ReleaseDateTime;
      public override System.DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(System.DateTime)) _ReleaseDateTime = new System.DateTime(2015, 10, 15);

            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand()) return false;

            // All three parameters have defaults. A call with no arguments inserts SystemNo and
            // IDCard as NULL and IDCardStatus as 1, provided the table accepts NULLs there. No
            // duplicate check is made before the insert. NOCOUNT OFF reports 1 row affected on
            // success.
            string query = @"ALTER PROCEDURE [systemIDCards].[CreateSystemIDCard]
   @SystemNo char(15) = null,
   @IDCard char(100) = null,
   @IDCardStatus tinyint = 1
AS
BEGIN
   SET NOCOUNT OFF;
   INSERT INTO dbo.SystemIDCards(SystemNo, IDCard, IDCardStatus) VALUES (@SystemNo, @IDCard, @IDCardStatus)
END;";

            System.Threading.Tasks.Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, query);
            result.Wait();

            // The bool comes straight from DatabaseUtils.ExecuteNonQuery for this batch.
            return result.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
