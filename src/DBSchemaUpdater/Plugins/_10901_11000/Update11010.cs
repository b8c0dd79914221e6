/*
 * Installs schema version 11010 by replacing the body of the procedure
 * [configuration].[GetConfigurationDCS] so that it selects five columns from dbo.Configuration.
 * ApplyUpdate checks the connection, runs the text synchronously and maps every exception to
 * false.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11010 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Constructor

      public Update11010()           { }

      #endregion

      #region Initialize / Update Plugin

      private Guid _Guid  = default(Guid);
      public override Guid ID
      {
         get
         {
            return _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
         }
      }

      public override string Description
                                     => @"Change the stored proceudre [configuration].[GetConfigurationDCS]";
      

      private DateTime _ReleaseDateTime   = default(DateTime);
      public override int      SchemaVersion            => 11010;
      public override DateTime ReleaseDateTime          => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 05, 31) : _ReleaseDateTime;

      public IDatabaseUpdatePlugin Clone()
                              => (IDatabaseUpdatePlugin)MemberwiseClone();

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // ALTER fails if the procedure does not exist yet. SET NOCOUNT ON keeps the row-count
            // message out of the results. The query has no WHERE clause, so every Configuration
            // row is returned.
            var cmd = "ALTER PROCEDURE [configuration].[GetConfigurationDCS]    \r\n" +
                      "   AS\r\n" +
                      "BEGIN\r\n" +
                      "   SET NOCOUNT ON;\r\n" +
                      "   SELECT DCSBaseURL, DCSCertificateID, DCSDeploymentEnvironmentURL, DCSDeploymentEnvironmentDescription, RecordVersion FROM dbo.Configuration \r\n" +
                      "END;";

            Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, cmd);
            result.Wait();
            // The boolean from the execute task is passed through unchanged.
            return result.Result;
         }
         catch
         {
            return false;
         }
      }

      #endregion
   }
}
