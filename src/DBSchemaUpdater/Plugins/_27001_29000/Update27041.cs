
/*
 * Replaces the definition of customers.RestoreCustomerFromBackup so that the row it inserts into
 * Customers also takes StopProcessing from a new parameter. ApplyUpdate sends the whole ALTER
 * PROCEDURE text as one command and returns that command's result. The procedure inserts the ID
 * given by the caller rather than generating one, and SET NOCOUNT OFF keeps the affected-row count
 * in the reply.
 */
using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000 {
    /// <summary>
    /// Redefines customers.RestoreCustomerFromBackup so that it also writes StopProcessing. The
    /// Customers column must already exist (27033).
    /// </summary>
    public class Update27041 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        public override int SchemaVersion => 27041;

        public override string Description => "Update customers.RestoreCustomerFromBackup to support StopProcessing flag";

        /// <summary>
        /// ALTER PROCEDURE fails if the procedure does not exist yet. Callers passing parameters by
        /// position must now give all nineteen values, with StopProcessing last; the INSERT lists
        /// its columns in a different order, but each value is tied to its column by name in the
        /// VALUES list.
        /// </summary>
        public override bool ApplyUpdate(object connection) {
            return DatabaseUtils.ExecuteNonQuery(connection, SqlText).Result;
        }
        /// <summary>
        /// StopProcessing has no default here, so every caller must now pass it. A null Guid is
        /// replaced by a new one.
        /// </summary>
        private const string SqlText = @"
ALTER PROCEDURE [customers].[RestoreCustomerFromBackup]
    @ID int,
    @CustomerID nvarchar(36),
    @DisplayName nvarchar(255),
    @CustomerNumber nvarchar(255) = null,
    @Email nvarchar(100) = null,
    @MobilePhone varchar(16) = null,
    @PrivateEndUser tinyint,
    @Address1 nchar(50) = null,
    @Address2 nchar(50) = null,
    @City nchar(50) = null,
    @ZipCode char(50) = null,
    @State nchar(50) = null,
    @Country nchar(50) = null,
    @PrefixPhone varchar(10) = null,
    @DCS_ID int,
    @IDInstallation int,
    @RecordVersion int,
    @Guid uniqueidentifier = null,
    @StopProcessing bit
AS
BEGIN
    SET NOCOUNT OFF;

    DECLARE @MyGUID uniqueidentifier
    SET @MyGUID = newid()
    IF (@GUID IS NULL)
        SET @GUID =  @MyGUID

    INSERT INTO Customers
        (ID, CustomerID, DisplayName, Email, MobilePhone, DCS_ID, PrivateEndUser, Address1, Address2, City, ZipCode, State, Country, IDInstallation, PrefixPhone, RecordVersion, Guid, CustomerNumber, StopProcessing)
    VALUES 
        (@ID, @CustomerID, @DisplayName, @Email, @MobilePhone, @DCS_ID, @PrivateEndUser, @Address1, @Address2, @City, @ZipCode, @State, @Country, @IDInstallation, @PrefixPhone, @RecordVersion,@Guid, @CustomerNumber, @StopProcessing)
END;";
        /// <summary>
        /// The GUID input is the namespace-qualified type name, so renaming or moving the class
        /// changes it.
        /// </summary>
        public override System.Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update27041).ToString());
        public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2018, 4, 13);
        /// <summary>
        /// MemberwiseClone makes a shallow copy, including the base class's Applied and
        /// AppliedDateTime values.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() {
            return (IDatabaseUpdatePlugin) base.MemberwiseClone();
        }

        /// <summary>
        /// Both interface properties forward to the base class, so the interface and base views
        /// never hold separate state.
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
