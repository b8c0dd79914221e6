using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    /// <summary>
    /// Update 10679
    /// </summary>
    public class Update10679 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        /// Cached value of ID. The default (all-zero) Guid means it has not been computed yet.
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
            // The ID is built from the full type name, so a rename changes the ID and the update
            // would no longer match its applied record.
            get
            {
                // Computed once on first read. The same type name always yields the same Guid.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        /// <summary>
        /// Plugin detailed description.
        /// </summary>
        public override string Description => "Create Stored procedure [firmwares].[IsFirmwareUsedInPreselectedElectronicProducts]";

        /// <summary>
        /// Update version expected after applying the plugin.
        /// </summary>
        public override int SchemaVersion => 10679;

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
                // Built once on first read.
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 03, 02);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Plugin clone.
        /// </summary>
        /// <returns>Plugin Clone</returns>
        public IDatabaseUpdatePlugin Clone()
        {
            // This is a shallow copy that keeps the cached ID and release date.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Apply the update to the Admin dabatase.
        /// </summary>
        /// <param name="connection">Connection to the database.</param>
        /// <returns>True if the update has been successfully applied.</returns>
        public override bool ApplyUpdate(object connection)
        {
            // Any exception, including one from the waited task, makes the method return false.
            try
            {
                // Returns false without sending the script when the connection cannot run a
                // command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // This script is a CREATE, so it fails if the procedure already exists. The
                // procedure returns the count of electronicProducts rows whose ID equals any
                // preselected ID in Configuration and whose IDFirmware matches. Each scalar
                // subquery must return at most one row, or the query raises an error.
                string script =
@"CREATE Procedure [firmwares].[IsFirmwareUsedInPreselectedElectronicProducts]
   @IDFirmware Int = 0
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
   AND IDFirmware = @IDFirmware

   END;";

                // The whole CREATE PROCEDURE goes in one batch, as the server requires.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, script);
                // Blocks until the batch completes. A fault is wrapped in an AggregateException
                // and handled by the catch below.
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
