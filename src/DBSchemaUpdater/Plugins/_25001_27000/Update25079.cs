using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    /// <summary>
    /// Update value for system time zone.
    /// </summary>
    public class Update25079 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields

        /// <summary>
        /// Every row in Systems is updated because there is no WHERE clause. The ELSE branch writes
        /// each value back unchanged, so rows with other zone names keep their value. Running the
        /// step again changes nothing further, because the replacement names are not in either IN
        /// list.
        /// </summary>
        private const string UpdateCode = @" UPDATE [Systems]
SET SystemTimeZone = 
(
	CASE WHEN SystemTimeZone IN ('Asia/Riyadh87', 'Asia/Riyadh88', 'Asia/Riyadh89', 'Mideast/Riyadh87', 'Mideast/Riyadh88', 'Mideast/Riyadh89') THEN 'Asia/Riyadh'
		 WHEN SystemTimeZone IN ('SystemV/HST10') THEN 'US/Hawaii'
		 ELSE SystemTimeZone
	END
)";

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Plugin ID.
        /// </summary>
        public override Guid ID => GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update25079).ToString());

        /// <summary>
        /// Plugin description.
        /// </summary>
        public override string Description => "UPDATE Systems.SystemTimeZone";

        /// <summary>
        /// Database schema version.
        /// </summary>
        public override int SchemaVersion => 25079;

        /// <summary>
        /// Plugin release date and time.
        /// </summary>
        public override DateTime ReleaseDateTime => new DateTime(2017, 10, 20);

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Clones the current entity.
        /// </summary>
        /// <returns>Cloned entity</returns>
        public new IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy; the plugin has no instance state of its own, so the clone behaves the
            // same as the original.
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        /// <summary>
        /// Apply update for plugin.
        /// </summary>
        /// <param name="connection">Connection to database.</param>
        /// <returns>Result of applying update.</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // The update is skipped and reported as failed when the connection cannot run a
                // command, rather than letting ExecuteNonQuery raise.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Result makes the call wait until the command completes before returning its
                // success flag.
                return DatabaseUtils.ExecuteNonQuery(connection: connection, commandString: UpdateCode).Result;
            }
            catch
            {
                // Any exception, including one thrown while checking the connection, is reported
                // as a failed update instead of being passed to the caller.
                return false;
            }
        }

        #endregion Public Methods
    }
}
