/*
 * Alters cylinders.RestoreCylinderFromBackup so that a restored cylinder row also carries a
 * CatalogNr. This class is the plugin for schema version 27012. It has a lazily computed ID, a
 * fixed release date, Applied and AppliedDateTime forwarded to the base class, and a shallow
 * Clone. ApplyUpdate checks the connection, runs one ALTER PROCEDURE batch and waits for it. Any
 * exception ends as a false result, so callers see only success or failure.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    /// <summary>
    /// Takes the Applied and AppliedDateTime storage from DatabaseUpdatePluginBase and implements
    /// IDatabaseUpdatePlugin on top of it. The interface members below are explicit, so they can be
    /// reached only through an interface reference.
    /// </summary>
    public class Update27012 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region Properties        
        public override Guid ID
        {
            get
            {
                // The default Guid marks a value that is not yet computed. The first read fills
                // _Guid, and every later read returns the stored value.
                if (_Guid == default(Guid))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description => "ALTER PROCEDURE [cylinders].[RestoreCylinderFromBackup]";

        public override int SchemaVersion => 27012;

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Uses the same lazy pattern as ID: the fixed release date is assigned on first
                // read and returned unchanged afterwards.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 7, 5);
                }

                return _ReleaseDateTime;
            }
        }

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }
            set
            {
                // Writes go straight to the base class, so setting Applied through the interface
                // or through the base reads back the same value.
                base.Applied = value;
            }
        }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }
            set
            {
                // Like Applied, the applied time is kept only in the base class; this class adds
                // no storage of its own for it.
                base.AppliedDateTime = value;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy of every field, including those declared in the
            // base class. The clone therefore starts with the same cached ID, release date and
            // Applied state.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        #endregion

        /// <summary>
        /// Returns true only when the connection is ready and the batch reports success; every
        /// other path yields false.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // This check runs before the SQL is built, so an unusable connection yields false
                // with nothing sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Every parameter has a default, so callers may pass only the values they have.
                // @CatalogNr defaults to an empty string rather than NULL, so rows restored
                // without it get '' in CatalogNr. The INSERT pairs columns with VALUES by
                // position, not by parameter declaration order. For example, Deleted follows
                // LengthB in both lists even though @Deleted is declared near the end. A new
                // column must go at the same position in both lists.
                string sql = "ALTER PROCEDURE [cylinders].[RestoreCylinderFromBackup]\r\n\t@ID int = 0,\r\n    @IDInstallation int = 0,\r\n\t@IDSystem int = 0,\r\n\t@Name nvarchar(100) = null, \r\n\t@SecondName nvarchar(50) = null, \r\n\t@Marking nchar(25) = null,\r\n\t@AlternativeMarking nvarchar(25) = null,\r\n\t@Color nvarchar(30) = null,\r\n\t@Locktype nvarchar(30) = null,\r\n\t@Notes nvarchar(max) = null,\r\n\t@CreationPlace tinyint = 0,\r\n\t@InstalledStatus tinyint = 0,\r\n\t@Location nvarchar(50) = null,\r\n\t@Broken bit = 0,\r\n\t@SideTypeA tinyint = 0,\r\n\t@SideTypeB tinyint = 0,\r\n\t@LengthA nchar(20) = null,\r\n\t@LengthB nchar(20) = null,\r\n    @Lockings tinyint = 16,\r\n    @Replaced tinyint = 0,\r\n    @CLIQIdentityA_Group int = 0,\r\n\t@CLIQIdentityA_ID int = 0,\t\r\n\t@ProgrammingInfoA_Mode tinyint = 1,\r\n\t@ProgrammingInfoA_DateTime datetime2(7) = '1900/01/01',\r\n\t@ProgrammingInfoA_SerialNumber int = 0,\r\n\t@ProgrammingInfoA_IDElectronicProductUsed int = 0,\r\n\t@IDElectronicProductAssignedA int = 0,\r\n\t@ProgrammingInfoA_Hardware_CompVersion int = 0,\r\n\t@ProgrammingInfoA_Hardware_BoardDateStamp smalldatetime = '1900/01/01',\r\n\t@ProgrammingInfoA_Wafer_Sort smalldatetime = '1900/01/01',\r\n\t@ProgrammingInfoA_Wafer_Lot char(6) = 0,\r\n\t@ProgrammingInfoA_Wafer_Number int = 0,\r\n\t@ProgrammingInfoA_Wafer_CoordinateX int = 0,\r\n\t@ProgrammingInfoA_Wafer_CoordinateY int = 0,\r\n\t@ProgrammingInfoA_Options_AA varbinary(8) = 0x0000000000000000,\r\n\t@ProgrammingInfoA_Options_C varbinary(8) = 0x0000000000000000,\r\n\t@ProgrammingInfoA_Firmware_DownloadedStatus tinyint = 1,\r\n\t@ProgrammingInfoA_Firmware_BoardFCode tinyint = 0,\r\n\t@ProgrammingInfoA_Firmware_BoardAACode tinyint = 0,\r\n\t@ProgrammingInfoA_Firmware_BoardFlavorCode int = 0,\r\n\t@ProgrammingInfoA_Firmware_BoardMajorVersion tinyint = 0,\r\n\t@ProgrammingInfoA_Firmware_BoardMinorVersion tinyint = 0,\r\n\t@ProgrammingInfoA_Firmware_BoardStamp int = 0,\r\n    @CLIQIdentityB_Group int = 0,\r\n\t@CLIQIdentityB_ID int = 0,\t\r\n\t@ProgrammingInfoB_Mode tinyint = 1,\r\n\t@ProgrammingInfoB_DateTime datetime2(7) = '1900/01/01',\r\n\t@ProgrammingInfoB_SerialNumber int = 0,\r\n\t@ProgrammingInfoB_IDElectronicProductUsed int = 0,\r\n\t@IDElectronicProductAssignedB int = 0,\r\n\t@ProgrammingInfoB_Hardware_CompVersion int = 0,\r\n\t@ProgrammingInfoB_Hardware_BoardDateStamp smalldatetime = '1900/01/01',\r\n\t@ProgrammingInfoB_Wafer_Sort smalldatetime = '1900/01/01',\r\n\t@ProgrammingInfoB_Wafer_Lot char(6) = 0,\r\n\t@ProgrammingInfoB_Wafer_Number int = 0,\r\n\t@ProgrammingInfoB_Wafer_CoordinateX int = 0,\r\n\t@ProgrammingInfoB_Wafer_CoordinateY int = 0,\r\n\t@ProgrammingInfoB_Options_AA varbinary(8) = 0x0000000000000000,\r\n\t@ProgrammingInfoB_Options_C varbinary(8) = 0x0000000000000000,\r\n\t@ProgrammingInfoB_Firmware_DownloadedStatus tinyint = 1,\r\n\t@ProgrammingInfoB_Firmware_BoardFCode tinyint = 0,\r\n\t@ProgrammingInfoB_Firmware_BoardAACode tinyint = 0,\r\n\t@ProgrammingInfoB_Firmware_BoardFlavorCode int = 0,\r\n\t@ProgrammingInfoB_Firmware_BoardMajorVersion tinyint = 0,\r\n\t@ProgrammingInfoB_Firmware_BoardMinorVersion tinyint = 0,\r\n\t@ProgrammingInfoB_Firmware_BoardStamp int = 0,\r\n    @IDAux int = 0,\r\n    @Model nvarchar(50) = null,\r\n    @LockingsSideB tinyint = 16,\r\n    @Deleted bit = 0,\r\n    @RecordVersion int = 1,\r\n    @AccessesOffset int = 0,\r\n    @CatalogNr varchar(50) = ''\r\nAS     \r\nBEGIN\r\n    SET NOCOUNT OFF;\r\n    INSERT INTO Cylinders (IDInstallation, IDSystem, ID, Name, SecondName, Marking, AlternativeMarking, Color, Locktype, Notes, CreationPlace, InstalledStatus, \r\n         Location, Broken, SideTypeA, SideTypeB, LengthA, LengthB, Deleted, Lockings, Replaced, CLIQIdentityA_Group, CLIQIdentityA_ID, \r\n         ProgrammingInfoA_Mode, ProgrammingInfoA_DateTime, ProgrammingInfoA_SerialNumber, ProgrammingInfoA_IDElectronicProductUsed, IDElectronicProductAssignedA, \r\n         ProgrammingInfoA_Hardware_CompVersion, ProgrammingInfoA_Hardware_BoardDateStamp, ProgrammingInfoA_Wafer_Sort, ProgrammingInfoA_Wafer_Lot, ProgrammingInfoA_Wafer_Number, \r\n         ProgrammingInfoA_Wafer_CoordinateX, ProgrammingInfoA_Wafer_CoordinateY, ProgrammingInfoA_Options_AA, ProgrammingInfoA_Options_C, ProgrammingInfoA_Firmware_DownloadedStatus, \r\n         ProgrammingInfoA_Firmware_BoardFCode, ProgrammingInfoA_Firmware_BoardAACode, ProgrammingInfoA_Firmware_BoardFlavorCode, ProgrammingInfoA_Firmware_BoardMajorVersion,\r\n         ProgrammingInfoA_Firmware_BoardMinorVersion, ProgrammingInfoA_Firmware_BoardStamp, CLIQIdentityB_Group, CLIQIdentityB_ID, ProgrammingInfoB_Mode, ProgrammingInfoB_DateTime,\r\n         ProgrammingInfoB_SerialNumber, ProgrammingInfoB_IDElectronicProductUsed, IDElectronicProductAssignedB, ProgrammingInfoB_Hardware_CompVersion, ProgrammingInfoB_Hardware_BoardDateStamp,\r\n         ProgrammingInfoB_Wafer_Sort, ProgrammingInfoB_Wafer_Lot, ProgrammingInfoB_Wafer_Number, ProgrammingInfoB_Wafer_CoordinateX, ProgrammingInfoB_Wafer_CoordinateY, \r\n         ProgrammingInfoB_Options_AA, ProgrammingInfoB_Options_C, ProgrammingInfoB_Firmware_DownloadedStatus, ProgrammingInfoB_Firmware_BoardFCode, ProgrammingInfoB_Firmware_BoardAACode,\r\n         ProgrammingInfoB_Firmware_BoardFlavorCode, ProgrammingInfoB_Firmware_BoardMajorVersion, ProgrammingInfoB_Firmware_BoardMinorVersion, ProgrammingInfoB_Firmware_BoardStamp,\r\n         AccessesOffset,IDAux, Model,LockingsSideB, RecordVersion, CatalogNr)\r\n\tVALUES (@IDInstallation, @IDSystem, @ID, @Name, @SecondName, @Marking, @AlternativeMarking, @Color, @Locktype, @Notes,\r\n\t\t @CreationPlace, @InstalledStatus, @Location, @Broken, @SideTypeA, @SideTypeB, @LengthA, @LengthB, @Deleted, @Lockings, @Replaced, @CLIQIdentityA_Group, @CLIQIdentityA_ID, \r\n         @ProgrammingInfoA_Mode, @ProgrammingInfoA_DateTime, @ProgrammingInfoA_SerialNumber, @ProgrammingInfoA_IDElectronicProductUsed, @IDElectronicProductAssignedA, \r\n         @ProgrammingInfoA_Hardware_CompVersion, @ProgrammingInfoA_Hardware_BoardDateStamp, @ProgrammingInfoA_Wafer_Sort, @ProgrammingInfoA_Wafer_Lot, @ProgrammingInfoA_Wafer_Number, \r\n         @ProgrammingInfoA_Wafer_CoordinateX, @ProgrammingInfoA_Wafer_CoordinateY, @ProgrammingInfoA_Options_AA, @ProgrammingInfoA_Options_C, @ProgrammingInfoA_Firmware_DownloadedStatus, \r\n         @ProgrammingInfoA_Firmware_BoardFCode, @ProgrammingInfoA_Firmware_BoardAACode, @ProgrammingInfoA_Firmware_BoardFlavorCode, @ProgrammingInfoA_Firmware_BoardMajorVersion,\r\n         @ProgrammingInfoA_Firmware_BoardMinorVersion, @ProgrammingInfoA_Firmware_BoardStamp, @CLIQIdentityB_Group, @CLIQIdentityB_ID, @ProgrammingInfoB_Mode, @ProgrammingInfoB_DateTime,\r\n         @ProgrammingInfoB_SerialNumber, @ProgrammingInfoB_IDElectronicProductUsed, @IDElectronicProductAssignedB, @ProgrammingInfoB_Hardware_CompVersion, @ProgrammingInfoB_Hardware_BoardDateStamp,\r\n         @ProgrammingInfoB_Wafer_Sort, @ProgrammingInfoB_Wafer_Lot, @ProgrammingInfoB_Wafer_Number, @ProgrammingInfoB_Wafer_CoordinateX, @ProgrammingInfoB_Wafer_CoordinateY,\r\n         @ProgrammingInfoB_Options_AA, @ProgrammingInfoB_Options_C, @ProgrammingInfoB_Firmware_DownloadedStatus, @ProgrammingInfoB_Firmware_BoardFCode, @ProgrammingInfoB_Firmware_BoardAACode,\r\n         @ProgrammingInfoB_Firmware_BoardFlavorCode, @ProgrammingInfoB_Firmware_BoardMajorVersion, @ProgrammingInfoB_Firmware_BoardMinorVersion, @ProgrammingInfoB_Firmware_BoardStamp,\r\n         @AccessesOffset, @IDAux, @Model, @LockingsSideB,@RecordVersion, @CatalogNr)\r\nEND;\r\n";

                // SET NOCOUNT OFF inside the procedure lets each later insert report its row count
                // to whoever calls the procedure; it does not affect this ALTER batch.
                var result = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Blocks the calling thread until the command ends; an exception from the task
                // surfaces here and is caught below.
                result.Wait();
                // The batch's own success flag becomes the plugin's result.
                return result.Result;
            }
            catch
            {
                // Any error is reported as false with no detail kept. Examples are a procedure
                // that does not exist for ALTER, or a Cylinders table without CatalogNr.
                return false;
            }
        }
    }
}
