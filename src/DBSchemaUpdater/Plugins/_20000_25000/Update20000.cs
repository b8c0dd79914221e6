/*
 * Adds the RecordVersion and BinarySize integer columns to Bootloaders, seeding rows already in
 * the table with 0, and then removes the temporary defaults. The identity properties and Applied
 * forwarding follow the same pattern as the other update steps, and ApplyUpdate returns false both
 * when the connection is not ready and when anything throws.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._20000_25000
{
    public class Update20000 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        private DateTime _ReleaseDateTime;

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }
            set
            {
                base.Applied = value;
            }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }
            set
            {
                base.AppliedDateTime = value;
            }
        }

        public override Guid ID
        {
            get
            {
                // The ID is computed on first read from GuidUtils.DnsNamespace and the full type
                // name, e.g. DBSchemaUpdater.Plugins._20000_25000.Update20000, then cached in
                // _Guid.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Update the Bootloaders Table with some more fields";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 20000;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 23);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone is a shallow copy that also takes the base class fields, so the
            // clone starts with the same Applied state and cached values.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // Both columns are added in one ALTER statement, so if it errors neither column is
                // added. Rerunning after success fails because the columns already exist. The
                // defaults only fill the rows already there and are dropped again.
                string stringCommand = @"ALTER TABLE Bootloaders Add RecordVersion Int Not Null CONSTRAINT DF_Bootloaders_RecordVersion DEFAULT 0, BinarySize Int not null CONSTRAINT DF_Bootloaders_BinarySize DEFAULT 0;
ALTER TABLE Bootloaders DROP CONSTRAINT DF_Bootloaders_RecordVersion, DF_Bootloaders_BinarySize;";
                // The constraints are named in the ADD clause so the DROP CONSTRAINT in the same
                // command can find them; once they are dropped, every insert into Bootloaders must
                // supply RecordVersion and BinarySize because both columns stay NOT NULL.
                Task<bool> taskToReturnQuery = DatabaseUtils.ExecuteNonQuery(connection, stringCommand);
                // The blocking wait makes the step synchronous, and a faulted task throws an
                // AggregateException here that the catch turns into false.
                taskToReturnQuery.Wait();
                return taskToReturnQuery.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
