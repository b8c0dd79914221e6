/*
 * Redefines the [systemCounters].[CreateDefaultSystemCounters] stored procedure so the row it
 * inserts includes the NextKeyGroupHwGroup counter. The INSERT names that column, so it must
 * already exist in dbo.SystemCounters. ApplyUpdate checks the connection, runs the ALTER batch and
 * waits for it to complete. Any exception is reported as false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00474 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                // The default Guid marks the value as not yet computed. The first read derives it
                // from the full type name and stores it.
                if (this._Guid == default(Guid)) { this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()); }
                return this._Guid;
            }
        }
        public override string Description => "Modify the Stored Procedure [systemCounters].[CreateDefaultSystemCounters] to handle NextKeyGroupHwGroup";
        public override int SchemaVersion => 474;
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
                // ALTER PROCEDURE replaces the whole definition, so all existing parameters are
                // restated along with the new one. @NextKeyGroupHwGroup has no default, so every
                // caller of this procedure must now pass it. The INSERT column list and the VALUES
                // list pair up by position: the eleventh column, NextKeyGroupHwGroup, receives the
                // eleventh value, @NextKeyGroupHwGroup. Reordering one list alone would store
                // counters in the wrong columns.
                string sqlCommand =
                      "ALTER PROCEDURE [systemCounters].[CreateDefaultSystemCounters]\r\n" +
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
                      "   INSERT INTO dbo.SystemCounters(IDInstallation, IDSystem, NextIDMechanicalPosition, NextIDMechanicalKey, NextIDCylinder, NextIDKeyGroup, NextIDElectronicKey, NextIDRemotePD,\r\n" +
                      "                                                                NextIDLocalPD, NextIDCKey, NextKeyGroupHwGroup)\r\n" +
                      "   VALUES (@IDInstallation, @IDSystem, @NextIDMechanicalPosition, @NextIDMechanicalKey, @NextIDCylinder, @NextIDKeyGroup, @NextIDElectronicKey, @NextIDRemotePD,\r\n" +
                      "                                                                @NextIDLocalPD, @NextIDCKey, @NextKeyGroupHwGroup)\r\n" +
                      "END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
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
