/*
 * Adds four bit feature columns to the Firmwares table in one ALTER TABLE statement, run through
 * DatabaseUtils.ExecuteNonQuery with the usual readiness check, blocking wait and
 * exception-to-false handling.
 */
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

#region Using directives


#endregion

namespace DBSchemaUpdater.Plugins
{
    public class Update00241 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        // Methods
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        // Properties
        public override Guid ID => _Guid = _Guid != default ? _Guid : Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

        public override string Description => "Add some Feature fields in the firmware options";

        public override int SchemaVersion => 241;

        public override DateTime ReleaseDateTime => _ReleaseDateTime = _ReleaseDateTime != default ? _ReleaseDateTime : new DateTime(2014, 8, 12);

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!connection.IsConnectionReadyForExecuteACommand())
                {
                    return false;
                }

                // Each column is NOT NULL with a DEFAULT, which lets SQL Server add it to a table
                // that already has rows by filling those rows with the default: 1 for
                // Features_SupportSMB and 0 for the other three. If any of the four already
                // exists, the whole statement fails and none is added. The two string parts join
                // into one statement, and only the first needs interpolation for the table name.
                string strCommand = $"ALTER TABLE {DatabaseUtils.GetDBTableName("Firmwares")} ADD Features_SupportSMB bit NOT NULL DEFAULT 1, Features_Unreleased bit NOT NULL DEFAULT 0,\r\n" +
                    "Features_SupportSequenceLock BIT NOT NULL DEFAULT 0, Features_SupportDelayLockOptions bit NOT NULL DEFAULT 0;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        bool IDatabaseUpdatePlugin.Applied { get => Applied; set => Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => AppliedDateTime; set => AppliedDateTime = value; }

        // Fields
        Guid _Guid;
        DateTime _ReleaseDateTime;
    }

}
