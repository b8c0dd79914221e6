/*
 * Schema step 10540 changes the Notes column of the Systems table to nvarchar(max) with one ALTER
 * TABLE statement. The plugin exposes a cached ID, a schema version and a release date.
 * ApplyUpdate runs the statement on the supplied connection and returns false instead of throwing
 * when anything fails.
 */
namespace DBSchemaUpdater.Plugins._10501_10600
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;


    public class Update10540 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid = default(Guid);

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Computed once from the full type name and kept in _Guid for later reads.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Change the type of the Notes field of the systems table";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10540;
            }
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 2, 1);
                }

                return _ReleaseDateTime;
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
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The table is named without a schema, so it resolves through the default schema
                // of the connection's user. GetSystemField later returns this column as field 10.
                string commandText = "ALTER TABLE Systems ALTER COLUMN Notes nvarchar(Max);";
                var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Waits for completion; an error while waiting is turned into false by the catch.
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
