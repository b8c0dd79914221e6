/*
 * Each property identifies the step to the updater: the ID is derived from the type name, plus a
 * fixed description, version 10177 and a lazily set release date. ApplyUpdate checks the
 * connection, then runs one ALTER PROCEDURE batch through DatabaseUtils.ExecuteNonQuery and waits
 * on it. It returns the task's bool, or false when anything throws.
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
   /// <summary>
   /// Schema step 10177: rewrites the procedure that updates a SystemCYMENEXGenerator row so it returns
   /// the number of rows changed.
   /// </summary>
   public class Update10177 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private System.Guid _Guid = new System.Guid();

      public override System.Guid ID
      {
         get
         {
            // Derived on first access and stored, so later reads skip GuidUtils.
            if (_Guid == default(System.Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Edit Stored Procedure [systemCYMENEXGenerator].[UpdateSystemCYMENEXGenerator] to return the number of rows affected";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10177;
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

            // The row is found by ID together with AACompanyCode, so the same ID under another
            // company code is left untouched. Prefix, StartingCounter, NumDigits and
            // CurrentCounter are all overwritten on every call, even when unchanged. NOCOUNT OFF
            // makes a missing row show up as 0 rows affected.
            string query = @"ALTER PROCEDURE [systemCYMENEXGenerator].[UpdateSystemCYMENEXGenerator]
   @ID int,
   @AACompanyCode tinyint,
   @Prefix char(14),
    @StartingCounter int,
    @NumDigits int,
    @CurrentCounter int
AS
BEGIN
   SET NOCOUNT OFF;
   UPDATE dbo.SystemCYMENEXGenerator SET
    Prefix = @Prefix,
    StartingCounter = @StartingCounter,
    NumDigits = @NumDigits,
    CurrentCounter = @CurrentCounter
    WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode)
END;";

            System.Threading.Tasks.Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, query);
            // Waits synchronously; a faulted task rethrows here as AggregateException.
            result.Wait();

            return result.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
