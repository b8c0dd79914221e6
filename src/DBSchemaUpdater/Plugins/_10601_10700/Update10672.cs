using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    /// <summary>
    /// Update 10672
    /// </summary>
    public class Update10672 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            // Derived from the full type name, so a rename changes the ID.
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
        public override string Description => "ALTER PROCEDURE [firmwares].[GetElectronicKeysRangeByKeyGroup]   add ListRecordVersion ";

        /// <summary>
        /// Update version expected after applying the plugin.
        /// </summary>
        public override int SchemaVersion => 10672;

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
            // This is a shallow copy that carries over the cached values.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Apply the update to the Admin dabatase.
        /// </summary>
        /// <param name="connection">Connection to the database.</param>
        /// <returns>True if the update has been successfully applied.</returns>
        public override bool ApplyUpdate(object connection)
        {
            // Exceptions become a false result.
            try
            {
                // Returns false without executing when the connection cannot run a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // RangeFrom and RangeTo are 1-based and inclusive. For example, 11 and 20 skip 10
                // rows and fetch 10. @Total counts every non-deleted key in the group, whatever
                // the range. @ListRecordVersion becomes 0 when no ListRecordVersion row exists.
                string script =
@" ALTER PROCEDURE [electronicKeys].[GetElectronicKeysRangeByKeyGroup] 
   @IDInstallation int = -1,
    @IDSystem int = -1,
    @IDKeyGroup int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT * FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (IDKeyGroup = @IDKeyGroup) And (Deleted = 0) 
    ORDER BY IDInstallation, IDSystem, IDKeyGroup, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (IDKeyGroup = @IDKeyGroup) AND (Deleted = 0));
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND IDList = 9);
    IF @ListRecordVersion IS NULL SET @ListRecordVersion = 0 
END ;";
                // The whole ALTER is sent as a single batch.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, script);
                // Blocks until done. A fault is wrapped in an AggregateException and caught below.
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
