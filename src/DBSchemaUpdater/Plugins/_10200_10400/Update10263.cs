/*
 * Redefines the stored procedure aaKeys.CreateAAKey as schema step 10263, so its Name, Marking,
 * AlternativeMarking and Notes parameters carry the types that steps 10259 to 10262 give the
 * AAKeys columns. The plugin itself fills ID and ReleaseDateTime into private fields on first
 * read. ApplyUpdate checks the connection and sends the whole ALTER PROCEDURE text as one command.
 * It then waits for that command and returns its result, or false when an exception is thrown.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10200_10400
{
   public class Update10263 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Members
      // I don't use lazy here beacasue I want to prevent all plugins creation during initialization.
      private Guid _Guid;
      /// <summary>
      /// Stays at default(DateTime) until the ReleaseDateTime getter sets it.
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
               // Built once from GuidUtils.DnsNamespace and the runtime type name, then served
               // from _Guid on later reads.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }


      public override string Description
      {
         get
         {
            return "Change AAKeys Name to nvarchar(100), Marking to nchar(25), Alternative Marking to nvarchar(25) and Notes to nvarchar(max) in Store Procedure aaKeys.CreateAAKey";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10263;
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
         // A shallow copy that carries over the cached Guid, the release time and the base-class
         // state as they are.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // The ALTER PROCEDURE text is sent only when the connection passes this check;
            // otherwise nothing changes and false comes back.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            #region sqCommand
            // The procedure only inserts and makes no existence check, so calling it for an ID
            // already present is left to the table's constraints. Every caller must pass the
            // parameters that have no default. Those with a default fill the column when omitted,
            // for example PINTries with 0 and Active with 1. SQL Server cuts a value longer than
            // its declared parameter width, so a 120-character name arrives as 100 characters. SET
            // NOCOUNT OFF leaves the inserted row count in the results.
            string sqCommand = @"ALTER PROCEDURE [aaKeys].[CreateAAKey]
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
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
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
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO AAKeys (ID, AACompanyCode, Name, Marking, AlternativeMarking, Notes, AAKeyType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, IDInstallation, PINTries, PUKTries, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, Lockings, Active)
   VALUES (@ID, @AACompanyCode, @Name, @Marking, @AlternativeMarking, @Notes, @AAKeyType, @Deleted,  
       @CLIQIdentity_Group, @CLIQIdentity_ID, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
       @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @IDInstallation, @PINTries, @PUKTries, @ProgrammingInfo_Hardware_CompVersion, 
    @ProgrammingInfo_Hardware_BoardDateStamp,
       @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
       @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
       @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, @Lockings, @Active)
END";
            #endregion

            var result = DatabaseUtils.ExecuteNonQuery(connection, sqCommand);
            // ALTER PROCEDURE needs the procedure to exist already. An error thrown by the command
            // task is rethrown by Wait and ends in the catch, which returns false.
            result.Wait();

            return result.Result;
         }
         catch
         {
         }

         // Reached only after an exception, so any failure in the check, the command or the wait
         // reports false.
         return false;
      }

      #region for Migrate
      /// <summary>
      /// Explicit interface members forward to the base class, so code using the interface and code
      /// using DatabaseUpdatePluginBase share one Applied flag and one AppliedDateTime.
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
