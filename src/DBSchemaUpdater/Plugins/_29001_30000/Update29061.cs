/*
 * Updates the `[aaKeys].[CreateNewAAKey]` stored procedure by running a stored `ALTER PROCEDURE`
 * script on the connection the updater passes to `ApplyUpdate`. The script goes to
 * `DatabaseUtils.ExecuteNonQuery`, and the method blocks on its `Result` to return a boolean. `ID`
 * is built by `GuidUtils.Create` from `GuidUtils.DnsNamespace` and the type's full name, and is
 * assigned once when the instance is created. `SchemaVersion` 29061 and `ReleaseDateTime` identify
 * this step. `ApplyUpdate` has no try/catch, so any exception raised while running the command or
 * reading `Result` reaches the caller rather than becoming false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    /// <summary>
    /// Change Marking parameter form nchar to varchar in [aaKeys].[CreateNewAAKey] stored procedure
    /// </summary>
    public class Update29061 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Public Methods

        /// <summary>
        /// Clones the current entity.
        /// </summary>
        /// <returns>Cloned entity</returns>
        public new IDatabaseUpdatePlugin Clone()
        {
            // `MemberwiseClone` makes a shallow copy: value fields are copied, and reference
            // fields point to the same objects as the original. Because the method is declared
            // with `new`, it hides rather than overrides any inherited `Clone`. Which version runs
            // therefore depends on the static type of the reference it is called through.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        #endregion Public Methods

        #region Private Fields

        private const string AlterCreateNewAAKey = @"ALTER PROCEDURE [aaKeys].[CreateNewAAKey]
    @NewAAKeyID int = 0,
    @AACompanyCode tinyint = 0,
    @Name nvarchar(100) = '',
    @Marking varchar(25) = '',
    @AlternativeMarking nvarchar(25) = '',
    @Notes nvarchar(max) = '',
    @KeyType tinyint = 0,
    @KeyMode tinyint = 0,
    @Deleted bit = 0,
    @CLIQIdentity_Group int = 0,
    @CLIQIdentity_ID int = 0,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
    @IDInstallation int = 0,
    @ProgrammingInfo_Hardware_CompVersion int = 0,
    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Lot char(6) = '',
    @ProgrammingInfo_Wafer_Number int = 0,
    @ProgrammingInfo_Wafer_CoordinateX int = 0,
    @ProgrammingInfo_Wafer_CoordinateY int = 0,
    @ProgrammingInfo_Options_AA varbinary(8) = 0x0000000000000000,
    @ProgrammingInfo_Options_C varbinary(8) = 0x0000000000000000,
    @ProgrammingInfo_Firmware_DownloadedStatus tinyint = 1,
    @ProgrammingInfo_Firmware_BoardFCode tinyint = 0,
    @ProgrammingInfo_Firmware_BoardAACode tinyint = 0,
    @ProgrammingInfo_Firmware_BoardFlavorCode int = 0,
    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint = 0,
    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint = 0,
    @ProgrammingInfo_Firmware_BoardStamp int = 0,
    @Lockings tinyint = 16,
    @Active bit = 1,
    @IDUser int = 0
AS
BEGIN
    SET NOCOUNT OFF;

    INSERT INTO AAKeys (ID, AACompanyCode, Name, Marking, AlternativeMarking, Notes, KeyType, KeyMode, Deleted,
        CLIQIdentity_Group, CLIQIdentity_ID, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, IDInstallation, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, Lockings, Active, IDUser,
        RecordVersion)
    VALUES (@NewAAKeyID, @AACompanyCode, @Name, @Marking, @AlternativeMarking, @Notes, @KeyType, @KeyMode, @Deleted,
        @CLIQIdentity_Group, @CLIQIdentity_ID, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @IDInstallation, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, @Lockings, @Active, @IDUser,
        1)

        SELECT * FROM AAKeys WHERE (IDInstallation = @IDInstallation) AND (ID = @NewAAKeyID)
END;";

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Plugin ID.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29061).ToString());

        /// <summary>
        /// Plugin release date and time.
        /// </summary>
        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 9, 24);

        /// <summary>
        /// Database schema version.
        /// </summary>
        public override int SchemaVersion => 29061;

        /// <summary>
        /// Plugin description.
        /// </summary>
        public override string Description => @"Change Marking parameter form nchar to varchar in [aaKeys].[CreateNewAAKey] stored procedure";

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Apply update.
        /// </summary>
        /// <param name="connection">Connection to database.</param>
        /// <returns>Result of applying update.</returns>
        public override bool ApplyUpdate(object connection) => DatabaseUtils.ExecuteNonQuery(connection: connection,
                                                                                              commandString: AlterCreateNewAAKey)
                                                                            .Result;

        #endregion Public Methods
    }
}
