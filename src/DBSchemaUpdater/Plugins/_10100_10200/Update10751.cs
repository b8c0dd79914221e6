/*
 * Adds a clustered index on SerialNo to the SerialNoMarkingsRelations table, so its rows are
 * stored in serial-number order. The table must already exist, as created by Update10750. The
 * index is built by a single statement run through DatabaseUtils.ExecuteNonQuery, and the result
 * is awaited synchronously.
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
    public class Update10751 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Create the Index for the table SerialNoMarkingsRelations";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10751;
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
            // Every field is a value type, so the shallow copy gives the clone its own cached ID
            // and date.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The index is not declared UNIQUE, so several rows may share a SerialNo. A table
                // can hold only one clustered index, so this fails if one is already present, and
                // ApplyUpdate then returns false.
                string script = @"CREATE CLUSTERED INDEX [SerialNoMarkingsRelations_INDEX_SerialNo] ON [dbo].[SerialNoMarkingsRelations](SerialNo);";

                Task<bool> res = DatabaseUtils.ExecuteNonQuery(connection, script);
                res.Wait();
                return res.Result;
            }
            catch (Exception e)
            {
                return false;
            }
        }

    }
}
