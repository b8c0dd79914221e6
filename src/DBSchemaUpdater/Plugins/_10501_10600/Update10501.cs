/*
 * Registers a schema update that creates a stored procedure returning active, non-deleted
 * electronic products of one type, optionally narrowed to those with a support feature flag set.
 * The identity members describe the step, and ApplyUpdate runs one CREATE PROCEDURE batch
 * synchronously on the given connection.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10501_10600
{
   public class Update10501 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region IDatabaseUpdatePlugin Members
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            if (_Guid == Guid.Empty)
            {
               // The ID is derived from the full type name, so renaming the class or moving it to
               // another namespace changes it.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }


      public override string Description
      {
         get { return @"Create Stored Procedure [configuration].[GetValidPreselectedElectronicProducts]"; }
      }

      public override int SchemaVersion
      {
         get { return 10501; }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2015, 1, 25);
            }
            return _ReleaseDateTime;
         }
      }

      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      #region own code
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            string sqlCmd;

            // A NULL flag fails the "= 0" test, so it takes the ELSE branch and filters on the
            // feature. Both branches sort by ID.
            sqlCmd = @"CREATE PROCEDURE [configuration].[GetValidPreselectedElectronicProducts]
   @ElectronicProductType tinyint,
   @SupportCLIQGoRequired bit   
AS
BEGIN
   SET NOCOUNT ON;
   IF (@SupportCLIQGoRequired = 0)
   BEGIN
      SELECT * FROM dbo.ElectronicProducts WHERE (ElectronicProductType = @ElectronicProductType) AND (Deleted = 0) AND (Active = 1) ORDER BY ID;
   END ELSE BEGIN
      SELECT * FROM dbo.ElectronicProducts WHERE (ElectronicProductType = @ElectronicProductType) AND (Deleted = 0) AND (Active = 1) AND (Features_SupportCLIQGo = 1) ORDER BY ID;
   END
END;";

            // Wait blocks until the command finishes. An exception from the task surfaces here,
            // and the catch below turns it into false, as it does any other exception.
            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCmd);
            t.Wait();
            return t.Result;
         }
         catch
         {
            return false;
         }          
      }


      #endregion
      #endregion
   }
}
