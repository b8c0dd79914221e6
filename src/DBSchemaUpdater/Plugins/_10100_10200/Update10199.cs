/*
 * Replaces the definition of the stored procedure [cylinders].[UpdateCylinderByID], which updates
 * one dbo.Cylinders row from its parameters. The class describes itself to the updater through a
 * name-derived ID, the schema version it produces and a fixed release date. It also exposes the
 * base class's applied flag and time through the plugin interface. ApplyUpdate checks that the
 * connection can run a command, sends the ALTER PROCEDURE text through
 * DatabaseUtils.ExecuteNonQuery, waits for the returned task and passes on its boolean result,
 * turning any exception into false.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdater.Utils;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   /// <summary>
   /// Instances are copied with MemberwiseClone, so once the cached ID and release date have been
   /// computed, every clone carries them along with the base class's state.
   /// </summary>
   public class Update10199 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {

      /// <summary>
      /// Cache for ID; while it still holds default(Guid), the getter treats it as not yet
      /// computed.
      /// </summary>
      private Guid _Guid;
      /// <summary>
      /// Cache for ReleaseDateTime; default(DateTime) means not yet set.
      /// </summary>
      private DateTime _ReleaseDateTime;
      /// <summary>
      /// A GUID that identifies this plugin
      /// </summary>
      public override Guid ID
      {
         // Computed lazily on first read and reused afterwards. The only input is
         // GetType().ToString(), the full type name including the namespace, so renaming or moving
         // the class changes what GuidUtils.Create receives.
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      /// <summary>
      /// A short description of the update plugin
      /// </summary>
      public override string Description
      {
         get { return "Edit Stored Procedure [cylinders].[UpdateCylinderByID] to delete PublicIDs, IDAux and Pickmark fields"; }
      }

      /// <summary>
      /// The database schema version that the update plugin produces
      /// </summary>
      public override int SchemaVersion
      {
         get { return 10199; }
      }

      /// <summary>
      /// The release date and time in UTC of the update plugin
      /// </summary>
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               // The DateTime(year, month, day) constructor yields midnight with Kind Unspecified;
               // nothing here marks the value as UTC.
               _ReleaseDateTime = new DateTime(2015, 10, 16);
            }
            return _ReleaseDateTime;
         }
      }

      #region IDatabaseUpdatePlugin Members

      /// <summary>
      /// Clones the update plugin object. 
      /// </summary>
      /// <returns>A clone of the update plugin.</returns>
      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow copy: value fields are duplicated, while reference-type fields, including any
         // held by DatabaseUpdatePluginBase, are shared between the original and the clone.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      /// <summary>
      /// Applies the database update logic
      /// </summary>
      /// <param name="connection">A connection object that can be used to interact with the database being updated</param>
      /// <returns>True if the update was applied successfully, false otherwise</returns>
      public override bool ApplyUpdate(object connection)
      {

         // Any exception, whether from the readiness check, from building or sending the command,
         // or from waiting on the task, ends in the catch below. The caller therefore gets only
         // true or false, with no reason for a failure.
         try
         {
            // Precondition: nothing is sent unless DatabaseUtils reports that this connection
            // object can execute a command. Otherwise the method reports failure at once.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // ALTER PROCEDURE only redefines a procedure that already exists on the server. The
            // procedure's UPDATE is keyed on IDInstallation, IDSystem and ID together, so a call
            // that matches no row changes nothing. Every listed column is overwritten on each
            // call, so a caller that omits an optional parameter writes its default rather than
            // keeping the stored value. For example, omitting @Lockings sets Lockings to 16, and
            // omitting @Name sets Name to null. @IDInstallation, @IDSystem, @ID and @IDAux have no
            // defaults and must always be supplied. SET NOCOUNT ON suppresses the row-count
            // messages from the UPDATE.
            const string SQLCmd =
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
END;";

            // ExecuteNonQuery hands back a task whose Result is the boolean success value for
            // sending the script.
            var Result = DatabaseUtils.ExecuteNonQuery(connection, SQLCmd);
            // Blocks the calling thread until the command finishes. A fault in the task surfaces
            // here as an AggregateException, which the catch turns into false.
            Result.Wait();
            // The task has already completed at this point, so reading Result does not block
            // again.
            return Result.Result;
         }
         catch
         {
            return false;
         }

      }
      #endregion

      #region Constructors
      /// <summary>
      /// Constructor for creating an object from the Update10199 class
      /// </summary>
      public Update10199() : base() { }
      #endregion

      #region IDatabaseUpdatePlugin Members


      /// <summary>
      /// Explicit interface implementation that reads and writes the base class's Applied state.
      /// Code using the interface and code using the base class therefore see the same flag.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied
      {
         get
         {
            return base.Applied;
         }
         set
         {
            base.Applied = value;
         }
      }

      /// <summary>
      /// Forwards to the base class's AppliedDateTime in the same way as Applied, so both views
      /// share one stored value.
      /// </summary>
      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get
         {
            return base.AppliedDateTime;
         }
         set
         {
            base.AppliedDateTime = value;
         }
      }
      #endregion
   }
}
