/*
 * Redefines electronicKeys.CreateElectronicKey, the procedure that takes a new key ID from
 * SystemCounters, inserts an ElectronicKeys row built from its many parameters and returns that
 * row. The plugin properties identify the step for the update runner. ApplyUpdate sends the ALTER
 * text over the given connection, waits for it to finish and turns any failure into a false
 * return.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10601_10700 {
   public class Update10699 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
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
      /// This text only describes the step; the SQL that actually runs is built in ApplyUpdate.
      /// </summary>
      public override string Description {
         get {
            return "  ALTER PROCEDURE [electronicKeys].[CreateElectronicKey] ";
         }
      }
      public override int SchemaVersion {
         get {
            return 10699;
         }
      }
      /// <summary>
      /// Built once and cached like ID; comparing with default(DateTime) lets the field serve as
      /// its own "already set" flag.
      /// </summary>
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
      /// Shallow copy: value-type fields, including the cached ID and release date, are copied as
      /// they are.
      /// </summary>
      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }
      #region Public Methods
      public override bool ApplyUpdate(object connection) {
         try {
            if ( DatabaseUtils.IsConnectionReadyForExecuteACommand( connection ) == false ) {
               return false;
            }
            // Parameters with a default, such as @Lockings at 16 and @ProgrammingInfo_Mode at 1,
            // may be left out by callers. The others, including @Replaced and the wafer and
            // firmware fields, must be passed. The counter is raised first, and the new ID is its
            // value before the raise: a NextIDElectronicKey of 42 becomes 43 and the key is
            // inserted with ID 42. The UPDATE has no filter, so it raises every SystemCounters
            // row. The scalar subquery that reads the value back fails if it finds more than one
            // row. The closing SELECT returns the inserted row.
            string SQL = @"ALTER PROCEDURE [electronicKeys].[CreateElectronicKey]
    @IDInstallation int,
   @IDSystem int,
    @IDMechanicalPosition int,
    @IDKeyGroup int,
   @Name nvarchar(100), 
    @Marking nchar(25), 
    @AlternativeMarking nvarchar(25), 
   @Notes nvarchar(max),
   @ElectronicKeyType tinyint,    
    @Deleted bit,
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,    
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
    @ProgrammingInfo_Hardware_CompVersion int,
    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Lot char(6),
    @ProgrammingInfo_Wafer_Number int,
    @ProgrammingInfo_Wafer_CoordinateX int,
    @ProgrammingInfo_Wafer_CoordinateY int,
    @ProgrammingInfo_Options_AA varbinary(8),
    @ProgrammingInfo_Options_C varbinary(8),
    @ProgrammingInfo_Firmware_DownloadedStatus tinyint,
    @ProgrammingInfo_Firmware_BoardFCode tinyint,
    @ProgrammingInfo_Firmware_BoardAACode tinyint,  
    @ProgrammingInfo_Firmware_BoardFlavorCode int,
    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint,
    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint,
    @ProgrammingInfo_Firmware_BoardStamp int,
    @StartDST SmallDateTime = '1900-01-01 00:00:00',
    @EndDST SmallDateTime = '1900-01-01 00:00:00',
   @Replaced tinyint
AS     
BEGIN
    SET NOCOUNT ON;

    DECLARE @NewElectronicKeyID AS int = 0;

    UPDATE SystemCounters Set NextIDElectronicKey = NextIDElectronicKey + 1   
    SET @NewElectronicKeyID = (SELECT NextIDElectronicKey - 1 FROM SystemCounters)

    INSERT INTO ElectronicKeys (ID, IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp,
        StartDST,EndDST,Replaced)
   VALUES (@NewElectronicKeyID, @IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted,  
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp,
        @StartDST,@EndDST,@Replaced)
        
        SELECT * FROM electronicKeys WHERE ([ID] = @NewElectronicKeyID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;";
            // ExecuteNonQuery only defines the procedure here; no key is inserted until a caller
            // later executes it.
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
