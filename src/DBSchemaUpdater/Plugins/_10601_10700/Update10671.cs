using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    /// <summary>
    /// Update 10671
    /// </summary>
    public class Update10671 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            // Derived from the full type name, so renaming the type changes the ID and its applied
            // record.
            get
            {
                // Computed once and cached.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        /// <summary>
        /// Plugin detailed description.
        /// </summary>
        public override string Description => "ALTER PROCEDURE [firmwares].[GetElectronicKeysRangeBySystem]   add ListRecordVersion ";

        /// <summary>
        /// Update version expected after applying the plugin.
        /// </summary>
        public override int SchemaVersion => 10671;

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
                    _ReleaseDateTime = new DateTime(2016, 02, 29);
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
            // Any exception is returned as false.
            try
            {
                // Returns false without sending the script when the connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // Paging is 1-based and inclusive. For example, RangeFrom 1 and RangeTo 50 give
                // OFFSET 0 and FETCH 50. @Total is the full count of non-deleted keys for the
                // system. @ListRecordVersion falls back to 0 when no ListRecordVersion row is
                // found.
                string script =
@" ALTER PROCEDURE [electronicKeys].[GetElectronicKeysRangeBySystem] 
   @IDInstallation int = -1,
    @IDSystem int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT * FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) 
    ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND IDList = 9);
    IF @ListRecordVersion IS NULL SET @ListRecordVersion = 0 
END ;";
                // The script executes as one batch.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, script);
                // Blocks until completion. A fault arrives as an AggregateException and is caught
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
