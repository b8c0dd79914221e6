/*
 * Registers schema version 10907, which adds a Deleted bit column to the systems table. The
 * CreateSystem procedure altered in 10908 inserts into this column, so this step has to run first.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update10907 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

        public override string Description => "Add the Deleted Flag to the Systems table";

        public override int SchemaVersion => 10907;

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
                
                // Adding a NOT NULL column to a table that already has rows works only because of
                // the default: existing systems get Deleted = 0. The statement fails if the column
                // already exists.
                string Query = "alter table systems Add Deleted bit not null default (0);";
               

                Task<bool> querytask = DatabaseUtils.ExecuteNonQuery(connection, Query);
                querytask.Wait();
                return querytask.Result;
            }
            catch (Exception)
            {
                // That failure, like any other exception, becomes false.
                return false;
            }
        }
    }
}
