/*
 * Installs schema version 11012 by creating [cylinders].[ExistsMarking]. The procedure returns a
 * one-row result set telling whether another cylinder in the same installation and system already
 * carries a given marking. ApplyUpdate runs the CREATE text synchronously and returns false on an
 * unready connection or any exception.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11012 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Constructor

      public Update11012()           { }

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
                                     => @"Create the stored proceudre [cylinders].[ExistsMarking]";
      

      private DateTime _ReleaseDateTime   = default(DateTime);
      public override int      SchemaVersion            => 11012;
      public override DateTime ReleaseDateTime          => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 06, 01) : _ReleaseDateTime;

      public IDatabaseUpdatePlugin Clone()
                              => (IDatabaseUpdatePlugin)MemberwiseClone();

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // ID <> @IDCylinder leaves the cylinder being edited out of the check, so re-saving
            // its own marking yields 0. For example, cylinder 4 with marking 'A1' asking about
            // 'A1' gets 1 only if some other cylinder in that installation and system also has
            // 'A1'. @Marking defaults to NULL, and with ANSI_NULLS on, Marking = NULL matches no
            // row, so a missing marking yields 0.
            var cmd = "CREATE PROCEDURE [cylinders].[ExistsMarking]\r\n" +
                      "    @IDInstallation int,\r\n" +
                      "    @IDSystem int,\r\n" +
                      "   @IDCylinder int,\r\n" +
                      "    @Marking varchar(25) = null\r\n" +
                      "AS\r\n" +
                      "BEGIN\r\n" +
                      "   SET NOCOUNT OFF;\r\n" +
                      "   IF EXISTS(SELECT TOP 1 1 from dbo.Cylinders where \r\n" +
                      "        (IDInstallation = @IDInstallation) AND\r\n" +
                      "        (IDSystem = @IDSystem) AND\r\n" +
                      "      (ID <> @IDCylinder) AND\r\n" +
                      "      (Marking = @Marking))\r\n" +
                      "      SELECT 1\r\n" +
                      "   ELSE\r\n" +
                      "      SELECT 0\r\n" +
                      "   \r\n" +
                      "END;";

            Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, cmd);
            result.Wait();
            // The boolean from the execute task is returned as is.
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
