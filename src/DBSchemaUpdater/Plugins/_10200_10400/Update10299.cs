/*
 * Describes one schema patch that redefines the stored procedure cylinders.CreateCylinder with
 * wider or retyped text parameters. The properties give a lazily cached identifier, a fixed schema
 * version, a description and a release date. ApplyUpdate checks the connection, sends an ALTER
 * PROCEDURE batch through DatabaseUtils, waits for it, and reports success or any failure as a
 * bool. Clone hands back a shallow copy, cached values included.
 */
namespace DBSchemaUpdater.Plugins._10200_10400
{
    using DBSchemaUpdater.Utils.Misc;
    using Interfaces.Entities.AdminTool;
    using System;
    using System.Data.SqlClient;
    using System.Threading.Tasks;

    public class Update10299 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin 
    {
        #region Plugin Variables
        /// <summary>
        /// Holds default(Guid) until the ID getter first runs; the getter treats that value as "not
        /// computed".
        /// </summary>
        private Guid _Guid = new Guid();
        /// <summary>
        /// Holds default(DateTime) until the ReleaseDateTime getter first runs and stores the fixed
        /// release date here.
        /// </summary>
        private DateTime _ReleaseDateTime = new DateTime();
        #endregion

        #region Plugin Properties
        /// <summary>
        /// Id univoco del database patch
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The identifier is built from the DNS namespace value and this class's full type
                // name, so every instance of the class asks for the same input. The result is
                // cached after the first call.
                if(_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }

        /// <summary>
        /// Descrizione breve
        /// </summary>
        public override string Description
        {
            get
            {
                // The verbatim string keeps its line breaks and leading spaces, so callers that
                // print it will see them as written.
                return @"Change Cylinders Name to nvarchar(100), SecondName to nvarchar(50), Marking to nchar(25), AlternativeMarking to nvarchar(25), 
            Color to nvarchar(30), Locktype to nvarchar(30), Location to nvarchar(50), Notes to nvarchar(max), LengthA to nchar(20), LengthB to nchar(20) 
            and Model to nvarchar(50) in Store Procedure cylinders.CreateCylinder";
            }
        }

        /// <summary>
        /// Versione schema DB
        /// </summary>
        public override int SchemaVersion
        {
            // Fixed schema version number this patch reports, matching the number in the class
            // name.
            get { return 10299; }
        }

        /// <summary>
        /// Data in cui è stata rilasciata la patch
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The date is created on the first read and reused afterwards.
                if(_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(year: 2015, month: 11, day: 20);

                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Clona la classe
        /// </summary>
        /// <returns>la classe clonata</returns>
        public new IDatabaseUpdatePlugin Clone()
        {
            // Returns a shallow field-by-field copy; since both fields are value types, the copy's
            // ID and date are independent of the original's.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Applica la patch
        /// </summary>
        /// <param name="connection">Oggetto che permette di lanciare comandi sqli</param>
        /// <returns>true se la patch ha funzionato, false altrimenti</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection yields false before the ALTER PROCEDURE text is built or
                // sent.
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                #region Query
                //query
                string query = @"ALTER PROCEDURE [cylinders].[CreateCylinder]
   @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name nvarchar(100) = null, 
   @SecondName nvarchar(50) = null, 
   @Marking nchar(25) = null,
   @AlternativeMarking nvarchar(25) = null,
   @Color nvarchar(30) = null,
   @Locktype nvarchar(30) = null,
   @Notes nvarchar(max) = null,
   @CreationPlace tinyint = 0,
   @InstalledStatus tinyint = 0,
   @Location nvarchar(50) = null,
   @Broken bit = 0,
   @SideTypeA tinyint = 0,
   @SideTypeB tinyint = 0,
   @LengthA nchar(20) = null,
   @LengthB nchar(20) = null,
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
    @Model nvarchar(50) = null,
    @LockingsSideB tinyint = 16
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.Cylinders (IDInstallation, IDSystem, ID, Name, SecondName, Marking, AlternativeMarking, Color, Locktype, Notes, CreationPlace, InstalledStatus, 
         Location, Broken, SideTypeA, SideTypeB, LengthA, LengthB, Deleted, Lockings, Replaced, CLIQIdentityA_Group, CLIQIdentityA_ID, 
         ProgrammingInfoA_Mode, ProgrammingInfoA_DateTime, ProgrammingInfoA_SerialNumber, ProgrammingInfoA_IDElectronicProductUsed, IDElectronicProductAssignedA, 
         ProgrammingInfoA_Hardware_CompVersion, ProgrammingInfoA_Hardware_BoardDateStamp, ProgrammingInfoA_Wafer_Sort, ProgrammingInfoA_Wafer_Lot, ProgrammingInfoA_Wafer_Number, 
         ProgrammingInfoA_Wafer_CoordinateX, ProgrammingInfoA_Wafer_CoordinateY, ProgrammingInfoA_Options_AA, ProgrammingInfoA_Options_C, ProgrammingInfoA_Firmware_DownloadedStatus, 
         ProgrammingInfoA_Firmware_BoardFCode, ProgrammingInfoA_Firmware_BoardAACode, ProgrammingInfoA_Firmware_BoardFlavorCode, ProgrammingInfoA_Firmware_BoardMajorVersion,
         ProgrammingInfoA_Firmware_BoardMinorVersion, ProgrammingInfoA_Firmware_BoardStamp, CLIQIdentityB_Group, CLIQIdentityB_ID, ProgrammingInfoB_Mode, ProgrammingInfoB_DateTime,
         ProgrammingInfoB_SerialNumber, ProgrammingInfoB_IDElectronicProductUsed, IDElectronicProductAssignedB, ProgrammingInfoB_Hardware_CompVersion, ProgrammingInfoB_Hardware_BoardDateStamp,
         ProgrammingInfoB_Wafer_Sort, ProgrammingInfoB_Wafer_Lot, ProgrammingInfoB_Wafer_Number, ProgrammingInfoB_Wafer_CoordinateX, ProgrammingInfoB_Wafer_CoordinateY, 
         ProgrammingInfoB_Options_AA, ProgrammingInfoB_Options_C, ProgrammingInfoB_Firmware_DownloadedStatus, ProgrammingInfoB_Firmware_BoardFCode, ProgrammingInfoB_Firmware_BoardAACode,
         ProgrammingInfoB_Firmware_BoardFlavorCode, ProgrammingInfoB_Firmware_BoardMajorVersion, ProgrammingInfoB_Firmware_BoardMinorVersion, ProgrammingInfoB_Firmware_BoardStamp,
         AccessesOffset,IDAux, Model,LockingsSideB)
   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @SecondName, @Marking, @AlternativeMarking, @Color, @Locktype, @Notes,
       @CreationPlace, @InstalledStatus, @Location, @Broken, @SideTypeA, @SideTypeB, @LengthA, @LengthB, 0, @Lockings, @Replaced, @CLIQIdentityA_Group, @CLIQIdentityA_ID, 
         @ProgrammingInfoA_Mode, @ProgrammingInfoA_DateTime, @ProgrammingInfoA_SerialNumber, @ProgrammingInfoA_IDElectronicProductUsed, @IDElectronicProductAssignedA, 
         @ProgrammingInfoA_Hardware_CompVersion, @ProgrammingInfoA_Hardware_BoardDateStamp, @ProgrammingInfoA_Wafer_Sort, @ProgrammingInfoA_Wafer_Lot, @ProgrammingInfoA_Wafer_Number, 
         @ProgrammingInfoA_Wafer_CoordinateX, @ProgrammingInfoA_Wafer_CoordinateY, @ProgrammingInfoA_Options_AA, @ProgrammingInfoA_Options_C, @ProgrammingInfoA_Firmware_DownloadedStatus, 
         @ProgrammingInfoA_Firmware_BoardFCode, @ProgrammingInfoA_Firmware_BoardAACode, @ProgrammingInfoA_Firmware_BoardFlavorCode, @ProgrammingInfoA_Firmware_BoardMajorVersion,
         @ProgrammingInfoA_Firmware_BoardMinorVersion, @ProgrammingInfoA_Firmware_BoardStamp, @CLIQIdentityB_Group, @CLIQIdentityB_ID, @ProgrammingInfoB_Mode, @ProgrammingInfoB_DateTime,
         @ProgrammingInfoB_SerialNumber, @ProgrammingInfoB_IDElectronicProductUsed, @IDElectronicProductAssignedB, @ProgrammingInfoB_Hardware_CompVersion, @ProgrammingInfoB_Hardware_BoardDateStamp,
         @ProgrammingInfoB_Wafer_Sort, @ProgrammingInfoB_Wafer_Lot, @ProgrammingInfoB_Wafer_Number, @ProgrammingInfoB_Wafer_CoordinateX, @ProgrammingInfoB_Wafer_CoordinateY,
         @ProgrammingInfoB_Options_AA, @ProgrammingInfoB_Options_C, @ProgrammingInfoB_Firmware_DownloadedStatus, @ProgrammingInfoB_Firmware_BoardFCode, @ProgrammingInfoB_Firmware_BoardAACode,
         @ProgrammingInfoB_Firmware_BoardFlavorCode, @ProgrammingInfoB_Firmware_BoardMajorVersion, @ProgrammingInfoB_Firmware_BoardMinorVersion, @ProgrammingInfoB_Firmware_BoardStamp,
         @AccessesOffset, @IDAux, @Model, @LockingsSideB); END";
                #endregion
                // ALTER PROCEDURE replaces the whole parameter list and body of
                // cylinders.CreateCylinder, so the procedure must already exist or the batch fails
                // and the method returns false. The new body inserts one row into dbo.Cylinders,
                // mapping each parameter to the column of the same name and always writing 0 to
                // Deleted. @IDInstallation, @IDSystem, @ID and @IDAux have no default and must be
                // passed. The others fall back to null for text, 0 for most numbers, 16 for
                // Lockings and LockingsSideB, 1 for the Mode and DownloadedStatus values, and
                // 1900/01/01 for dates.
                Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, query);

                // Blocks until DatabaseUtils finishes the batch; a fault in the task is rethrown
                // here wrapped in an AggregateException.
                task.Wait();

                // Result is the bool DatabaseUtils produced for the batch and becomes this
                // plugin's answer.
                return task.Result;
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed, so the caller only learns that the patch did not
                // apply, not why.
                return false;
            }
        }
        #endregion
    }
}
