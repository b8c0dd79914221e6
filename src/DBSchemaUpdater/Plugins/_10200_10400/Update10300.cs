/*
 * Describes one schema patch that redefines the stored procedure cylinders.UpdateCylinderByID so
 * its text parameters take the new sizes and types. Its properties return a lazily cached
 * identifier, a fixed schema version, a description and a release date. ApplyUpdate checks the
 * connection, runs the ALTER PROCEDURE batch through DatabaseUtils, waits for it and reduces the
 * outcome, including any exception, to true or false. Clone returns a shallow copy that keeps the
 * cached values.
 */
namespace DBSchemaUpdater.Plugins._10200_10400
{
    using DBSchemaUpdater.Utils.Misc;
    using Interfaces.Entities.AdminTool;

    #region using
    using System;
    using System.Data.SqlClient;
    using System.Threading.Tasks;
    #endregion

    public class Update10300 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin 
    {
        #region Plugin Variables
        /// <summary>
        /// Holds default(Guid) until the ID getter first computes and stores the real identifier.
        /// </summary>
        private Guid _Guid = new Guid();
        /// <summary>
        /// Holds default(DateTime) until the ReleaseDateTime getter first sets the fixed release
        /// date.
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
                // Derived on the first read from the DNS namespace value and the full type name of
                // this class, then reused; only this getter assigns _Guid.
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
                // Verbatim string: the embedded line breaks and indentation are part of the
                // returned text.
                return @"Change Cylinders Name to nvarchar(100), SecondName to nvarchar(50), Marking to nchar(25), AlternativeMarking to nvarchar(25), 
                Color to nvarchar(30), Locktype to nvarchar(30), Location to nvarchar(50), Notes to nvarchar(max), LengthA to nchar(20), 
                LengthB to nchar(20) and Model to nvarchar(50) in Store Procedure cylinders.UpdateCylinderByID";
            }
        }

        /// <summary>
        /// Versione schema DB
        /// </summary>
        public override int SchemaVersion
        {
            // Fixed schema version number reported for this patch, the same number as in the class
            // name.
            get { return 10300; }
        }

        /// <summary>
        /// Data in cui è stata rilasciata la patch
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Created once on the first read; later reads return the cached value.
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
            // MemberwiseClone copies both fields as they stand, so a clone taken after ID or
            // ReleaseDateTime was read carries the cached value and does not recompute it.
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
                // If DatabaseUtils says the connection object cannot run a command yet, nothing is
                // sent and the result is false.
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                #region Query
                //query
                string query = @"ALTER PROCEDURE [cylinders].[UpdateCylinderByID]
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
    @Deleted bit = 0,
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
END";
                #endregion
                // ALTER PROCEDURE replaces the full definition of cylinders.UpdateCylinderByID and
                // fails, giving false, if the procedure is missing. The new body updates
                // dbo.Cylinders rows where IDInstallation, IDSystem and ID all match the
                // parameters and leaves those three columns unchanged. Every other listed column
                // is assigned on every call, so an omitted optional parameter overwrites its
                // column with its default: null for text, 0 for most numbers, 16 for Lockings and
                // LockingsSideB. Unlike the insert procedure, Deleted here comes from @Deleted,
                // default 0. No matching row means nothing is updated and no error is raised.
                Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, query);

                // The wait makes ApplyUpdate synchronous; if the task faults, Wait throws an
                // AggregateException that the catch handles.
                task.Wait();

                // Passes back DatabaseUtils' own success flag for the batch unchanged.
                return task.Result;
            }
            catch (Exception ex)
            {
                // Any exception is turned into false and its details are dropped, so a failed
                // ALTER and a broken connection look the same to the caller.
                return false;
            }
        }
        #endregion
    }
}
