/*
 * Installs schema version 11011 by creating [configuration].[SetDCSDeploymentEnvironment], which
 * stores a deployment URL and description in the Configuration table and returns the new
 * RecordVersion. The plugin uses the same pattern as its neighbours: a cached ID, a synchronous
 * execute, and false on any exception.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11011 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Constructor

      public Update11011()           { }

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
                                     => @"Create the stored proceudre [configuration].[GetDCSDeploymentEnvironment]";
      

      private DateTime _ReleaseDateTime   = default(DateTime);
      public override int      SchemaVersion            => 11011;
      public override DateTime ReleaseDateTime          => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 06, 01) : _ReleaseDateTime;

      public IDatabaseUpdatePlugin Clone()
                              => (IDatabaseUpdatePlugin)MemberwiseClone();

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // The UPDATE has no WHERE clause, so every Configuration row gets the URL and the
            // description, and its RecordVersion is raised by one. For example, a version of 7
            // becomes 8, and 8 is the value OUTPUT captures. If several rows exist, TOP 1 without
            // ORDER BY picks one of their versions in no set order. An empty table leaves
            // @NewRecordVersion as it was passed in.
            var cmd = "CREATE PROCEDURE [configuration].[SetDCSDeploymentEnvironment]\r\n" +
                      "   @URL nvarchar(200),\r\n" +
                      "   @Description nvarchar(100),    \r\n" +
                      "   @NewRecordVersion int OUTPUT\r\n" +
                      "AS     \r\n" +
                      "BEGIN\r\n" +
                      "    SET NOCOUNT OFF;\r\n\r\n" +
                      "   DECLARE @TempTable TABLE (RecordVersion int)\r\n\r\n" +
                      "    UPDATE Configuration SET \r\n" +
                      "      DCSDeploymentEnvironmentURL = @URL,\r\n" +
                      "      DCSDeploymentEnvironmentDescription = @Description,\r\n" +
                      "        RecordVersion = RecordVersion + 1\r\n" +
                      "   OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n\r\n" +
                      "   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n\r\n" +
                      "END;";

            // Blocks until the batch completes; a faulted task makes Wait throw into the catch.
            Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, cmd);
            result.Wait();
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
