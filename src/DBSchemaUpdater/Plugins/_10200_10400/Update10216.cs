/*
 * Drops the PublicID1, PublicID2, PublicID3 and Pickmarked columns from the RemotePDs table in a
 * single ALTER TABLE statement. The identity properties are cached on first read. ApplyUpdate
 * sends the statement only when the connection is reported ready, waits for it, and returns the
 * boolean outcome, or false on any exception.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10200_10400
{
    public class Update10216 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {

        #region Attributes

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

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
                return "Drop columns from RemotePDs table (PublicIDs and Pickmarked)";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10216;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 10, 19);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Update methods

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

                // The four columns are dropped together or not at all. If one is missing or still
                // referenced by a constraint or index, SQL Server rejects the whole statement.
                // Repeating the update after it has succeeded fails for the same reason.
                string CommandText = "ALTER TABLE RemotePDs DROP COLUMN PublicID1, PublicID2, PublicID3, Pickmarked;";
                Task<bool> AuxTask = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                // Blocks until the server answers. A faulted task throws here and is caught below.
                AuxTask.Wait();

                return AuxTask.Result;
            }
            catch
            {
                // The caller gets false and no further detail.
                return false;
            }
        }

        #endregion

    }
}
