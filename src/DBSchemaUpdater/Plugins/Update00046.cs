using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins
{
    /// <summary>
    /// Update46 adds the public ID fields to the cylinders table
    /// </summary>
    public class Update00046 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cached identifier; default(Guid) marks it as unset.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// The globally unique identifier.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The same class always gives the same identifier.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        /// <summary>
        /// The description of the update
        /// </summary>
        public override string Description
        {
            get
            {
                return "Add publicID to cylinders";
            }
        }

        /// <summary>
        /// The version of the schema to which the instance upgrade.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 46;
            }
        }

        /// <summary>
        /// The release date time.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Lazy one-time assignment.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 22);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Clone this instance.
        /// </summary>
        /// <returns>The clone.</returns>
        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow clone of this step.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Applies the update to the received connection
        /// </summary>
        /// <returns><c>true</c>, if update was applied to the connection, <c>false</c> otherwise.</returns>
        /// <param name="connection">Connection.</param>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // No command on a connection that is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // Three NOT NULL columns with DEFAULT 0 are added in one statement, so existing
                // rows get 0 in each until version 52 copies ID into PublicID1. A second run fails
                // on the duplicate columns.
                var query = "ALTER TABLE " + DatabaseUtils.GetDBTableName("Cylinders") + " ADD PublicID1 int NOT NULL DEFAULT 0, PublicID2 int NOT NULL DEFAULT 0, PublicID3 int NOT NULL DEFAULT 0;";

                // Blocks until the schema change completes.
                var result = DatabaseUtils.ExecuteNonQuery(connection, query);
                result.Wait();
                return result.Result;
            }
            catch (Exception)
            {
                // Any error is reported as false.
                return false;
            }
        }
    }
}
