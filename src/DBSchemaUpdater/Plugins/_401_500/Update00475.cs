/*
 * Redefines the [systemCounters].[UpdateSystemCounters] stored procedure so that it also writes
 * the NextKeyGroupHwGroup counter. The procedure updates the counter row selected by the
 * installation and system IDs. ApplyUpdate checks the connection and runs the ALTER batch
 * synchronously. It returns false on any exception.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00475 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                // The first read computes the ID from the full type name and caches it in _Guid;
                // later reads reuse the cached value.
                if (this._Guid == default(Guid)) { this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()); }
                return this._Guid;
            }
        }
        public override string Description => "Add the [systemCounters].[UpdateSystemCounters] stored procedure";
        public override int SchemaVersion => 475;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime)) { this._ReleaseDateTime = new DateTime(2014, 11, 7); }
                return this._ReleaseDateTime;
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
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // ALTER PROCEDURE needs the procedure to exist already and replaces its whole
                // definition. Every counter column is assigned on each call, so a caller changing
                // one counter must still pass the current values of the others. For example,
                // passing 0 for @NextIDCylinder while changing only @NextKeyGroupHwGroup would
                // reset NextIDCylinder to 0. The WHERE clause matches on both IDInstallation and
                // IDSystem; if no row matches, nothing changes and no error is raised.
                string sqlCommand =
                      "ALTER PROCEDURE [systemCounters].[UpdateSystemCounters]\r\n" +
                      "   @IDInstallation int,\r\n" +
                      "   @IDSystem int,\r\n" +
                      "   @NextIDMechanicalPosition int,\r\n" +
                      "   @NextIDMechanicalKey int,\r\n" +
                      "   @NextIDCylinder int,\r\n" +
                      "    @NextIDKeyGroup int,\r\n" +
                      "    @NextIDElectronicKey int,\r\n" +
                      "    @NextIDRemotePD int,\r\n" +
                      "    @NextIDLocalPD int,\r\n" +
                      "    @NextIDCKey int,\r\n" +
                      "    @NextKeyGroupHwGroup int\r\n" +
                      "AS\r\n" +
                      "BEGIN\r\n" +
                      "   SET NOCOUNT ON;\r\n" +
                      "   UPDATE dbo.SystemCounters SET\r\n" +
                      "        NextIDMechanicalPosition = @NextIDMechanicalPosition, \r\n" +
                      "        NextIDMechanicalKey = @NextIDMechanicalKey , \r\n" +
                      "        NextIDCylinder =@NextIDCylinder , \r\n" +
                      "        NextIDKeyGroup = @NextIDKeyGroup, \r\n" +
                      "        NextIDElectronicKey = @NextIDElectronicKey, \r\n" +
                      "        NextIDRemotePD = @NextIDRemotePD,\r\n" +
                      "        NextIDLocalPD = @NextIDLocalPD,\r\n" +
                      "        NextIDCKey = @NextIDCKey,\r\n" +
                      "        NextKeyGroupHwGroup = @NextKeyGroupHwGroup\r\n" +
                      "   WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)\r\n" +
                      "END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                // Blocks until the batch completes. An exception from the task surfaces here and
                // is caught below.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

    }
}
