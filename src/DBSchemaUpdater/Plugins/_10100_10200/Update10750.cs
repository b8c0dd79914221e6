/*
 * Adds the SerialNoMarkingsRelations table, which pairs an integer serial number with a marking
 * string. ApplyUpdate sends one CREATE TABLE statement through DatabaseUtils.ExecuteNonQuery,
 * waits for it and returns its success flag. The other members follow the same cached-ID and
 * fixed-release-date pattern as the other update steps here.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using System.Data.SqlClient;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using Utilities;
using TransceiverUtils;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10750 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get
            {
                if (_Guid == Guid.Empty)
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Create the table SerialNoMarkingsRelations";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10750;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == DateTime.MinValue)
                    _ReleaseDateTime = new DateTime(2016, 3, 22);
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

                // SerialNo is required while Marking may be NULL, and char(25) pads shorter values
                // with spaces. There is no existence check, so on a database that already has the
                // table the statement fails and ApplyUpdate returns false.
                string script = @"CREATE TABLE SerialNoMarkingsRelations (SerialNo Int Not Null, Marking char(25));";

                Task<bool> res = DatabaseUtils.ExecuteNonQuery(connection, script);
                res.Wait();
                return res.Result;
            }
            catch (Exception e)
            {
                // A failure of any kind becomes false.
                return false;
            }
        }
    }
}
