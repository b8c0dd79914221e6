using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    /// <summary>
    /// Update 10674
    /// </summary>
    public class Update10674 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region IDatabaseUpdatePlugin members

        /// <summary>
        /// See <see cref="IDatabaseUpdatePlugin.Applied"/>.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied { get => Applied; set => Applied = value; }

        /// <summary>
        /// See <see cref="IDatabaseUpdatePlugin.AppliedDateTime"/>.
        /// </summary>
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => AppliedDateTime; set => AppliedDateTime = value; }

        #endregion
        #region DatabaseUpdatePluginBase members
        /// <summary>
        /// Cached value of ID. The all-zero Guid means it has not been computed yet.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Plugin unique identifier.
        /// <details>
        /// <para>Used as virtual key to control the applied updates.</para>
        /// <para>Generated as a namespace Version 5 name-based UUID.</para>
        /// </details>
        /// </summary>
        public override Guid ID
        {
            // Derived from the full type name, so a rename changes the ID and the applied-update
            // match.
            get
            {
                // Computed once on first read and cached.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        /// <summary>
        /// Plugin detailed description.
        /// </summary>
        public override string Description => "Remote the IDInstallation from the stored procedure [downloaders].[GetDownloaderbyID]";

        /// <summary>
        /// Update version expected after applying the plugin.
        /// </summary>
        public override int SchemaVersion => 10674;

        /// <summary>
        /// Cached release date. The default DateTime means it has not been set yet.
        /// </summary>
        private DateTime _ReleaseDateTime;
        /// <summary>
        /// Update release date time.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Set once on first read.
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 03, 01);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Plugin clone.
        /// </summary>
        /// <returns>Plugin Clone</returns>
        public IDatabaseUpdatePlugin Clone()
        {
            // This is a shallow copy that includes the cached ID and release date.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Apply the update to the Admin dabatase.
        /// </summary>
        /// <param name="connection">Connection to the database.</param>
        /// <returns>True if the update has been successfully applied.</returns>
        public override bool ApplyUpdate(object connection)
        {
            // Exceptions are reported as false.
            try
            {
                // Returns false without sending the script when the connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // This is an ALTER, so the procedure must already exist. With the default @ID of
                // 0, the procedure returns only rows whose ID is 0. NOCOUNT OFF leaves row-count
                // messages enabled.
                string script =
@"ALTER PROCEDURE [downloaders].[GetDownloaderByID]
@ID int = 0
AS
BEGIN
SET NOCOUNT OFF;
   SELECT * FROM dbo.Downloaders WHERE (ID = @ID) 
END;";

                // The script runs as a single batch.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, script);
                // Blocks for completion. A fault surfaces as an AggregateException and is caught
                // below.
                task.Wait();

                // Returns whether the script executed.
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
