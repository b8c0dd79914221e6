/*
 * Redefines electronicKeys.CreateElectronicKey again. The key ID now comes from a counter kept per
 * system and installation, the RecordVersion column is filled, and the owning key group's key
 * count goes up with each insert. Nearly every parameter now has a default, so callers can pass
 * only the values they know. ApplyUpdate runs the ALTER over the supplied connection and reports
 * success as a bool, with any exception turned into false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10601_10700 {
   public class Update10700 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      #region Public Properties

      public override Guid ID {
         get {
            if ( _Guid == default(Guid)) {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }
      /// <summary>
      /// The text is the same as in Update10699; SchemaVersion and ID are what tell the two steps
      /// apart.
      /// </summary>
      public override string Description {
         get {
            return "  ALTER PROCEDURE [electronicKeys].[CreateElectronicKey] ";
         }
      }
      public override int SchemaVersion {
         get {
            return 10700;
         }
      }
      public override DateTime ReleaseDateTime {
         get {
            if (_ReleaseDateTime == default(DateTime)) {
               _ReleaseDateTime = new DateTime(2016, 3, 8);
            }
            return _ReleaseDateTime;
         }
      }

      #endregion

      /// <summary>
      /// Both private fields are value types, so the copy gets its own cached ID and release date.
      /// </summary>
      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }
      #region Public Methods
      /// <summary>
      /// Precondition: the connection must pass IsConnectionReadyForExecuteACommand, or the method
      /// returns false before any SQL is sent.
      /// </summary>
      public override bool ApplyUpdate(object connection) {
         try {
            if ( DatabaseUtils.IsConnectionReadyForExecuteACommand( connection ) == false ) {
               return false;
            }
            // @Replaced is the only parameter without a default, so every call must supply it;
            // @RecordVersion starts at 1. The counter row is picked by @IDSystem and
            // @IDInstallation. If system 9 of installation 5 has NextIDElectronicKey 7, the
            // counter becomes 8 and the key gets ID 7, while other systems' counters stay
            // unchanged. If no counter row matches, nothing is raised and the subquery yields
            // NULL. The transaction covers only the raise and the read-back. The insert, the
            // SELECT of the new row and the KeyGroups increment for @IDKeyGroup all run after
            // COMMIT.
            string SQL = @"ALTER PROCEDURE [electronicKeys].[CreateElectronicKey]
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
    @ProgrammingInfo_Options_AA varbinary(8) = 0x00000000,
    @ProgrammingInfo_Options_C varbinary(8) = 0x00000000,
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
    @RecordVersion int = 1
AS     
BEGIN
    SET NOCOUNT ON;

    DECLARE @NewElectronicKeyID AS int = 0;

    BEGIN TRANSACTION;
   UPDATE SystemCounters Set NextIDElectronicKey = NextIDElectronicKey + 1   WHERE IDSystem = @IDSystem AND IDInstallation = @IDInstallation
    SET @NewElectronicKeyID = (SELECT NextIDElectronicKey - 1 FROM SystemCounters WHERE IDSystem = @IDSystem AND IDInstallation = @IDInstallation)
    COMMIT TRANSACTION;


    INSERT INTO ElectronicKeys (ID, IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp,
        StartDST,EndDST,Replaced, RecordVersion)
   VALUES (@NewElectronicKeyID, @IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted,  
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp,
        @StartDST,@EndDST,@Replaced, @RecordVersion)
        
        SELECT * FROM ElectronicKeys WHERE (ID = @NewElectronicKeyID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
        
        UPDATE KeyGroups Set TotalOfElectronicKeys = TotalOfElectronicKeys + 1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDKeyGroup)

END;";
            // The wait makes this step finish before the method returns, so the runner gets the
            // outcome synchronously. A failed task surfaces as an exception that the catch below
            // turns into false.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery( connection, SQL );
            task.Wait( );
            return task.Result;
         } catch {
            return false;
         }
      }
      #endregion
   }
}
