/*
 * Replaces the body of [cylinders].[RestoreCylinderFromBackup]. The new body inserts one Cylinders
 * row from its parameters. These cover naming and description fields, installation state, and two
 * mirrored sides, A and B, each with CLIQ identity and programming details (hardware, wafer,
 * options, firmware). They end with a few trailing fields such as IDAux, Model, LockingsSideB,
 * Deleted, RecordVersion and AccessesOffset. The plugin properties identify this update; ID and
 * ReleaseDateTime are computed on first read and kept in fields. ApplyUpdate checks the
 * connection, runs the ALTER script synchronously and reports success as a bool. Any exception
 * yields false.
 */
using System;
using System.Threading.Tasks;

using UT = DBSchemaUpdater.Utils;
using IEAT = Interfaces.Entities.AdminTool;
using DBSU = DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15132: DBSU.DatabaseUpdatePluginBase, IEAT.IDatabaseUpdatePlugin
    {
        #region Variables

        /// <summary>
        /// Holds the computed ID; default(Guid) means it hasn't been computed yet.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Holds the release date after the first read; default(DateTime) means not yet set.
        /// </summary>
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        public override Guid ID
        {
            get
            {
                // Only the first read computes the ID. Later reads return the cached value, so the
                // ID stays stable for the life of the instance and its clones.
                if (_Guid == default(Guid))
                {
                    // The input is the type's full name, namespace included. Renaming the class or
                    // changing its namespace changes the ID this plugin reports.
                    _Guid = UT.Misc.GuidUtils.Create(UT.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                // ApplyUpdate doesn't read this string; it names the altered procedure for whoever
                // lists the plugins.
                return "ALTER PROCEDURE [cylinders].[RestoreCylinderFromBackup]";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                // Matches the number in the class name.
                return 15132;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 10, 24);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Methods

        public IEAT.IDatabaseUpdatePlugin Clone()
        {
            // A shallow copy is enough here: both fields are value types, so the clone and the
            // original never share mutable state.
            return (IEAT.IDatabaseUpdatePlugin)(MemberwiseClone());
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that fails this check leaves the database untouched and the method
                // returns false.
                if (!DBSU.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // ALTER PROCEDURE only works on an existing procedure; if
                // [cylinders].[RestoreCylinderFromBackup] is missing, execution fails and the
                // method returns false. Every parameter has a default, so a restore call can omit
                // any of them. The text parameters (Name, SecondName, Marking, AlternativeMarking,
                // Color, Locktype, Notes, Location, LengthA, LengthB, Model) default to null. Most
                // numeric ones default to 0.
                string query =
                    "ALTER PROCEDURE [cylinders].[RestoreCylinderFromBackup]\r\n" +
                    "   @ID int = 0,\r\n" +
                    "    @IDInstallation int = 0,\r\n" +
                    "   @IDSystem int = 0,\r\n" +
                    "   @Name nvarchar(100) = null, \r\n" +
                    "   @SecondName nvarchar(50) = null, \r\n" +
                    "   @Marking nchar(25) = null,\r\n" +
                    "   @AlternativeMarking nvarchar(25) = null,\r\n" +
                    "   @Color nvarchar(30) = null,\r\n" +
                    "   @Locktype nvarchar(30) = null,\r\n" +  
                    "   @Notes nvarchar(max) = null,\r\n" +
                    "   @CreationPlace tinyint = 0,\r\n" +
                    "   @InstalledStatus tinyint = 0,\r\n" +
                    "   @Location nvarchar(50) = null,\r\n" +
                    "   @Broken bit = 0,\r\n" +
                    "   @SideTypeA tinyint = 0,\r\n" +
                    "   @SideTypeB tinyint = 0,\r\n" +
                    "   @LengthA nchar(20) = null,\r\n" +
                    "   @LengthB nchar(20) = null,\r\n" +              
                    "    @Lockings tinyint = 16,\r\n" +
                    "    @Replaced tinyint = 0,\r\n" +             
                    "    @CLIQIdentityA_Group int = 0,\r\n" +
                    "   @CLIQIdentityA_ID int = 0,   \r\n" +
                    "   @ProgrammingInfoA_Mode tinyint = 1,\r\n" +
                    "   @ProgrammingInfoA_DateTime datetime2(7) = '1900/01/01',\r\n" +
                    "   @ProgrammingInfoA_SerialNumber int = 0,\r\n" +
                    "   @ProgrammingInfoA_IDElectronicProductUsed int = 0,\r\n" +
                    "   @IDElectronicProductAssignedA int = 0,\r\n" +   
                    "   @ProgrammingInfoA_Hardware_CompVersion int = 0,\r\n" +
                    "   @ProgrammingInfoA_Hardware_BoardDateStamp smalldatetime = '1900/01/01',\r\n" +
                    "   @ProgrammingInfoA_Wafer_Sort smalldatetime = '1900/01/01',\r\n" +
                    "   @ProgrammingInfoA_Wafer_Lot char(6) = 0,\r\n" +
                    "   @ProgrammingInfoA_Wafer_Number int = 0,\r\n" +
                    "   @ProgrammingInfoA_Wafer_CoordinateX int = 0,\r\n" +
                    "   @ProgrammingInfoA_Wafer_CoordinateY int = 0,\r\n" +
                    "   @ProgrammingInfoA_Options_AA varbinary(8) = 0x0000000000000000,\r\n" +
                    "   @ProgrammingInfoA_Options_C varbinary(8) = 0x0000000000000000,\r\n" +
                    "   @ProgrammingInfoA_Firmware_DownloadedStatus tinyint = 1,\r\n" +
                    "   @ProgrammingInfoA_Firmware_BoardFCode tinyint = 0,\r\n" +
                    "   @ProgrammingInfoA_Firmware_BoardAACode tinyint = 0,\r\n" +
                    "   @ProgrammingInfoA_Firmware_BoardFlavorCode int = 0,\r\n" +
                    "   @ProgrammingInfoA_Firmware_BoardMajorVersion tinyint = 0,\r\n" +
                    "   @ProgrammingInfoA_Firmware_BoardMinorVersion tinyint = 0,\r\n" +
                    "   @ProgrammingInfoA_Firmware_BoardStamp int = 0,\r\n" +
                    "    @CLIQIdentityB_Group int = 0,\r\n" +
                    "   @CLIQIdentityB_ID int = 0,   \r\n" +
                    "   @ProgrammingInfoB_Mode tinyint = 1,\r\n" +
                    "   @ProgrammingInfoB_DateTime datetime2(7) = '1900/01/01',\r\n" +
                    "   @ProgrammingInfoB_SerialNumber int = 0,\r\n" +
                    "   @ProgrammingInfoB_IDElectronicProductUsed int = 0,\r\n" +
                    "   @IDElectronicProductAssignedB int = 0,\r\n" +   
                    "   @ProgrammingInfoB_Hardware_CompVersion int = 0,\r\n" +
                    "   @ProgrammingInfoB_Hardware_BoardDateStamp smalldatetime = '1900/01/01',\r\n" +
                    "   @ProgrammingInfoB_Wafer_Sort smalldatetime = '1900/01/01',\r\n" +
                    "   @ProgrammingInfoB_Wafer_Lot char(6) = 0,\r\n" +
                    "   @ProgrammingInfoB_Wafer_Number int = 0,\r\n" +
                    "   @ProgrammingInfoB_Wafer_CoordinateX int = 0,\r\n" +
                    "   @ProgrammingInfoB_Wafer_CoordinateY int = 0,\r\n" +
                    "   @ProgrammingInfoB_Options_AA varbinary(8) = 0x0000000000000000,\r\n" +
                    "   @ProgrammingInfoB_Options_C varbinary(8) = 0x0000000000000000,\r\n" +
                    "   @ProgrammingInfoB_Firmware_DownloadedStatus tinyint = 1,\r\n" +
                    "   @ProgrammingInfoB_Firmware_BoardFCode tinyint = 0,\r\n" +
                    "   @ProgrammingInfoB_Firmware_BoardAACode tinyint = 0,\r\n" +
                    "   @ProgrammingInfoB_Firmware_BoardFlavorCode int = 0,\r\n" +
                    "   @ProgrammingInfoB_Firmware_BoardMajorVersion tinyint = 0,\r\n" +
                    "   @ProgrammingInfoB_Firmware_BoardMinorVersion tinyint = 0,\r\n" +
                    "   @ProgrammingInfoB_Firmware_BoardStamp int = 0,\r\n" +
                    "    @IDAux int = 0,\r\n" +
                    "    @Model nvarchar(50) = null,\r\n" +
                    "    @LockingsSideB tinyint = 16,\r\n" + 
                    "    @Deleted bit = 0,\r\n" +
                    "    @RecordVersion int = 1,\r\n" +
                    "    @AccessesOffset int = 0\r\n" +
                    "AS     \r\n" +
                    "BEGIN\r\n" +
                    "    SET NOCOUNT OFF;\r\n" +
                    "    INSERT INTO Cylinders (IDInstallation, IDSystem, ID, Name, SecondName, Marking, AlternativeMarking, Color, Locktype, Notes, CreationPlace, InstalledStatus, \r\n" +
                    "         Location, Broken, SideTypeA, SideTypeB, LengthA, LengthB, Deleted, Lockings, Replaced, CLIQIdentityA_Group, CLIQIdentityA_ID, \r\n" +
                    "         ProgrammingInfoA_Mode, ProgrammingInfoA_DateTime, ProgrammingInfoA_SerialNumber, ProgrammingInfoA_IDElectronicProductUsed, IDElectronicProductAssignedA, \r\n" +
                    "         ProgrammingInfoA_Hardware_CompVersion, ProgrammingInfoA_Hardware_BoardDateStamp, ProgrammingInfoA_Wafer_Sort, ProgrammingInfoA_Wafer_Lot, ProgrammingInfoA_Wafer_Number, \r\n" +
                    "         ProgrammingInfoA_Wafer_CoordinateX, ProgrammingInfoA_Wafer_CoordinateY, ProgrammingInfoA_Options_AA, ProgrammingInfoA_Options_C, ProgrammingInfoA_Firmware_DownloadedStatus, \r\n" +
                    "         ProgrammingInfoA_Firmware_BoardFCode, ProgrammingInfoA_Firmware_BoardAACode, ProgrammingInfoA_Firmware_BoardFlavorCode, ProgrammingInfoA_Firmware_BoardMajorVersion,\r\n" +
                    "         ProgrammingInfoA_Firmware_BoardMinorVersion, ProgrammingInfoA_Firmware_BoardStamp, CLIQIdentityB_Group, CLIQIdentityB_ID, ProgrammingInfoB_Mode, ProgrammingInfoB_DateTime,\r\n" +
                    "         ProgrammingInfoB_SerialNumber, ProgrammingInfoB_IDElectronicProductUsed, IDElectronicProductAssignedB, ProgrammingInfoB_Hardware_CompVersion, ProgrammingInfoB_Hardware_BoardDateStamp,\r\n" +
                    "         ProgrammingInfoB_Wafer_Sort, ProgrammingInfoB_Wafer_Lot, ProgrammingInfoB_Wafer_Number, ProgrammingInfoB_Wafer_CoordinateX, ProgrammingInfoB_Wafer_CoordinateY, \r\n" +
                    "         ProgrammingInfoB_Options_AA, ProgrammingInfoB_Options_C, ProgrammingInfoB_Firmware_DownloadedStatus, ProgrammingInfoB_Firmware_BoardFCode, ProgrammingInfoB_Firmware_BoardAACode,\r\n" +
                    "         ProgrammingInfoB_Firmware_BoardFlavorCode, ProgrammingInfoB_Firmware_BoardMajorVersion, ProgrammingInfoB_Firmware_BoardMinorVersion, ProgrammingInfoB_Firmware_BoardStamp,\r\n" +
                    "         AccessesOffset,IDAux, Model,LockingsSideB, RecordVersion)\r\n" +
                    "   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @SecondName, @Marking, @AlternativeMarking, @Color, @Locktype, @Notes,\r\n" +
                    "       @CreationPlace, @InstalledStatus, @Location, @Broken, @SideTypeA, @SideTypeB, @LengthA, @LengthB, @Deleted, @Lockings, @Replaced, @CLIQIdentityA_Group, @CLIQIdentityA_ID, \r\n" +
                    "         @ProgrammingInfoA_Mode, @ProgrammingInfoA_DateTime, @ProgrammingInfoA_SerialNumber, @ProgrammingInfoA_IDElectronicProductUsed, @IDElectronicProductAssignedA, \r\n" +
                    "         @ProgrammingInfoA_Hardware_CompVersion, @ProgrammingInfoA_Hardware_BoardDateStamp, @ProgrammingInfoA_Wafer_Sort, @ProgrammingInfoA_Wafer_Lot, @ProgrammingInfoA_Wafer_Number, \r\n" +
                    "         @ProgrammingInfoA_Wafer_CoordinateX, @ProgrammingInfoA_Wafer_CoordinateY, @ProgrammingInfoA_Options_AA, @ProgrammingInfoA_Options_C, @ProgrammingInfoA_Firmware_DownloadedStatus, \r\n" +
                    "         @ProgrammingInfoA_Firmware_BoardFCode, @ProgrammingInfoA_Firmware_BoardAACode, @ProgrammingInfoA_Firmware_BoardFlavorCode, @ProgrammingInfoA_Firmware_BoardMajorVersion,\r\n" +
                    "         @ProgrammingInfoA_Firmware_BoardMinorVersion, @ProgrammingInfoA_Firmware_BoardStamp, @CLIQIdentityB_Group, @CLIQIdentityB_ID, @ProgrammingInfoB_Mode, @ProgrammingInfoB_DateTime,\r\n" +
                    "         @ProgrammingInfoB_SerialNumber, @ProgrammingInfoB_IDElectronicProductUsed, @IDElectronicProductAssignedB, @ProgrammingInfoB_Hardware_CompVersion, @ProgrammingInfoB_Hardware_BoardDateStamp,\r\n" +
                    "         @ProgrammingInfoB_Wafer_Sort, @ProgrammingInfoB_Wafer_Lot, @ProgrammingInfoB_Wafer_Number, @ProgrammingInfoB_Wafer_CoordinateX, @ProgrammingInfoB_Wafer_CoordinateY,\r\n" +
                    "         @ProgrammingInfoB_Options_AA, @ProgrammingInfoB_Options_C, @ProgrammingInfoB_Firmware_DownloadedStatus, @ProgrammingInfoB_Firmware_BoardFCode, @ProgrammingInfoB_Firmware_BoardAACode,\r\n" +
                    "         @ProgrammingInfoB_Firmware_BoardFlavorCode, @ProgrammingInfoB_Firmware_BoardMajorVersion, @ProgrammingInfoB_Firmware_BoardMinorVersion, @ProgrammingInfoB_Firmware_BoardStamp,\r\n" +
                    "         @AccessesOffset, @IDAux, @Model, @LockingsSideB,@RecordVersion )\r\n" +
                    "END;"; 

                Task<bool> task = DBSU.DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait blocks the calling thread until the script completes. If the task faults,
                // Wait throws an AggregateException instead of returning.
                task.Wait();

                // Reading Result after Wait doesn't block again. The value is whatever
                // ExecuteNonQuery's task reported.
                return task.Result;
            }
            catch
            {
                // The catch has no exception type, so failures from the connection check, the
                // script execution and Wait all collapse into false. The caller can't tell them
                // apart.
                return false;
            }
        }

        #endregion
    }
}
