/*
 * Installs schema version 11013 by creating [systemCounters].[GetNextCylinderHwGroup], which hands
 * out cylinder hardware group numbers from the counter kept per installation and system in
 * SystemCounters. ApplyUpdate checks the connection, sends the CREATE text, waits for it and
 * reports any exception as false.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11013 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Constructor

      public Update11013()           { }

      #endregion

      #region Initialize / Update Plugin

      private Guid _Guid  = default(Guid);
      public override Guid ID
      {
         get
         {
            // The first read computes the ID from the DNS namespace and the full type name and
            // caches it in _Guid.
            return _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
         }
      }

      public override string Description
                                     => @"Create the stored proceudre [systemCounters].[GetNextCylinderHwGroup]";
      

      private DateTime _ReleaseDateTime   = default(DateTime);
      public override int      SchemaVersion            => 11013;
      public override DateTime ReleaseDateTime          => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 06, 01) : _ReleaseDateTime;

      /// <summary>
      /// Shallow copy: the clone carries over any ID and release date already cached.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
                              => (IDatabaseUpdatePlugin)MemberwiseClone();

      /// <summary>
      /// Returns false without touching the database when the connection is not ready for a
      /// command; otherwise the outcome is the boolean the execute task yields, or false if it
      /// throws.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // The counter is incremented first and the value before the increment is returned. For
            // example, a stored 5 becomes 6 and the caller receives 5. The update and the read are in
            // one statement. If no counter row exists, the output is NULL.
            var cmd = "CREATE PROCEDURE [systemCounters].[GetNextCylinderHwGroup]   \r\n" +
                      "   @IDInstallation int,\r\n" +
                      "   @IDSystem int,      \r\n" +
                      "   @NewCylinderHWGroup int output\r\n" +
                      "AS\r\n" +
                      "BEGIN\r\n\r\n" +
                      "   SET @NewCylinderHWGroup = NULL\r\n" +
                      "   UPDATE SystemCounters Set @NewCylinderHWGroup = NextCylinderHwGroup = NextCylinderHwGroup + 1   WHERE (IDSystem = @IDSystem) AND (IDInstallation = @IDInstallation)\r\n" +
                      "    SET @NewCylinderHWGroup = @NewCylinderHWGroup - 1\r\n" +
                      "   \r\n" +
                      "END;";
            Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, cmd);
            result.Wait();
            return result.Result;
         }
         catch
         {
            // A faulted task surfaces through Wait as an exception and ends here as false.
            return false;
         }
      }

      #endregion
   }
}
