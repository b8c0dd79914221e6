/*
 * Adds two int counters, NextMasterAAKeyHWUID and NextAAKeyHWUID, to the Counters table as the
 * schema step with SchemaVersion 385. The procedures created in the 386 and 387 steps read and
 * increment these columns. ApplyUpdate sends one ALTER TABLE batch and returns true or false.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00385 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Holds the empty Guid until ID is first read.
        /// </summary>
        Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Derived once from the full type name and cached.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add NextMasterAAKeyHWUID and NextAAKeyHWUID to the counters table";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 385;
            }
        }

        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 11, 3);

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy carrying any cached values.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }


        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false without sending SQL when the connection isn't ready.
                if (!(DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)))
                    return false;

                // {0} is replaced with the name from GetDBTableName. NOT NULL with a DEFAULT fills
                // existing rows, so each current Counters row starts with NextMasterAAKeyHWUID 3
                // and NextAAKeyHWUID 1, and those are the first values the counter procedures hand
                // out. A second run fails because the columns already exist.
                string cmd = string.Format(
                                                        "ALTER TABLE {0} ADD " +
                                                        "NextMasterAAKeyHWUID int not null DEFAULT 3, " +
                                                        "NextAAKeyHWUID int not null DEFAULT 1;",
                                                        DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("Counters")
                                                        );

                Task<bool> executeTask = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, cmd);
                // Waits for the batch so the returned bool reflects the finished ALTER.
                executeTask.Wait();
                return executeTask.Result;
            }
            catch
            {
                // Any exception is reported as false.
                return false;
            }
        }
    }
}
