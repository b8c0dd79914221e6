using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    /// <summary>
    /// Update 10673
    /// </summary>
    public class Update10673 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            // Derived from the full type name, so renaming the type changes the ID.
            get
            {
                // Computed lazily and then reused.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        /// <summary>
        /// Plugin detailed description.
        /// </summary>
        public override string Description => "Create Stored procedure [downloaders].[IsDownloaderUsedInPreselectedElectronicProducts]";

        /// <summary>
        /// Update version expected after applying the plugin.
        /// </summary>
        public override int SchemaVersion => 10673;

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
            // This is a shallow copy that keeps the cached fields.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Apply the update to the Admin dabatase.
        /// </summary>
        /// <param name="connection">Connection to the database.</param>
        /// <returns>True if the update has been successfully applied.</returns>
        public override bool ApplyUpdate(object connection)
        {
            // Any failure becomes false.
            try
            {
                // Returns false without executing when the connection cannot run a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // This script is a CREATE, so it fails if the procedure already exists. The
                // procedure counts electronicProducts rows whose ID equals any preselected ID in
                // Configuration and whose IDDownloader matches. Callers must use the procedure
                // name exactly as written in this script.
                string script =
@"CREATE Procedure [downloaders].[IsDonwloaderUsedInPreselectedElectronicProducts]
   @IDDownloader Int = 0
AS
BEGIN
   SET NOCOUNT ON;
   
   Select Count(1) from electronicProducts WHERE 
   ((ID = (SELECT PreselectedCLIQGo_KeyElectronicProductID FROM Configuration))
   OR (ID = (SELECT PreselectedCLIQGo_CylinderElectronicProductID FROM Configuration))
   OR (ID = (SELECT PreselectedCKeyElectronicProductID FROM Configuration))
   OR (ID = (SELECT PreselectedDynamicKeyElectronicProductID FROM Configuration))
   OR (ID = (SELECT PreselectedCylinderElectronicProductID FROM Configuration))
   OR (ID = (SELECT PreselectedNormalKeyElectronicProductID FROM Configuration))
   OR (ID = (SELECT PreselectedAAKeyElectronicProductID FROM Configuration)))
   AND IDDownloader = @IDDownloader

   END;";
                // The script is sent as one batch.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, script);
                // Blocks until completion. A fault is wrapped in an AggregateException and caught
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
