using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    /// <summary>
    /// Update 10675
    /// </summary>
    public class Update10675 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // Computed once and cached. The result is stable for the same type name.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        /// <summary>
        /// Plugin detailed description.
        /// </summary>
        public override string Description => "Remote the IDInstallation from the stored procedure [downloaders].[GetDownloaderField]";

        /// <summary>
        /// Update version expected after applying the plugin.
        /// </summary>
        public override int SchemaVersion => 10675;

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
            // Any exception becomes a false result.
            try
            {
                // Returns false without executing when the connection cannot run a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The procedure must already exist because this is ALTER. Field numbers must match
                // those in SetDownloaderField. An unknown @IDField returns NULL beside
                // RecordVersion, and a missing @IDDownloader returns no row. Active is converted
                // to varchar(1), so it reads back as one character.
                string script =
@"ALTER PROCEDURE [downloaders].[GetDownloaderField] 
    @IDDownloader int,
    @IDField int 
AS
BEGIN
   SET NOCOUNT ON;
   SELECT 
      CASE @IDField
         WHEN 1 THEN Name
         WHEN 2 THEN Notes
         WHEN 3 THEN Convert(varchar(1), Active)
         WHEN 4 THEN Convert(varchar(15), Version_Major)
         WHEN 5 THEN Convert(varchar(15), Version_Minor)
         WHEN 6 THEN Convert(varchar(15), Version_Stamp)
               ELSE NULL
   END , RecordVersion FROM dbo.Downloaders  WHERE ID = @IDDownloader
END;";

                // The entire ALTER runs as its own batch.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, script);
                // Blocks until done. A fault is wrapped in an AggregateException and caught below.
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
