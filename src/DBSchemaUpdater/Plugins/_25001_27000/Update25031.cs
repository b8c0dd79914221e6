/*
 * Schema step 25031 adds two integer columns, CLIQPreparationKeyBLEFirmwareID and
 * CLIQPreparationSystemKeyBLEFirmwareID, to the Configuration table. The next two steps expose
 * these columns through the CLIQ preparation get and set procedures. ApplyUpdate sends one ALTER
 * TABLE and returns its result, or false if anything throws.
 */
using System;
using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25031 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Only the zero Guid triggers creation, so once set the value never changes
                    // for this instance.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }
 
        public override string Description
        {
            get { return "ALTER TABLE Configuration Add CLIQPreparationKeyBLEFirmwareID, CLIQPreparationSystemKeyBLEFirmwareID"; }
        }

        public override int SchemaVersion
        {
            get { return 25031; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 3, 3);
                }
                return _ReleaseDateTime;
            }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            // The clone is returned through the interface type, so callers see only
            // IDatabaseUpdatePlugin members.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return Applied; }
            set { Applied = value; }
        }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return AppliedDateTime; }
            set { AppliedDateTime = value; }
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Both columns are added in a single ALTER statement, so either both are added or
                // neither is. NOT NULL DEFAULT 0 fills each existing row with 0 in both columns.
                // If either column already exists, the whole statement fails.
                string Command = @"ALTER TABLE Configuration Add CLIQPreparationKeyBLEFirmwareID int not null default 0, CLIQPreparationSystemKeyBLEFirmwareID int not null default 0;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, Command);
                // Any exception from the command surfaces here and is caught below as false.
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
