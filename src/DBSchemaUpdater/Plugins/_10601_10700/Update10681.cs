using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    /// <summary>
    /// Update 10681
    /// </summary>
    public class Update10681 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            // The ID is built from the full type name, so renaming this class or its namespace
            // gives a new ID. The update would then no longer match its applied record.
            get
            {
                // Computed on first read and cached. The same type name always yields the same
                // name-based Guid.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        /// <summary>
        /// Plugin detailed description.
        /// </summary>
        public override string Description => "Create Stored procedure [firmwares].[SetFirmwareField]";

        /// <summary>
        /// Update version expected after applying the plugin.
        /// </summary>
        public override int SchemaVersion => 10681;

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
                // Built once on first read. Later reads return the cached value.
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
            // This is a shallow copy, so the clone also copies the cached ID and release date.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Apply the update to the Admin dabatase.
        /// </summary>
        /// <param name="connection">Connection to the database.</param>
        /// <returns>True if the update has been successfully applied.</returns>
        public override bool ApplyUpdate(object connection)
        {
            // Any failure, including one wrapped by the task, is reported as false rather than
            // thrown.
            try
            {
                // If the connection cannot run a command, the update reports failure without
                // sending the script.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // This is CREATE, not ALTER. If the procedure already exists, the script fails and
                // the method returns false. Each CASE keeps the current column unless @IDField
                // selects it. An unmatched @IDField still raises RecordVersion by 1. If no row has
                // @IDFirmware, @TempTable stays empty and @NewRecordVersion keeps its NULL.
                string script =
@"CREATE PROCEDURE [firmwares].[SetFirmwareField] 
    @IDFirmware int,
    @IDField int,
    @FieldValue nvarchar(MAX),
   @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)   

   UPDATE Firmwares SET 
         Name = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Name END),
	 Version_Major = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Version_Major END),
         Version_Minor = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Version_Minor END),
         Version_Stamp = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE Version_Stamp END),   
         Notes = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Notes END),
         Active = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE Active END),
	 Features_Unreleased = (CASE WHEN @IDField = 7 THEN @FieldValue ELSE Features_Unreleased END),
	 Features_SupportCLIQGo = (CASE WHEN @IDField = 8 THEN @FieldValue ELSE Features_SupportCLIQGo END),
	 RecordVersion = RecordVersion + 1 
      OUTPUT INSERTED.RecordVersion INTO @TempTable
      WHERE ID = @IDFirmware

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
   
END;";

                // The script is sent as one batch, and CREATE PROCEDURE must be the only statement
                // in its batch.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, script);
                // Blocks until the batch finishes. A task fault surfaces as an AggregateException
                // and is caught below.
                task.Wait();

                // Reports the result of executing the script.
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
