/*
 * Redefines aaKeys.UpdateAAKeyByID as schema step 10264. Its Name, Marking, AlternativeMarking and
 * Notes parameters get the column types set by steps 10259 to 10262, alongside the matching change
 * to CreateAAKey in step 10263. ID and ReleaseDateTime are computed on first read and kept in
 * private fields. ApplyUpdate checks the connection, sends the ALTER PROCEDURE text as one command
 * and blocks on it. It returns that command's boolean, or false if anything throws.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10200_10400
{
   public class Update10264 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Members
      // I don't use lazy here beacasue I want to prevent all plugins creation during initialization.
      private Guid _Guid;
      /// <summary>
      /// Remains default(DateTime) until ReleaseDateTime first assigns it.
      /// </summary>
      private DateTime _ReleaseDateTime;
      #endregion

      #region Public Properties
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               // GetType() returns the runtime type, so the Guid comes from this class's full
               // name, computed on the first read only.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }


      public override string Description
      {
         get
         {
            return "Change AAKeys Name to nvarchar(100), Marking to nchar(25), Alternative Marking to nvarchar(25) and Notes to nvarchar(max) in Store Procedure aaKeys.UpdateAAKeyByID";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10264;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 11, 19);
            }

            return _ReleaseDateTime;
         }
      }
      #endregion

      #region Public Methods
      public IDatabaseUpdatePlugin Clone()
      {
         // MemberwiseClone copies every field, so a clone keeps any Guid and release time already
         // cached in this instance.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // A failed readiness check returns false before any SQL is sent.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            #region sqCommand
            // The update matches a row only when both ID and AACompanyCode agree, and it changes
            // neither of them. With key 5 stored under company 2, a call passing company 3 touches
            // no row and inserts nothing. Every other column is overwritten, so an omitted
            // defaulted parameter resets its column, for example Active to 1 or PINTries to 0. The
            // body after AS is a single UPDATE without BEGIN and END. SET NOCOUNT OFF reports the
            // affected row count, which is 0 in the case above.
            string sqCommand = @"ALTER PROCEDURE [aaKeys].[UpdateAAKeyByID]
   @ID int,
    @AACompanyCode tinyint,    
   @Name nvarchar(100), 
    @Marking nchar(25), 
    @AlternativeMarking nvarchar(25), 
   @Notes nvarchar(max),
   @AAKeyType tinyint,    
    @Deleted bit,
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime datetime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
    @IDInstallation int = 0,
    @PINTries int = 0,
    @PUKTries int = 0,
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
    @Lockings tinyint,
    @Active bit = 1
AS     
    SET NOCOUNT OFF;
    UPDATE dbo.AAKeys SET 
        Name = @Name, 
        Marking = @Marking,
        AlternativeMarking = @AlternativeMarking,
        Notes = @Notes, 
        AAKeyType = @AAKeyType,         
        Deleted = @Deleted, 
        CLIQIdentity_Group = @CLIQIdentity_Group,
        CLIQIdentity_ID = @CLIQIdentity_ID,
        ProgrammingInfo_Mode = @ProgrammingInfo_Mode,
        ProgrammingInfo_DateTime = @ProgrammingInfo_DateTime,
        ProgrammingInfo_SerialNumber = @ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed = @ProgrammingInfo_IDElectronicProductUsed,
        IDElectronicProductAssigned = @IDElectronicProductAssigned,
        IDInstallation = @IDInstallation,
        PINTries = @PINTries,
        PUKTries = @PUKTries,
        ProgrammingInfo_Hardware_CompVersion = @ProgrammingInfo_Hardware_CompVersion,
        ProgrammingInfo_Hardware_BoardDateStamp = @ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort = @ProgrammingInfo_Wafer_Sort,
        ProgrammingInfo_Wafer_Lot = @ProgrammingInfo_Wafer_Lot,
        ProgrammingInfo_Wafer_Number = @ProgrammingInfo_Wafer_Number,
        ProgrammingInfo_Wafer_CoordinateX = @ProgrammingInfo_Wafer_CoordinateX,
        ProgrammingInfo_Wafer_CoordinateY = @ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA = @ProgrammingInfo_Options_AA,
        ProgrammingInfo_Options_C = @ProgrammingInfo_Options_C,
        ProgrammingInfo_Firmware_DownloadedStatus = @ProgrammingInfo_Firmware_DownloadedStatus,
        ProgrammingInfo_Firmware_BoardFCode = @ProgrammingInfo_Firmware_BoardFCode,
        ProgrammingInfo_Firmware_BoardAACode = @ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode = @ProgrammingInfo_Firmware_BoardFlavorCode,
        ProgrammingInfo_Firmware_BoardMajorVersion = @ProgrammingInfo_Firmware_BoardMajorVersion,
        ProgrammingInfo_Firmware_BoardMinorVersion = @ProgrammingInfo_Firmware_BoardMinorVersion,
        ProgrammingInfo_Firmware_BoardStamp = @ProgrammingInfo_Firmware_BoardStamp,
        Lockings = @Lockings,
        Active = @Active
WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode)";
            #endregion

            var result = DatabaseUtils.ExecuteNonQuery(connection, sqCommand);
            // Blocks until the ALTER PROCEDURE command ends; a thrown error from the task is
            // handled by the catch below.
            result.Wait();

            return result.Result;
         }
         catch
         {
         }

         // Only the catch leads here, so every exception becomes a false result.
         return false;
      }

      #region for Migrate
      /// <summary>
      /// Forwards to the base class so the interface view and DatabaseUpdatePluginBase share one
      /// Applied state and one AppliedDateTime.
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
      #endregion
      #endregion
   }
}
