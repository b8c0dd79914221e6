namespace DBSchemaUpdater.Plugins._15001_15099
{
    using System;

    using DBSchemaUpdater.Utils;
    using DBSchemaUpdater.Utils.Misc;

    using DBSchemaUpdaterCommon;

    using Interfaces.Entities.AdminTool;

    /// <summary>
    /// The update 15096.
    /// </summary>
    public class Update15096 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// The _guid.
        /// </summary>
        private Guid _Guid;

        /// <summary>
        /// The _release date time.
        /// </summary>
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Gets the unique plugin ID, which contains the information about the release
        /// </summary>
        public override Guid ID
        {
            get
            {
                // Cached on first read; the value comes from the type name, so it is stable for
                // this class.
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public override string Description
        {
            get
            {
                // This text is only a description; the SQL that runs is in ApplyUpdate.
                return @"CREATE PROCEDURE [backupRequests].[GetRestoringSystemInformation] ";
            }
        }

        /// <summary>
        /// Gets the schema version.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                // This step precedes 15097, which creates the Set procedure for the same progress
                // columns.
                return 15096;
            }
        }

        /// <summary>
        /// Gets the release date time.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    // Set once on first read; the zero DateTime means unset.
                    this._ReleaseDateTime = new DateTime(2016, 10, 11);
                }

                return this._ReleaseDateTime;
            }
        }

        /// <summary>
        /// Makes a copy of the plugin
        /// </summary>
        /// <returns>
        /// The clone.
        /// </returns>
        public IDatabaseUpdatePlugin Clone()
        {
            // A shallow copy that shares the already cached ID and release date.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Applies the schema update.
        /// </summary>
        /// <param name="connection">
        /// The connection.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unusable connection makes the step report not applied without sending SQL.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Only rows with RequestType 2 are returned, so other request types with the same
                // CYMENEX are ignored. With CYMENEX omitted, the match is against the empty string. The
                // create fails, and the step returns false, if the procedure already exists.
                const string CmdText = @"CREATE PROCEDURE [backupRequests].[GetRestoringSystemInformation]
    @CYMENEX char(15) = ''
AS    
BEGIN
    SET NOCOUNT OFF;

    SELECT * From dbo.BackupRequests WHERE (CYMENEX = @CYMENEX) AND RequestType = 2
   END;";


                var task = DatabaseUtils.ExecuteNonQuery(connection, CmdText);
                // Waits for the command so that Result is read only after completion.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Any error, including one raised from the task, becomes a false result.
                return false;
            }
        }
    }
}
