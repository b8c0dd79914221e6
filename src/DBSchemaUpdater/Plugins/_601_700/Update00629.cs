/*
 * Schema step 629 redefines [cylinders].[CreateCylinder] so that each inserted dbo.Cylinders row
 * also carries IDAux from a new parameter without a default. The procedure inserts one row from a
 * long parameter list that comes in two mirrored groups, one for side A and one for side B. Each
 * group holds CLIQ identity, programming, hardware, wafer, options and firmware fields.
 * ApplyUpdate checks the connection, executes the ALTER PROCEDURE text as one command through
 * DatabaseUtils.ExecuteNonQuery, blocks on the task and returns its bool, with any exception
 * giving false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
namespace DBSchemaUpdater.Plugins._601_700
{
    /// <summary>
    /// ID, Description, SchemaVersion and ReleaseDateTime are fixed values read by callers; only
    /// ApplyUpdate touches the database.
    /// </summary>
    public class Update00629 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Holds the empty Guid until ID is first read, then holds the computed value.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Holds default until ReleaseDateTime is first read.
        /// </summary>
        private DateTime _ReleaseDateTime;
        /// <summary>
        /// GuidUtils.Create receives DnsNamespace and the runtime type's full name, here
        /// DBSchemaUpdater.Plugins._601_700.Update00629; renaming, moving or subclassing the class
        /// changes that name.
        /// </summary>
        public override Guid ID { get { if (_Guid == default) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return _Guid; } }
        public override string Description { get { return "Edit Stored Procedure [cylinders].[CreateCylinder] to pass the IDAux field "; } }
        public override int SchemaVersion { get { return 629; } }
        /// <summary>
        /// Assigned a constant on first read and cached; a default _ReleaseDateTime means it is not
        /// yet assigned.
        /// </summary>
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default) { _ReleaseDateTime = new DateTime(2015, 3, 19); } return _ReleaseDateTime; } }

        /// <summary>
        /// Shallow copy: the new instance starts with whatever _Guid and _ReleaseDateTime hold at
        /// that moment, so once they are set it needs no recomputation.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Blocking wrapper around an asynchronous execute. It returns true only when the task from
        /// DatabaseUtils.ExecuteNonQuery yields true. False covers an unready connection, a failing
        /// command and any thrown exception alike, so callers cannot tell them apart.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            // Everything from the readiness check to reading Result sits inside this try, so a
            // formatting error, a failed execute or a fault rethrown by Wait all land in the
            // catch.
            try
            {
                // Returning here sends no SQL and leaves the procedure as it was.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
    
                // The three lists must stay aligned: the parameters, the INSERT column list and
                // the VALUES list pair by position, and IDAux sits last in both the column list
                // and VALUES, right after AccessesOffset. Deleted and Pickmarked are filled with a
                // literal 0, the first after LengthB and the second after PublicID3. Parameters
                // without a default are required: IDInstallation, IDSystem, ID, PublicID1,
                // PublicID2, PublicID3 and IDAux. For example, a call with only those seven gets
                // Lockings 16, both programming modes and both firmware download statuses 1, dates
                // '1900/01/01', and most other fields 0 or null.
                string sqlQuery = string.Format("ALTER PROCEDURE [cylinders].[CreateCylinder]\r\n" +
   "   @IDInstallation int,\r\n" +
   "   @IDSystem int,\r\n" +
   "   @ID int,\r\n" +
   "   @Name varchar(100) = null, \r\n" +
   "   @SecondName varchar(50) = null, \r\n" +
   "   @Marking char(25) = null,\r\n" +
   "   @AlternativeMarking char(25) = null,\r\n" +
   "   @Color varchar(30) = null,\r\n" +
   "   @Locktype varchar(30) = null,\r\n" +
   "   @Notes Text = null,\r\n" +
   "   @CreationPlace tinyint = 0,\r\n" +
   "   @InstalledStatus tinyint = 0,\r\n" +
   "   @Location varchar(50) = null,\r\n" +
   "   @Broken bit = 0,\r\n" +
   "   @SideTypeA tinyint = 0,\r\n" +
   "   @SideTypeB tinyint = 0,\r\n" +
   "   @LengthA char(20) = null,\r\n" +
   "   @LengthB char(20) = null,\r\n" +
   "    @PublicID1 int,\r\n" +
   "    @PublicID2 int,\r\n" +
   "    @PublicID3 int,\r\n" +
   "    @Pickmarked bit = 0,\r\n" +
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
   "    @AccessesOffset int = 0,\r\n" +
   "    @IDAux int\r\n" +
   "AS\r\n" +
   "BEGIN\r\n" +
   "   SET NOCOUNT ON;\r\n" +
   "   INSERT INTO dbo.Cylinders (IDInstallation, IDSystem, ID, Name, SecondName, Marking, AlternativeMarking, Color, Locktype, Notes, CreationPlace, InstalledStatus, \r\n" +
   "         Location, Broken, SideTypeA, SideTypeB, LengthA, LengthB, Deleted, PublicID1, PublicID2, PublicID3, Pickmarked, Lockings, Replaced, CLIQIdentityA_Group, CLIQIdentityA_ID, \r\n" +
   "         ProgrammingInfoA_Mode, ProgrammingInfoA_DateTime, ProgrammingInfoA_SerialNumber, ProgrammingInfoA_IDElectronicProductUsed, IDElectronicProductAssignedA, \r\n" +
   "         ProgrammingInfoA_Hardware_CompVersion, ProgrammingInfoA_Hardware_BoardDateStamp, ProgrammingInfoA_Wafer_Sort, ProgrammingInfoA_Wafer_Lot, ProgrammingInfoA_Wafer_Number, \r\n" +
   "         ProgrammingInfoA_Wafer_CoordinateX, ProgrammingInfoA_Wafer_CoordinateY, ProgrammingInfoA_Options_AA, ProgrammingInfoA_Options_C, ProgrammingInfoA_Firmware_DownloadedStatus, \r\n" +
   "         ProgrammingInfoA_Firmware_BoardFCode, ProgrammingInfoA_Firmware_BoardAACode, ProgrammingInfoA_Firmware_BoardFlavorCode, ProgrammingInfoA_Firmware_BoardMajorVersion,\r\n" +
   "         ProgrammingInfoA_Firmware_BoardMinorVersion, ProgrammingInfoA_Firmware_BoardStamp, CLIQIdentityB_Group, CLIQIdentityB_ID, ProgrammingInfoB_Mode, ProgrammingInfoB_DateTime,\r\n" +
   "         ProgrammingInfoB_SerialNumber, ProgrammingInfoB_IDElectronicProductUsed, IDElectronicProductAssignedB, ProgrammingInfoB_Hardware_CompVersion, ProgrammingInfoB_Hardware_BoardDateStamp,\r\n" +
   "         ProgrammingInfoB_Wafer_Sort, ProgrammingInfoB_Wafer_Lot, ProgrammingInfoB_Wafer_Number, ProgrammingInfoB_Wafer_CoordinateX, ProgrammingInfoB_Wafer_CoordinateY, \r\n" +
   "         ProgrammingInfoB_Options_AA, ProgrammingInfoB_Options_C, ProgrammingInfoB_Firmware_DownloadedStatus, ProgrammingInfoB_Firmware_BoardFCode, ProgrammingInfoB_Firmware_BoardAACode,\r\n" +
   "         ProgrammingInfoB_Firmware_BoardFlavorCode, ProgrammingInfoB_Firmware_BoardMajorVersion, ProgrammingInfoB_Firmware_BoardMinorVersion, ProgrammingInfoB_Firmware_BoardStamp,\r\n" +
   "         AccessesOffset, IDAux)\r\n" +
   "   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @SecondName, @Marking, @AlternativeMarking, @Color, @Locktype, @Notes,\r\n" +
   "         @CreationPlace, @InstalledStatus, @Location, @Broken, @SideTypeA, @SideTypeB, @LengthA, @LengthB, 0, @PublicID1, @PublicID2, @PublicID3, 0, @Lockings, @Replaced, \r\n" +
   "         @CLIQIdentityA_Group, @CLIQIdentityA_ID, \r\n" +
   "         @ProgrammingInfoA_Mode, @ProgrammingInfoA_DateTime, @ProgrammingInfoA_SerialNumber, @ProgrammingInfoA_IDElectronicProductUsed, @IDElectronicProductAssignedA, \r\n" +
   "         @ProgrammingInfoA_Hardware_CompVersion, @ProgrammingInfoA_Hardware_BoardDateStamp, @ProgrammingInfoA_Wafer_Sort, @ProgrammingInfoA_Wafer_Lot, @ProgrammingInfoA_Wafer_Number, \r\n" +
   "         @ProgrammingInfoA_Wafer_CoordinateX, @ProgrammingInfoA_Wafer_CoordinateY, @ProgrammingInfoA_Options_AA, @ProgrammingInfoA_Options_C, @ProgrammingInfoA_Firmware_DownloadedStatus, \r\n" +
   "         @ProgrammingInfoA_Firmware_BoardFCode, @ProgrammingInfoA_Firmware_BoardAACode, @ProgrammingInfoA_Firmware_BoardFlavorCode, @ProgrammingInfoA_Firmware_BoardMajorVersion,\r\n" +
   "         @ProgrammingInfoA_Firmware_BoardMinorVersion, @ProgrammingInfoA_Firmware_BoardStamp, @CLIQIdentityB_Group, @CLIQIdentityB_ID, @ProgrammingInfoB_Mode, @ProgrammingInfoB_DateTime,\r\n" +
   "         @ProgrammingInfoB_SerialNumber, @ProgrammingInfoB_IDElectronicProductUsed, @IDElectronicProductAssignedB, @ProgrammingInfoB_Hardware_CompVersion, @ProgrammingInfoB_Hardware_BoardDateStamp,\r\n" +
   "         @ProgrammingInfoB_Wafer_Sort, @ProgrammingInfoB_Wafer_Lot, @ProgrammingInfoB_Wafer_Number, @ProgrammingInfoB_Wafer_CoordinateX, @ProgrammingInfoB_Wafer_CoordinateY,\r\n" +
   "         @ProgrammingInfoB_Options_AA, @ProgrammingInfoB_Options_C, @ProgrammingInfoB_Firmware_DownloadedStatus, @ProgrammingInfoB_Firmware_BoardFCode, @ProgrammingInfoB_Firmware_BoardAACode,\r\n" +
   "         @ProgrammingInfoB_Firmware_BoardFlavorCode, @ProgrammingInfoB_Firmware_BoardMajorVersion, @ProgrammingInfoB_Firmware_BoardMinorVersion, @ProgrammingInfoB_Firmware_BoardStamp,\r\n" +
   "         @AccessesOffset, @IDAux);\r\n" +
   "END;");
    
                // The ALTER PROCEDURE text is sent alone because SQL Server accepts that statement
                // only as the sole statement of its batch; another statement in the same string
                // would make the batch fail.
                var task=DatabaseUtils.ExecuteNonQuery(connection, sqlQuery);
                // Wait rethrows a faulted task's error as an AggregateException, which the catch
                // below turns into false.
                task.Wait();
                // Result is already available after Wait, so this read does not block again.
                return task.Result;
            }
            catch
            {
                // Nothing is logged or rethrown here; the reason for the failure is discarded.
                return false;
            }
        }
    }
}
