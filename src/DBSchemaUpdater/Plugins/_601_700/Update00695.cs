/*
 * Redefines the stored procedure [cylinders].[UpdateCylinderByID] so that it overwrites one row of
 * dbo.Cylinders, picked by installation, system and ID. The new version also writes the
 * LockingsSideB column from a new parameter. ApplyUpdate checks the connection, sends the whole
 * ALTER PROCEDURE text as a single batch through DatabaseUtils.ExecuteNonQuery, waits for it and
 * returns the task's bool. Any exception along the way becomes false. ID and ReleaseDateTime are
 * computed once and cached, and Applied and AppliedDateTime are kept by the base class and reached
 * through explicit interface members.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces;

namespace DBSchemaUpdater.Plugins._601_700
{
    /// <summary>
    /// Like the other update plugins, this class takes its overridable members from
    /// DatabaseUpdatePluginBase and adds explicit interface members that forward to the base state.
    /// </summary>
    public class Update00695 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Settings

        /// <summary>
        /// Holds default(Guid) until the ID getter first runs, and the computed value after that.
        /// </summary>
        private Guid _Guid; /// <summary>
        /// Plugin indentifier
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The check makes GuidUtils.Create run only on the first read, unless it returns
                // default(Guid), in which case it runs again on every read.
                if (_Guid == default(Guid))
                {
                    // The input is the runtime type's full name from GetType().ToString(), so
                    // renaming the class or changing its namespace changes what is passed in.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        /// <summary>
        /// Description
        /// </summary>
        public override String Description
        {
            get
            {
                // Constant text returned on every read; the trailing space is part of the returned
                // string.
                return "Edit Stored Procedure [cylinders].[UpdateCylinderByID] to store the LockingsSideB field ";
            }
        }

        /// <summary>
        /// Version of database againts this update plugin can be applied
        /// </summary>
        public override int SchemaVersion
        {
            // Fixed at 695, the number in the class name; ApplyUpdate does not read it.
            get { return 695; }
        }

        /// <summary>
        /// Filled on the first read of ReleaseDateTime; default(DateTime) marks it as not yet set.
        /// </summary>
        private DateTime _ReleaseDateTime;
        /// <summary>
        /// Update relesed date time
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Built without a time part, so the value is at midnight of that day.
                    _ReleaseDateTime = new DateTime(2015, 4, 24);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone copies the cached fields and every base-class field as they stand,
            // and reference-type fields are shared between the copy and the original.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Apply the Update 
        /// </summary>
        /// <param name="connection">DB connection object</param>
        /// <returns>True if applyed and False if not</returns>
        public override bool ApplyUpdate(object connection)
        {
            // The connection check, the formatting and the execution all sit inside this try, so
            // an exception from any of them returns false. A connection that is not ready also
            // returns false, and no SQL is sent in that case.
            try
            {
                //Check the connection
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;


                // Called with no arguments, string.Format returns the text unchanged only while it
                // holds no braces. A { or } added to this SQL would need doubling, or Format
                // throws a FormatException that the catch reports as false. ALTER PROCEDURE must
                // open the batch and fails if the procedure does not exist. Only @IDInstallation,
                // @IDSystem, @ID and @IDAux lack defaults. Because the UPDATE assigns every listed
                // column, an omitted parameter writes its default rather than keeping the stored
                // value: leaving out @Name sets Name to null, and leaving out @LockingsSideB sets
                // it to 16, the same default as @Lockings.
                string sQuery = string.Format(
@"ALTER PROCEDURE [cylinders].[UpdateCylinderByID]
   @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name varchar(100) = null, 
   @SecondName varchar(50) = null, 
   @Marking char(25) = null,
   @AlternativeMarking char(25) = null,
   @Color varchar(30) = null,
   @Locktype varchar(30) = null,
   @Notes Text = null,
   @CreationPlace tinyint = 0,
   @InstalledStatus tinyint = 0,
   @Location varchar(50) = null,
   @Broken bit = 0,
   @SideTypeA tinyint = 0,
   @SideTypeB tinyint = 0,
   @LengthA varchar(20) = null,
   @LengthB varchar(20) = null,
    @Deleted bit = 0,
    @Pickmarked bit = 0,
    @Lockings tinyint = 16,
    @Replaced tinyint = 0,
    @CLIQIdentityA_Group int = 0,
   @CLIQIdentityA_ID int = 0,   
   @ProgrammingInfoA_Mode tinyint = 1,
   @ProgrammingInfoA_DateTime datetime2(7) = '1900/01/01',
   @ProgrammingInfoA_SerialNumber int = 0,
   @ProgrammingInfoA_IDElectronicProductUsed int = 0,
   @IDElectronicProductAssignedA int = 0,
   @ProgrammingInfoA_Hardware_CompVersion int = 0,
   @ProgrammingInfoA_Hardware_BoardDateStamp smalldatetime = '1900/01/01',
   @ProgrammingInfoA_Wafer_Sort smalldatetime = '1900/01/01',
   @ProgrammingInfoA_Wafer_Lot char(6) = 0,
   @ProgrammingInfoA_Wafer_Number int = 0,
   @ProgrammingInfoA_Wafer_CoordinateX int = 0,
   @ProgrammingInfoA_Wafer_CoordinateY int = 0,
   @ProgrammingInfoA_Options_AA varbinary(8) = 0x0000000000000000,
   @ProgrammingInfoA_Options_C varbinary(8) = 0x0000000000000000,
   @ProgrammingInfoA_Firmware_DownloadedStatus tinyint = 1,
   @ProgrammingInfoA_Firmware_BoardFCode tinyint = 0,
   @ProgrammingInfoA_Firmware_BoardAACode tinyint = 0,
   @ProgrammingInfoA_Firmware_BoardFlavorCode int = 0,
   @ProgrammingInfoA_Firmware_BoardMajorVersion tinyint = 0,
   @ProgrammingInfoA_Firmware_BoardMinorVersion tinyint = 0,
   @ProgrammingInfoA_Firmware_BoardStamp int = 0,
    @CLIQIdentityB_Group int = 0,
   @CLIQIdentityB_ID int = 0,   
   @ProgrammingInfoB_Mode tinyint = 1,
   @ProgrammingInfoB_DateTime datetime2(7) = '1900/01/01',
   @ProgrammingInfoB_SerialNumber int = 0,
   @ProgrammingInfoB_IDElectronicProductUsed int = 0,
   @IDElectronicProductAssignedB int = 0,
   @ProgrammingInfoB_Hardware_CompVersion int = 0,
   @ProgrammingInfoB_Hardware_BoardDateStamp smalldatetime = '1900/01/01',
   @ProgrammingInfoB_Wafer_Sort smalldatetime = '1900/01/01',
   @ProgrammingInfoB_Wafer_Lot char(6) = 0,
   @ProgrammingInfoB_Wafer_Number int = 0,
   @ProgrammingInfoB_Wafer_CoordinateX int = 0,
   @ProgrammingInfoB_Wafer_CoordinateY int = 0,
   @ProgrammingInfoB_Options_AA varbinary(8) = 0x0000000000000000,
   @ProgrammingInfoB_Options_C varbinary(8) = 0x0000000000000000,
   @ProgrammingInfoB_Firmware_DownloadedStatus tinyint = 1,
   @ProgrammingInfoB_Firmware_BoardFCode tinyint = 0,
   @ProgrammingInfoB_Firmware_BoardAACode tinyint = 0,
   @ProgrammingInfoB_Firmware_BoardFlavorCode int = 0,
   @ProgrammingInfoB_Firmware_BoardMajorVersion tinyint = 0,
   @ProgrammingInfoB_Firmware_BoardMinorVersion tinyint = 0,
   @ProgrammingInfoB_Firmware_BoardStamp int = 0,
    @AccessesOffset int = 0,
    @IDAux int,
    @Model varchar(50) = null,
    @LockingsSideB tinyint = 16
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE dbo.Cylinders SET 
        Name = @Name, 
      SecondName = @SecondName,
      Marking = @Marking, 
      AlternativeMarking = @AlternativeMarking, 
      Color = @Color, 
      Locktype = @Locktype,
      Notes = @Notes, 
      CreationPlace = @CreationPlace,
      InstalledStatus = @InstalledStatus,
      Location = @Location,
      Broken = @Broken,
      SideTypeA = @SideTypeA,
      SideTypeB = @SideTypeB,
      LengthA = @LengthA,
      LengthB = @LengthB,
        Deleted = @Deleted,
        Pickmarked = @Pickmarked,
        Lockings = @Lockings,
        Replaced = @Replaced,
        CLIQIdentityA_Group = @CLIQIdentityA_Group, 
        CLIQIdentityA_ID = @CLIQIdentityA_ID, 
        ProgrammingInfoA_Mode = @ProgrammingInfoA_Mode, 
        ProgrammingInfoA_DateTime = @ProgrammingInfoA_DateTime, 
        ProgrammingInfoA_SerialNumber = @ProgrammingInfoA_SerialNumber, 
        ProgrammingInfoA_IDElectronicProductUsed = @ProgrammingInfoA_IDElectronicProductUsed, 
        IDElectronicProductAssignedA = @IDElectronicProductAssignedA, 
        ProgrammingInfoA_Hardware_CompVersion = @ProgrammingInfoA_Hardware_CompVersion, 
        ProgrammingInfoA_Hardware_BoardDateStamp = @ProgrammingInfoA_Hardware_BoardDateStamp, 
        ProgrammingInfoA_Wafer_Sort = @ProgrammingInfoA_Wafer_Sort, 
        ProgrammingInfoA_Wafer_Lot = @ProgrammingInfoA_Wafer_Lot, 
        ProgrammingInfoA_Wafer_Number = @ProgrammingInfoA_Wafer_Number, 
        ProgrammingInfoA_Wafer_CoordinateX = @ProgrammingInfoA_Wafer_CoordinateX, 
        ProgrammingInfoA_Wafer_CoordinateY = @ProgrammingInfoA_Wafer_CoordinateY, 
        ProgrammingInfoA_Options_AA = @ProgrammingInfoA_Options_AA, 
        ProgrammingInfoA_Options_C = @ProgrammingInfoA_Options_C,
        ProgrammingInfoA_Firmware_DownloadedStatus = @ProgrammingInfoA_Firmware_DownloadedStatus, 
        ProgrammingInfoA_Firmware_BoardFCode = @ProgrammingInfoA_Firmware_BoardFCode, 
        ProgrammingInfoA_Firmware_BoardAACode = @ProgrammingInfoA_Firmware_BoardAACode, 
        ProgrammingInfoA_Firmware_BoardFlavorCode = @ProgrammingInfoA_Firmware_BoardFlavorCode, 
        ProgrammingInfoA_Firmware_BoardMajorVersion = @ProgrammingInfoA_Firmware_BoardMajorVersion,
        ProgrammingInfoA_Firmware_BoardMinorVersion = @ProgrammingInfoA_Firmware_BoardMinorVersion, 
        ProgrammingInfoA_Firmware_BoardStamp = @ProgrammingInfoA_Firmware_BoardStamp, 
        CLIQIdentityB_Group = @CLIQIdentityB_Group, 
        CLIQIdentityB_ID = @CLIQIdentityB_ID, 
        ProgrammingInfoB_Mode = @ProgrammingInfoB_Mode, 
        ProgrammingInfoB_DateTime = @ProgrammingInfoB_DateTime,
        ProgrammingInfoB_SerialNumber = @ProgrammingInfoB_SerialNumber, 
        ProgrammingInfoB_IDElectronicProductUsed = @ProgrammingInfoB_IDElectronicProductUsed, 
        IDElectronicProductAssignedB = @IDElectronicProductAssignedB, 
        ProgrammingInfoB_Hardware_CompVersion = @ProgrammingInfoB_Hardware_CompVersion, 
        ProgrammingInfoB_Hardware_BoardDateStamp = @ProgrammingInfoB_Hardware_BoardDateStamp,
        ProgrammingInfoB_Wafer_Sort = @ProgrammingInfoB_Wafer_Sort, 
        ProgrammingInfoB_Wafer_Lot = @ProgrammingInfoB_Wafer_Lot, 
        ProgrammingInfoB_Wafer_Number = @ProgrammingInfoB_Wafer_Number, 
        ProgrammingInfoB_Wafer_CoordinateX = @ProgrammingInfoB_Wafer_CoordinateX, 
        ProgrammingInfoB_Wafer_CoordinateY = @ProgrammingInfoB_Wafer_CoordinateY, 
        ProgrammingInfoB_Options_AA = @ProgrammingInfoB_Options_AA, 
        ProgrammingInfoB_Options_C = @ProgrammingInfoB_Options_C, 
        ProgrammingInfoB_Firmware_DownloadedStatus = @ProgrammingInfoB_Firmware_DownloadedStatus, 
        ProgrammingInfoB_Firmware_BoardFCode = @ProgrammingInfoB_Firmware_BoardFCode, 
        ProgrammingInfoB_Firmware_BoardAACode = @ProgrammingInfoB_Firmware_BoardAACode,
        ProgrammingInfoB_Firmware_BoardFlavorCode = @ProgrammingInfoB_Firmware_BoardFlavorCode, 
        ProgrammingInfoB_Firmware_BoardMajorVersion = @ProgrammingInfoB_Firmware_BoardMajorVersion, 
        ProgrammingInfoB_Firmware_BoardMinorVersion = @ProgrammingInfoB_Firmware_BoardMinorVersion, 
        ProgrammingInfoB_Firmware_BoardStamp = @ProgrammingInfoB_Firmware_BoardStamp,
        AccessesOffset = @AccessesOffset,
        IDAux = @IDAux,
        Model = @Model,
        LockingsSideB = @LockingsSideB
 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)
END;");


                // The WHERE clause must match all three keys; when no row matches, the procedure
                // changes nothing and raises no error. The three key columns are filtered on but
                // never assigned. Here ExecuteNonQuery only replaces the procedure and runs none
                // of it.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sQuery);
                // Blocks until the batch has finished. A faulted task makes Wait throw an
                // AggregateException, which lands in the catch.
                task.Wait();
                // The plugin reports the bool that ExecuteNonQuery produced, read after Wait has
                // completed.
                return task.Result;
            }
            catch
            {
                // Any failure, whether a bad connection, a formatting error or a rejected batch,
                // comes back as false.
                return false;
            }
        }

        #endregion

        #region Implement Interface

        /// <summary>
        /// Both properties forward to the base class. Setting Applied or AppliedDateTime through
        /// the interface changes the same value that the base class exposes.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }

        #endregion
    }
}
