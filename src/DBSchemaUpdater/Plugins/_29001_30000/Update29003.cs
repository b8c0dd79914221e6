/*
 * Redefines the electronicKeys.CreateElectronicKey stored procedure so that it also stores an
 * ExternalId on each new electronic key. The procedure text is held in one constant, and
 * ApplyUpdate sends it as a single command. The command returns a bool, and that result is passed
 * straight back.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29003 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        public Update29003() : base()
        {
        }

        public const string AlterCreateElectronicKeyProcedure = @"
ALTER PROCEDURE [electronicKeys].[CreateElectronicKey]
    @NewElectronicKeyID int = 0,
    @IDInstallation int = 0,
    @IDSystem int = 0,
    @IDMechanicalPosition int = 0,
    @IDKeyGroup int = 0,
    @Name nvarchar(100) ='',
    @Marking nchar(25) = '',
    @AlternativeMarking nvarchar(25) = '',
    @Notes nvarchar(max) = '',
    @ElectronicKeyType tinyint = 0,
    @Deleted bit = 0,
    @CLIQIdentity_Group int = 0,
    @CLIQIdentity_ID int = 0,
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
    @ProgrammingInfo_Hardware_CompVersion int = 0,
    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Lot char(6) ='',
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
    @StartDST SmallDateTime = '1900-01-01 00:00:00',
    @EndDST SmallDateTime = '1900-01-01 00:00:00',
    @Replaced tinyint,
    @RecordVersion int = 1,
    @ExternalId nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON;

    INSERT INTO ElectronicKeys (ID, IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, Deleted,
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp,StartDST,EndDST,Replaced, RecordVersion, ExternalId)
    VALUES (@NewElectronicKeyID, @IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted,
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp,@StartDST,@EndDST,@Replaced, @RecordVersion, @ExternalId)

        SELECT * FROM ElectronicKeys WHERE (ID = @NewElectronicKeyID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)

        UPDATE KeyGroups Set TotalOfElectronicKeys = TotalOfElectronicKeys + 1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDKeyGroup)
END;
";

        /// <summary>
        /// The version number identifies this step. It is separate from ID, which is derived from
        /// the type name.
        /// </summary>
        public override int SchemaVersion { get; } = 29003;

        /// <summary>
        /// The GUID is computed from the full type name, including its namespace. Renaming or
        /// moving the class changes the input string passed to GuidUtils.Create.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29003).ToString());

        public override string Description { get; } = "Add ExternalId to CreateElectronicKey procedure";

        public override DateTime ReleaseDateTime { get; } = new DateTime(2018, 8, 21);

        public override bool ApplyUpdate(object connection)
        {
            // ALTER PROCEDURE has to start its own batch, so the script is sent alone. If the
            // procedure is missing, the call fails.
            return DatabaseUtils.ExecuteNonQuery(connection, AlterCreateElectronicKeyProcedure).Result;
        }

        /// <summary>
        /// Forwards to the base class, so setting Applied through the interface changes the same
        /// state the base class holds.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
}
