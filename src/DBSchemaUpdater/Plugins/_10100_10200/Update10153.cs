/*
 * Schema step 10153 redefines [aaKeys].[UpdateAAKeyByID] so that its full-row UPDATE reports how
 * many rows it changed. The procedure overwrites every listed column of dbo.AAKeys for the row
 * with the given ID and AACompanyCode, taking identity, programming, hardware, wafer and firmware
 * values as parameters. ApplyUpdate checks the connection, sends the ALTER through
 * DatabaseUtils.ExecuteNonQuery, blocks on the task and returns its boolean, or false on an
 * unready connection or any exception.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using CustomExceptions;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10153 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {      
      #region "IDatabaseUpdatePlugin Members" 
      
      Guid _Guid;
      /// <summary>
      /// Derived from this.GetType().ToString(), the namespace-qualified class name, on first read
      /// and then cached. Renaming the class or its namespace yields a different ID.
      /// </summary>
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Edit Stored Procedure [aaKeys].[UpdateAAKeyByID] to return the number of rows affected";
         }
      }

      public override int SchemaVersion
      {
         get { return 10153; }
      }

      DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 10, 1);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow copy. The cached ID and release date are value fields, so the clone keeps its
         // own copies of whatever was computed before cloning.
         return (IDatabaseUpdatePlugin)MemberwiseClone();         
      }
      
      #endregion
      #region Update database
      
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               // The body has no BEGIN/END, so it runs from AS to the end of the batch, and
               // anything appended to this script would become part of the procedure. Parameters
               // without a default, such as @Name, @Lockings and the wafer fields, must be passed
               // on every call. Parameters with defaults are still written: omitting @Active sets
               // the row to 1, and omitting @PINTries resets it to 0. Because the WHERE also
               // checks AACompanyCode, an ID that belongs to another company updates nothing and
               // the count is 0.
               string sqlScript = 
@"ALTER PROCEDURE [aaKeys].[UpdateAAKeyByID]
   @ID int,
    @AACompanyCode tinyint,    
   @Name varchar(100), 
    @Marking char(25), 
    @AlternativeMarking char(25), 
   @Notes Text,
   @AAKeyType tinyint,    
    @Deleted bit,
    @Pickmarked bit,    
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
        Pickmarked = @Pickmarked,        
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
WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode);";
               Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlScript);
               // Blocks the calling thread until the ALTER completes. If the task faults, Wait
               // throws an AggregateException, which the catch below absorbs.
               task.Wait();              
               return task.Result;      
            }
         } 
         catch
         {
         }
         // Also the result when IsConnectionReadyForExecuteACommand reports that the connection
         // cannot take a command. A false return alone therefore does not show whether any SQL was
         // sent.
         return false; 
      }

      #endregion Update database
   }
}
