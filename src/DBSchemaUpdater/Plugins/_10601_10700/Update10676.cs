using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    /// <summary>
    /// Update 10676
    /// </summary>
    public class Update10676 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            // The ID depends on the full type name, so a rename gives a new ID and the update
            // stops matching its applied record.
            get
            {
                // Lazily computed and cached. Repeated reads give the same Guid.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        /// <summary>
        /// Plugin detailed description.
        /// </summary>
        public override string Description => "Remote the IDInstallation from the stored procedure [downloaders].[SetDownloaderField]";

        /// <summary>
        /// Update version expected after applying the plugin.
        /// </summary>
        public override int SchemaVersion => 10676;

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
            // This is a shallow copy that carries over the cached ID and release date.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Apply the update to the Admin dabatase.
        /// </summary>
        /// <param name="connection">Connection to the database.</param>
        /// <returns>True if the update has been successfully applied.</returns>
        public override bool ApplyUpdate(object connection)
        {
            // Failures are turned into a false result instead of propagating.
            try
            {
                // Skips the script and reports failure when the connection cannot run a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // This script uses ALTER, so the procedure must already exist. The field numbers
                // here (1 Name, 2 Notes, 3 Active, 4–6 version parts) must stay aligned with
                // GetDownloaderField. An unmatched @IDField still raises RecordVersion by 1. If no
                // row matches, @NewRecordVersion stays NULL.
                string script =
@"ALTER PROCEDURE [downloaders].[SetDownloaderField] 
    @IDDownloader int,
    @IDField int,
    @FieldValue nvarchar(MAX),
   @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)   

   UPDATE Downloaders SET 
         Name = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Name END),
         Notes = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Notes END),
         Active = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Active END),
	 Version_Major = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE Version_Major END),
         Version_Minor = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Version_Minor END),
         Version_Stamp = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE Version_Stamp END),         
	 RecordVersion = RecordVersion + 1 
      OUTPUT INSERTED.RecordVersion INTO @TempTable
      WHERE ID = @IDDownloader

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
   
END;";

                // Sent as one batch, since ALTER PROCEDURE must stand alone in its batch.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, script);
                // Blocks for completion. A fault arrives as an AggregateException and is caught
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
