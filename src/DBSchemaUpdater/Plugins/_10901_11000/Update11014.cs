/*
 * Installs schema version 11014 by creating [cylinders].[SetCylinderSideCLIQIdentity], which
 * writes a CLIQ identity group and ID onto one side of a cylinder row. The side number picks the
 * column pair: 1 writes the A columns and 2 writes the B columns. ApplyUpdate checks the
 * connection state, runs the CREATE text synchronously and maps any exception to false.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11014 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Constructor

      public Update11014()           { }

      #endregion

      #region Initialize / Update Plugin

      private Guid _Guid  = default(Guid);
      public override Guid ID
      {
         get
         {
            // Computed once from the DNS namespace and the full type name, then returned from
            // _Guid on later reads.
            return _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
         }
      }

      public override string Description
                                     => @"Create the stored proceudre [cylinders].[SetCylinderSideCLIQIdentity]";
      

      private DateTime _ReleaseDateTime   = default(DateTime);
      public override int      SchemaVersion            => 11014;
      public override DateTime ReleaseDateTime          => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2016, 06, 01) : _ReleaseDateTime;

      public IDatabaseUpdatePlugin Clone()
                              => (IDatabaseUpdatePlugin)MemberwiseClone();

      /// <summary>
      /// Returns false for an unready connection or any exception; otherwise it returns the boolean
      /// from the execute task.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // Each side has its own IF block rather than an IF/ELSE. Any @Side other than 1 or 2,
            // such as 0 or 3, runs neither UPDATE, and the procedure changes nothing. The cylinder
            // is found by installation, system and cylinder ID together. Unlike the neighbouring
            // setters, this procedure returns no RecordVersion.
            var cmd = "CREATE PROCEDURE [cylinders].[SetCylinderSideCLIQIdentity]   \r\n" +
                      "   @IDInstallation int,\r\n" +
                      "   @IDSystem int,\r\n" +
                      "   @IDCylinder int,\r\n" +
                      "    @Side TinyInt,\r\n" +
                      "   @CLIQIdentity_Group int,\r\n" +
                      "   @CLIQIdentity_ID int\r\n" +
                      "AS\r\n" +
                      "BEGIN\r\n" +
                      "   SET NOCOUNT OFF;\r\n\r\n" +
                      "    IF (@Side = 1)\r\n" +
                      "    BEGIN\r\n" +
                      "       UPDATE Cylinders SET \r\n" +
                      "            CLIQIdentityA_Group = @CLIQIdentity_Group,  \r\n" +
                      "          CLIQIdentityA_ID = @CLIQIdentity_ID        \r\n" +
                      "          WHERE \r\n" +
                      "             (IDInstallation = @IDInstallation) AND\r\n" +
                      "             (IDSystem = @IDSystem) AND\r\n" +
                      "             (ID = @IDCylinder)\r\n" +
                      "    END\r\n\r\n" +
                      "    IF (@Side = 2)\r\n" +
                      "    BEGIN\r\n" +
                      "       UPDATE Cylinders SET \r\n" +
                      "            CLIQIdentityB_Group = @CLIQIdentity_Group,  \r\n" +
                      "          CLIQIdentityB_ID = @CLIQIdentity_ID        \r\n" +
                      "          WHERE \r\n" +
                      "             (IDInstallation = @IDInstallation) AND\r\n" +
                      "             (IDSystem = @IDSystem) AND\r\n" +
                      "             (ID = @IDCylinder)\r\n" +
                      "    END\r\n" +
                      "   \r\n" +
                      "END;";

            // Blocks on the task; true or false is whatever the execute helper produced.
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
