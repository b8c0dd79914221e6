/*
 * Replaces the stored procedure [cylinders].[UpdateCylinderByID] so that it takes a required
 * @IDAux parameter and writes it into the IDAux column of dbo.Cylinders, next to every column it
 * already sets. The ID, SchemaVersion and ReleaseDateTime overrides supply identity and ordering
 * data for the plugin. The work happens in ApplyUpdate: it checks the connection, sends one ALTER
 * PROCEDURE statement through DatabaseUtils.ExecuteNonQuery and blocks until that finishes. A
 * failed connection check, a false command result and any exception all reach the caller the same
 * way, as false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.IO;


namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00630 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Membervariables
        /// <summary>
        /// Cached result of the ID getter; Guid.Empty, the default value, marks it as not yet
        /// computed.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Cached result of ReleaseDateTime; DateTime's default value, DateTime.MinValue, marks it
        /// as not yet set.
        /// </summary>
        private DateTime _ReleaseDateTime;

        #endregion //Membervariables
        #region Properties

        /// <summary>
        /// Computed on first read and reused after that. It is built from GuidUtils.DnsNamespace
        /// and the class's full type name, so renaming the class or moving it to another namespace
        /// changes the input the ID comes from.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Edit Stored Procedure [cylinders].[UpdateCylinderByID] to pass the IDAux field ";
            }
        }

        /// <summary>
        /// The schema version this plugin stands for; each shown plugin returns the number in its
        /// own class name, here 630.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 630;
            }
        }

        /// <summary>
        /// Set to a fixed date on first read; the default-value check works because that date is
        /// never DateTime.MinValue.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2015, 3, 19);
                }
                return this._ReleaseDateTime;
            }
        }

        #endregion //Properties

        #region GenericOperations

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone keeps whichever of the cached ID and
        /// release date were already computed; both are value types, so the two objects share no
        /// state.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        #endregion //GenericOperations
        #region Constructor
        #endregion Constructor
        #region query
        /// <summary>
        /// Returns true only when the connection passes the readiness check and the command's task
        /// completes with true. The connection arrives as object and goes unchanged to
        /// DatabaseUtils, which decides what it accepts.
        /// </summary>
        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // Leaves before any SQL is built or sent, so the database is untouched when the
                // connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }


                // The text has no format items, so string.Format returns it unchanged; a brace
                // added to the SQL would need doubling, or Format throws and the catch returns
                // false. ALTER PROCEDURE needs the procedure to exist already and replaces its
                // whole parameter list and body. Only @IDInstallation, @IDSystem, @ID and @IDAux
                // lack defaults, so callers must now pass @IDAux. Omitted parameters still
                // overwrite their columns with their defaults: a call giving only keys (1, 2, 3)
                // and @IDAux = 4 sets that row's Name to NULL, Lockings to 16, both Mode columns
                // to 1 and IDAux to 4.
                string strQuery = string.Format(@"ALTER PROCEDURE [cylinders].[UpdateCylinderByID]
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
    @IDAux int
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
        IDAux = @IDAux
 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)
END;");

                // Runs the statement on the given connection; the bool carried by the returned
                // task becomes the plugin's result.
                var task = DatabaseUtils.ExecuteNonQuery(connection, strQuery);
                // Blocks the calling thread until the command finishes; if the task faults, Wait
                // throws an AggregateException, which the catch below turns into false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception, whether from the readiness check, from building the query or from
                // running it, is swallowed and reported only as false, so the caller gets no error
                // details.
                return false;
            }

        }

        #endregion
    }
}
