namespace DBSchemaUpdater.Plugins._15001_15099
{
    using System;

    using DBSchemaUpdater.Utils;
    using DBSchemaUpdater.Utils.Misc;

    using DBSchemaUpdaterCommon;

    using Interfaces.Entities.AdminTool;

    /// <summary>
    /// The update 15090.
    /// </summary>
    public class Update15090 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // Cached on first read and derived from the type name.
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
                // This text only describes the step; the SQL below is what runs.
                return @"CREATE STORE PROCEDURE [resellers].[RestoreResellerFromBackup]";
            }
        }

        /// <summary>
        /// Gets the schema version.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                // The first of the restore steps in this release; installations (15091) carry an
                // IDReseller.
                return 15090;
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
            // A shallow copy sharing the cached fields.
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
                // Returns false without SQL when the connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Only ID and ResellerID have defaults; the other fields, including RecordVersion
                // and Guid, must be passed. After the insert, the procedure returns the row or
                // rows whose ID equals @ID, so a caller can read back the stored record. Creation
                // fails, and the step returns false, if the procedure already exists.
                const string CmdText = @"CREATE PROCEDURE [resellers].[RestoreResellerFromBackup]
    @ID int = 0,
   @ResellerID varchar(36) = null,
    @DisplayName nvarchar(255),
    @ActivationCode varchar(255),
   @Email varchar(100), 
   @MobilePhone varchar(16),
    @PrefixPhone varchar(10),
    @RecordVersion int,
    @Guid uniqueidentifier
AS
BEGIN
   SET NOCOUNT OFF;
  
    INSERT INTO dbo.Resellers (ID, ResellerID, DisplayName, ActivationCode, Email, MobilePhone, PrefixPhone, RecordVersion, Guid) 
   VALUES (@ID, @ResellerID, @DisplayName, @ActivationCode, @Email, @MobilePhone, @PrefixPhone, @RecordVersion, @Guid)                              

    SELECT * FROM Resellers WHERE (ID = @ID)

END ;";


                var task = DatabaseUtils.ExecuteNonQuery(connection, CmdText);
                // Blocks until the command completes.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Any exception becomes false.
                return false;
            }
        }
    }
}
