/*
 * Schema step 10541 changes the PrivateNotes column of the Systems table to nvarchar(max) with a
 * single ALTER TABLE statement. The class supplies the same cached identity, version and release
 * date properties as the other steps. ApplyUpdate executes the statement on the given connection
 * and returns the command's bool result, or false on error.
 */
namespace DBSchemaUpdater.Plugins._10501_10600
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;


    public class Update10541 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid = default(Guid);

        public override Guid ID
        {
            get
            {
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
                return "Change the type of the field PrivateNotes to nvarchar";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10541;
            }
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Built only on the first read; later reads return the cached value.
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
                // An unready connection short-circuits to false before any SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // As in step 10540, the table is named without a schema and resolves against the
                // default schema of the connection user.
                string commandText = "ALTER TABLE Systems ALTER COLUMN PrivateNotes nvarchar(max);";
                var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Blocks until the command ends; any exception raised here becomes false in the
                // catch.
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
