/*
 * Adds three integer product ID columns to the Configuration table as one schema step. ApplyUpdate
 * checks the connection, builds a single ALTER TABLE statement around the table name that
 * GetDBTableName returns, runs it through ExecuteNonQuery and blocks until it finishes. ID and
 * ReleaseDateTime are computed in their getters on first read and then cached in the two fields.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._501_600
{
    /// <summary>
    /// Schema step 580: adds three product ID columns to the Configuration table.
    /// </summary>
    public class Update00580 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Variables
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion

        #region Public Properties
        public override Guid ID
        {
            get
            {
                // The ID is built from the namespace and the full type name, then kept in _Guid.
                // An empty Guid means it has not been computed yet, and the same type name always
                // leads to the same input.
                if(_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description { get { return "Adding CKeyElectronicProductID, DynamicKeyElectronicProductID And CylinderElectronicProductID fields to the Configuration database"; } }

        public override int SchemaVersion { get { return 580; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // The date is a constant. Caching it in _ReleaseDateTime only avoids building it
                // again on later reads.
                if(_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 1, 20);
                }
                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Public Methods
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // NOT NULL with Default 0 fills existing rows with 0, so the add succeeds on a
                // populated table. Running it twice fails because the columns already exist.
                var updateStatement =
@"ALTER TABLE " + DatabaseUtils.GetDBTableName("Configuration") + " ADD CKeyElectronicProductID int NOT NULL Default 0, " +
"DynamicKeyElectronicProductID int NOT NULL Default 0, CylinderElectronicProductID int NOT NULL Default 0;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, updateStatement);
                task.Wait();
                // Result is read only after Wait, so it does not block here. A false from
                // ExecuteNonQuery and an exception both end as false.
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
