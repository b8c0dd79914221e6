/*
 * Schema step 25027 adds the DefaultLicenseSettings_Years column to the Configuration table. The
 * metadata properties identify the step, and ApplyUpdate runs a single ALTER TABLE and reports
 * success as a bool. The explicit Applied and AppliedDateTime members forward to the base class,
 * so code holding only the interface can record the outcome. The procedures created in Update25028
 * and Update25029 read and write this column.
 */
using System;
using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25027 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Backing field for ID. The zero Guid means the ID has not been computed yet.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The input is the full type name, so renaming the class or moving it to
                    // another namespace changes the ID this step reports.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }
 
        public override string Description
        {
            get { return "Add DefaultLicenseSettings_Years column to Configuration"; }
        }

        public override int SchemaVersion
        {
            get { return 25027; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 3, 2);
                }
                return _ReleaseDateTime;
            }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy of every field, including the cached ID and
            // release date.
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

                // NOT NULL with DEFAULT 0 gives every existing Configuration row the value 0.
                // Without the default, the ALTER would fail on a table that already has rows. A
                // second run fails because the column already exists.
                string Command = @"ALTER TABLE Configuration Add DefaultLicenseSettings_Years tinyint not null default 0;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, Command);
                // Blocks until the command finishes. A faulted task throws here, and the catch
                // turns that into false, so callers get no exception detail.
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
