
/*
 * Replaces the definition of users.RestoreUserFromBackup so that the row it inserts into dbo.Users
 * also carries StopProcessing. ApplyUpdate sends the ALTER PROCEDURE text as a single command and
 * returns that command's result. The procedure inserts the caller's ID as given, and because every
 * parameter has a default, callers that omit the new parameter still run.
 */
using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000 {
    /// <summary>
    /// Redefines users.RestoreUserFromBackup so that it also writes the StopProcessing flag. The
    /// Users column must already exist (27035).
    /// </summary>
    public class Update27042 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        public override int SchemaVersion => 27042;

        public override string Description => "Update customers.RestoreUserFromBackup to support StopProcessing flag";

        /// <summary>
        /// ALTER PROCEDURE needs the procedure to exist already, and the new text replaces the
        /// whole body, so every column the procedure should write must be listed here.
        /// RecordVersion and IDKey appear in a different order in the parameters than in the column
        /// list, but the VALUES list follows the column list, so each value lands in its own
        /// column.
        /// </summary>
        public override bool ApplyUpdate(object connection) {
            return DatabaseUtils.ExecuteNonQuery(connection, SqlText).Result;
        }
        /// <summary>
        /// Every parameter has a default, and StopProcessing defaults to 0. A null Guid is replaced
        /// by a new one, and the working system columns are always restored as 0.
        /// </summary>
        private const string SqlText = @"
ALTER PROCEDURE [users].[RestoreUserFromBackup]
 @IDInstallation int = 0,
 @Username nchar(50) = null,
 @ID int = 0,
 @Titulation nchar(5) = null,
 @FirstName nchar(20) = null,
 @MiddleName nchar(20) = null,
 @Surname nchar(40) = null,
 @Suffix nchar(20) = null, 
 @UserType tinyint = 0,
 @UserImage varbinary(MAX) = null,
 @ContactInformation varbinary(4500) = null,
 @Active bit = 0,
 @LoggedIn bit = 0,
 @Notes text = null,
 @UserLanguage  nchar(2) = null,
 @IDKey int = 0,
 @RecordVersion int = 0,
 @Deleted bit = 0,
 @HasReadEULA bit = 0,
 @Guid uniqueidentifier = null,
 @StopProcessing bit = 0
AS
BEGIN
 SET NOCOUNT OFF;
    DECLARE @MyGUID uniqueidentifier
    SET @MyGUID = newid()
    IF (@GUID IS NULL)
        SET @GUID =  @MyGUID

   INSERT INTO dbo.Users (IDInstallation, ID, Username, Titulation, FirstName, MiddleName, Surname, Suffix, UserType, UserImage, ContactInformation, Active, LoggedIn, Notes, UserLanguage, RecordVersion, IDKey, WorkingSystemIDInstallation, WorkingSystemIDSystem, Deleted, HasReadEULA, Guid, StopProcessing)
   VALUES (@IDInstallation, @ID, @Username, @Titulation, @FirstName, @MiddleName, @Surname, @Suffix, @UserType, @UserImage, @ContactInformation, @Active, @LoggedIn, @Notes, @UserLanguage, @RecordVersion, @IDKey, 0, 0, @Deleted, @HasReadEULA, @Guid, @StopProcessing)
END;";
        /// <summary>
        /// The GUID input is the namespace-qualified type name, so renaming or moving the class
        /// changes it.
        /// </summary>
        public override System.Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update27042).ToString());
        public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2018, 4, 16);
        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone starts with the same Applied and
        /// AppliedDateTime as this instance.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() {
            return (IDatabaseUpdatePlugin) base.MemberwiseClone();
        }

        /// <summary>
        /// Both interface properties read and write the base class members, keeping a single copy
        /// of the applied state.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied {
            get => base.Applied;
            set => base.Applied = value;
        }

        System.DateTime IDatabaseUpdatePlugin.AppliedDateTime {
            get => base.AppliedDateTime;
            set => base.AppliedDateTime = value;
        }
    }
}
