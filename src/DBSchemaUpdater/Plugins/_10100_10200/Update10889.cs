/*
 * Redefines the cylinders.CreateCylinder stored procedure so that each new row gets an
 * AccessesOffset computed inside a transaction, and the procedure then returns the inserted row.
 * The C# side only ships this definition: ApplyUpdate checks the connection, runs the ALTER as a
 * non-query, blocks until it finishes and maps any failure to false. Identity, version and release
 * date come from lazily cached fields and constants that the updater reads through the base class
 * and the interface.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10889 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Holds the ID once computed; stays default(Guid) until the ID getter first runs.
      /// </summary>
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      /// <summary>
      /// The GUID is built from GetType().ToString(), the namespace-qualified class name, so two
      /// plugin classes give the same input only if their full names match; the result is cached
      /// after the first read.
      /// </summary>
      public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()); } return _Guid; } }
      public override string Description
      {
         get
         {
            return "Alter the store procedures [cylinders].[CreateCylinder]" ;
         }
      }
      /// <summary>
      /// SchemaVersion equals the number in the class name, the same convention the other plugins
      /// in this folder keep.
      /// </summary>
      public override int SchemaVersion
      {
         get
         {
            return 10889;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            // default(DateTime) stands for unset, so the fixed date is assigned on the first read
            // and returned from the field afterwards.
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 4, 28);
            }
            return _ReleaseDateTime;
         }
      }

      /// <summary>
      /// MemberwiseClone makes a shallow copy, so the clone carries whatever ID and release date
      /// were already cached, plus the base-class fields such as the applied state.
      /// </summary>
      public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }
      /// <summary>
      /// These explicit interface members forward to the base-class Applied and AppliedDateTime, so
      /// reading or setting them through IDatabaseUpdatePlugin or through the class reaches the
      /// same state.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied { get { return Applied; } set { Applied = value; } }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return AppliedDateTime; } set { AppliedDateTime = value; } }

      /// <summary>
      /// Every procedure parameter has a default, so callers may pass only what they need;
      /// NewCylinderID, IDInstallation and IDSystem default to 0 and are written as given, because
      /// the procedure does not generate the ID itself.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // When the connection is not ready the step returns false without sending any SQL.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // AccessesOffset is the count of non-deleted cylinders in the same installation and
            // system plus one. With three live cylinders it is 4, and with none it is 1. Deleted
            // cylinders are not counted; the offsets above a deleted one are moved down by
            // SynchroniceAllCylindersOffsetByIDSystem (10890). The count and the insert run in
            // one transaction with range locks, so two creates running at once cannot read the
            // same count.
            string cmd = @"  ALTER PROCEDURE [cylinders].[CreateCylinder]
   @NewCylinderID int = 0,
    @IDInstallation int = 0,
   @IDSystem int = 0,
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
    @IDAux int = 0,
    @Model nvarchar(50) = null,
    @LockingsSideB tinyint = 16,
    @RecordVersion int = 1
AS     
BEGIN
    SET NOCOUNT ON;
    SET XACT_ABORT ON;
   BEGIN TRANSACTION
   -- get new AccessesOffset
   DECLARE @AccessesOffset int = 0 
   SET @AccessesOffset  = ( SELECT COUNT(*) + 1 FROM Cylinders WITH (UPDLOCK, HOLDLOCK) WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND Deleted = 0 )
   --
    INSERT INTO Cylinders (IDInstallation, IDSystem, ID, Name, SecondName, Marking, AlternativeMarking, Color, Locktype, Notes, CreationPlace, InstalledStatus, 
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
         AccessesOffset,IDAux, Model,LockingsSideB, RecordVersion)
   VALUES (@IDInstallation, @IDSystem, @NewCylinderID, @Name, @SecondName, @Marking, @AlternativeMarking, @Color, @Locktype, @Notes,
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
         @AccessesOffset, @IDAux, @Model, @LockingsSideB,@RecordVersion )
   COMMIT TRANSACTION
   --
    SELECT * FROM Cylinders WHERE (ID = @NewCylinderID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END   ;";

            // Running this only swaps the procedure text; ALTER PROCEDURE needs CreateCylinder to
            // exist already and changes no rows in Cylinders. Inside the procedure, XACT_ABORT ON
            // makes a runtime error roll back the open transaction, so a failed insert leaves no
            // partial work or held locks. Deleted is inserted as 0, which is why the count of live
            // rows gives the next offset: with two live rows and one deleted row for the pair, the
            // new row gets 3. The closing SELECT runs after COMMIT and returns the rows matching
            // the new ID, installation and system.
            var tskExecution = DatabaseUtils.ExecuteNonQuery(connection, cmd);
            // Wait blocks the calling thread until the ALTER finishes; if the task faults, Wait
            // throws and the catch below turns that into false.
            tskExecution.Wait();

            // Result is the bool the command task produced, passed straight back as the outcome of
            // this step.
            return tskExecution.Result;
         }

         catch
         {
            return false;
         }
      }
   }
}
