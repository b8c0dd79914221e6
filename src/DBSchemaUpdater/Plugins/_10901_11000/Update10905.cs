/*
 * Registers schema version 10905, which creates the [statistics] schema with a single CREATE
 * SCHEMA statement. Later steps that create objects in [statistics], such as the
 * GetSystemStatistics procedure in 10906, fail unless this step has already run.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update10905 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }

        public override string Description => "Create the statistics schema";

        public override int SchemaVersion => 10905;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 05, 04);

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
                    return false;


                // CREATE SCHEMA must be the first statement in its batch, so it is sent on its
                // own; it fails if [statistics] already exists.
                string Query = "CREATE SCHEMA [statistics];";

                Task<bool> querytask = DatabaseUtils.ExecuteNonQuery(connection, Query);
                querytask.Wait();
                return querytask.Result;
            }
            catch (Exception)
            {
                // A second run against a database that already has the schema therefore ends as
                // false, either from ExecuteNonQuery or through this catch.
                return false;
            }
        }
    }
}
