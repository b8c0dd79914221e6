/*
 * Creates electronicKeys.GetElectronicKeysIDRangeBySystem, which pages the IDs of non-deleted
 * electronic keys for one installation and system. ApplyUpdate checks the connection, runs the
 * CREATE and waits, mapping any exception to false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11109 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      /// <summary>
      /// Computed on first access from GuidUtils.DnsNamespace and the full type name. A default
      /// Guid means it has not been computed yet.
      /// </summary>
      public override System.Guid ID { get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description { get { return "CREATE PROCEDURE [electronicKeys].[GetElectronicKeysIDRangeBySystem]  return only ID for a range"; } }

      public override int SchemaVersion { get { return 11109; } }

      public override DateTime ReleaseDateTime { get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 08, 12);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // Because the WHERE fixes installation and system, the ORDER BY effectively sorts by
            // ID alone. RangeFrom and RangeTo are 1-based and inclusive: 51 and 100 skip 50 rows
            // and return the next 50. The defaults leave RangeFrom at 0, which gives OFFSET -1 and
            // fails, so callers must pass a range.
            string SQL = "  CREATE PROCEDURE [electronicKeys].[GetElectronicKeysIDRangeBySystem] \r\n "
                   + "  @IDInstallation int = -1,\r\n "
                   + "   @IDSystem int = -1,\r\n "
                   + "  @RangeFrom int = 0,\r\n "
                   + "  @RangeTo int = 0   \r\n "
                   + "  AS\r\n"
                   + "BEGIN\r\n "
                   + "  SET NOCOUNT ON;   \r\n "
                   + "  SELECT ID FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) \r\n "
                   + "   ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   \r\n"
                   + "END "
                   + " ;";

            var TaskQuery = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, SQL);
            TaskQuery.Wait();
            return TaskQuery.Result;
         }
         catch
         {
            // Also reached when the CREATE fails because the procedure already exists.
            return false;
         }
      }
   }
}
