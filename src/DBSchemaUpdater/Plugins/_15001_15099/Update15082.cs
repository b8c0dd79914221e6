/*
 * Defines schema step 15082, which adds the procedure
 * [electronicProducts].[GetIfExistsElectronicProductByGUID] over dbo.ElectronicProducts. The ID,
 * version, description and release date identify the step. ApplyUpdate applies it by executing the
 * CREATE PROCEDURE text on the supplied connection and waiting for the result. Failures, whether
 * reported by ExecuteNonQuery or thrown, end as false.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._15001_15099 {
    public class Update15082 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Left at their defaults until first read, which is how the getters know to fill them.
      /// </summary>
      Guid _Guid;
      DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // On the first read the empty-Guid check triggers derivation from the DNS namespace
            // and full type name. Later reads skip it.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description
      {
         get { return "CREATE PROCEDURE [electronicProducts].[GetIfExistsElectronicProductByGUID]"; }
      }

      public override int SchemaVersion
      {
         get { return 15082; }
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
         // The shallow copy keeps the cached Guid and DateTime, because both are copied by value.
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // An unready connection ends the step immediately with false.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // The procedure fills @Result with 1 and selects the full ElectronicProducts rows for
            // the GUID when any exist. Otherwise it sets 0 and selects nothing.
            string sqlCommand =
            @"CREATE PROCEDURE [electronicProducts].[GetIfExistsElectronicProductByGUID]
    @GUID uniqueidentifier,
   @Result bit output
AS
BEGIN
   SET NOCOUNT ON;

   If EXISTS (SELECT ID FROM dbo.ElectronicProducts WHERE GUID = @GUID)
   begin
      Set @Result = 1
      SELECT * FROM dbo.ElectronicProducts WHERE GUID = @GUID
   end
   ELSE
      Set @Result = 0
END;";

            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // This blocks on the asynchronous execution. A fault rethrows as an
            // AggregateException, which the catch below absorbs.
            t.Wait();
            return t.Result;
         }
         catch
         {
            // No exception leaves ApplyUpdate. Each one is reported as false.
            return false;
         }
      }
   }
}
