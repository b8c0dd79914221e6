/*
 * Adds three int ElectronicProductID columns to the Configuration table as the schema step with
 * SchemaVersion 382. The stored procedure in the SchemaVersion 383 step writes to these columns.
 * ApplyUpdate sends one ALTER TABLE batch and reports true or false.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00382 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Holds the empty Guid until ID is first read.
        /// </summary>
        Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Computed once from the full type name and then cached.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Adding cliqGo fields to the Configuration database";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 382;
            }
        }

        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 10, 28);

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy that includes whichever cached values are already filled.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }


        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unusable connection means no SQL is sent and the step fails.
                if (!(DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)))
                    return false;

                // The table name comes from GetDBTableName and is joined into the text directly.
                // Because the columns are NOT NULL with Default 0, existing rows are filled with 0
                // when they are added. Running the step again fails, since the columns already
                // exist.
                string cmd = string.Format(
                                                        "ALTER TABLE " + DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("Configuration") + " ADD " +
                                                        "CLIQGo_AAKeyElectronicProductID int NOT NULL Default 0, " +
                                                        "CLIQGo_KeyElectronicProductID int NOT NULL Default 0, " +
                                                        "CLIQGo_CylinderElectronicProductID int NOT NULL Default 0;"
                                                        );

                Task<bool> executeTask = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, cmd);
                // Waits for the batch so the returned bool is final.
                executeTask.Wait();
                return executeTask.Result;
            }
            catch
            {
                // Swallows every exception and reports false.
                return false;
            }
        }
    }
}
