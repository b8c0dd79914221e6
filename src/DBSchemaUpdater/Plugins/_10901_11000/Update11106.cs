/*
 * Creates cKeys.GetCKeysIDRangeBySystem, which returns only the IDs of non-deleted CKeys for one
 * installation and system, one page at a time. The plugin checks the connection, sends the CREATE
 * through ExecuteNonQuery and blocks until it completes, returning false on any exception.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11106 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override System.Guid ID { get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description { get { return "CREATE PROCEDURE [cKeys].[GetCKeysIDRangeBySystem]  return only ID for a range"; } }

      public override int SchemaVersion { get { return 11106; } }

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
            // CKeyType then ID, so a page groups keys by type. ID as the last sort key separates
            // keys of the same type. Paging is 1-based and inclusive: RangeFrom 1 and RangeTo 100
            // skip 0 rows and fetch 100. RangeFrom defaults to 0, which gives an offset of -1 that
            // SQL Server rejects, so callers have to pass the range.
            string SQL = " CREATE PROCEDURE [cKeys].[GetCKeysIDRangeBySystem] \r\n "
                   + "  @IDInstallation int = -1,\r\n "
                   + "   @IDSystem int = -1,\r\n "
                   + "  @RangeFrom int = 0,\r\n "
                   + "  @RangeTo int = 0 \r\n "
                   + "  AS\r\n"
                   + "BEGIN\r\n "
                   + "  SET NOCOUNT ON;   \r\n "
                   + "  SELECT ID FROM dbo.CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) \r\n "
                   + "   ORDER BY IDInstallation, IDSystem, CKeyType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   \r\n"
                   + "END "
                   + ";";

            var TaskQuery = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, SQL);
            TaskQuery.Wait();
            return TaskQuery.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
