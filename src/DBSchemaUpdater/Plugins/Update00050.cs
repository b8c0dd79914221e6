using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins
{
    /// <summary>
    /// Update50 fills PublicID1 of the mechanical positions with their ID
    /// </summary>
    public class Update00050 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    // The identifier is tied to the type name.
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
                return "Fill PublicID1 = ID Mechanical Positions";
            }
        }

        /// <summary>
        /// The version of the schema to which the instance upgrade.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 50;
            }
        }

        /// <summary>
        /// The release date time.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Lazily set once.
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
                // Early failure when the connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // Unconditional for all rows: a position with ID 5 gets PublicID1 5, and the other
                // public identifiers are left alone.
                var query = "UPDATE " + DatabaseUtils.GetDBTableName("MechanicalPositions") + " SET PublicID1 = ID;";

                // Waits so that success reflects the completed update.
                var result = DatabaseUtils.ExecuteNonQuery(connection, query);
                result.Wait();
                return result.Result;
            }
            catch (Exception)
            {
                // Any exception yields false.
                return false;
            }
        }
    }
}
