/*
 * Replaces the definition of the stored procedure [cylinders].[CreateCylinder] so that it inserts
 * a cylinder row carrying CLIQ identity and programming details for side A and side B. ApplyUpdate
 * checks the connection, sends the whole ALTER PROCEDURE text as one command, blocks until it
 * finishes and reports success as a bool. The remaining properties give this update its identity,
 * schema version 503 and release date.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._401_500
{
	public class Update00503 : DatabaseUpdatePluginBase
		, IDatabaseUpdatePlugin
	{
		/// <summary>
		/// Cached identifier. While it still equals default(Guid) it has not been computed, and the
		/// ID getter fills it on first read.
		/// </summary>
		private System.Guid _Guid;
		public override System.Guid ID
		{
			get
			{
				// Built from GuidUtils.DnsNamespace and this class's full name, so the ID depends
				// on the namespace and class name staying as they are.
				if (_Guid == default(Guid) )
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
				return _Guid;
			}
		}

		/// <summary>
		/// Text shown for this update; it names the procedure that the SQL below alters.
		/// </summary>
		public override string Description
		{
			get
			{
				return "cliq information added to [cylinders].[CreateCylinder]";
			}
		}

		public override int SchemaVersion
		{
			get
			{
				return 503;
			}
		}

		private DateTime _ReleaseDateTime;
		public override DateTime ReleaseDateTime
		{
			get
			{
				// Set on first read and kept in the field afterwards, the same way the ID is
				// cached.
				if (_ReleaseDateTime == default(DateTime))
					_ReleaseDateTime = new DateTime(2014, 11, 24);
				return _ReleaseDateTime;
			}
		}
		/// <summary>
		/// MemberwiseClone makes a shallow copy. Both cached fields are value types, so the copy
		/// keeps its own ID and release date, including any already computed.
		/// </summary>
		public IDatabaseUpdatePlugin Clone()
		{
			return (IDatabaseUpdatePlugin)MemberwiseClone();
		}
		/// <summary>
		/// Returns true only when the connection is ready and the executed command reports success.
		/// Any exception thrown along the way is caught and turned into false, so callers never see
		/// an exception from here.
		/// </summary>
		public override bool ApplyUpdate(object connection)
		{
			// ALTER PROCEDURE swaps in this entire definition, so the text must list every
			// parameter and the full body, not only the CLIQ and programming columns, and the
			// procedure must already exist. @IDInstallation, @IDSystem, @ID and @PublicID1 to
			// @PublicID3 have no default and every caller must pass them; the others fall back to
			// their defaults, e.g. omitting @Lockings inserts 16. SET NOCOUNT ON suppresses
			// row-count messages. The INSERT pairs columns with VALUES by position, so a new
			// column must go at the same place in both lists. Deleted is written as the constant
			// 0.
			const string sqlCommand =
@"ALTER PROCEDURE [cylinders].[CreateCylinder]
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
   @LengthA char(20) = null,
   @LengthB char(20) = null,
    @PublicID1 int,
    @PublicID2 int,
    @PublicID3 int,
    @Pickmarked bit = 0,
    @Lockings tinyint = 16,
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
   @ProgrammingInfoB_Firmware_BoardStamp int = 0
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.Cylinders (IDInstallation, IDSystem, ID, Name, SecondName, Marking, AlternativeMarking, Color, Locktype, Notes, CreationPlace, InstalledStatus, 
         Location, Broken, SideTypeA, SideTypeB, LengthA, LengthB, Deleted, PublicID1, PublicID2, PublicID3, Pickmarked, Lockings, CLIQIdentityA_Group, CLIQIdentityA_ID, 
         ProgrammingInfoA_Mode, ProgrammingInfoA_DateTime, ProgrammingInfoA_SerialNumber, ProgrammingInfoA_IDElectronicProductUsed, IDElectronicProductAssignedA, 
         ProgrammingInfoA_Hardware_CompVersion, ProgrammingInfoA_Hardware_BoardDateStamp, ProgrammingInfoA_Wafer_Sort, ProgrammingInfoA_Wafer_Lot, ProgrammingInfoA_Wafer_Number, 
         ProgrammingInfoA_Wafer_CoordinateX, ProgrammingInfoA_Wafer_CoordinateY, ProgrammingInfoA_Options_AA, ProgrammingInfoA_Options_C, ProgrammingInfoA_Firmware_DownloadedStatus, 
         ProgrammingInfoA_Firmware_BoardFCode, ProgrammingInfoA_Firmware_BoardAACode, ProgrammingInfoA_Firmware_BoardFlavorCode, ProgrammingInfoA_Firmware_BoardMajorVersion,
         ProgrammingInfoA_Firmware_BoardMinorVersion, ProgrammingInfoA_Firmware_BoardStamp, CLIQIdentityB_Group, CLIQIdentityB_ID, ProgrammingInfoB_Mode, ProgrammingInfoB_DateTime,
         ProgrammingInfoB_SerialNumber, ProgrammingInfoB_IDElectronicProductUsed, IDElectronicProductAssignedB, ProgrammingInfoB_Hardware_CompVersion, ProgrammingInfoB_Hardware_BoardDateStamp,
         ProgrammingInfoB_Wafer_Sort, ProgrammingInfoB_Wafer_Lot, ProgrammingInfoB_Wafer_Number, ProgrammingInfoB_Wafer_CoordinateX, ProgrammingInfoB_Wafer_CoordinateY, 
         ProgrammingInfoB_Options_AA, ProgrammingInfoB_Options_C, ProgrammingInfoB_Firmware_DownloadedStatus, ProgrammingInfoB_Firmware_BoardFCode, ProgrammingInfoB_Firmware_BoardAACode,
         ProgrammingInfoB_Firmware_BoardFlavorCode, ProgrammingInfoB_Firmware_BoardMajorVersion, ProgrammingInfoB_Firmware_BoardMinorVersion, ProgrammingInfoB_Firmware_BoardStamp)
   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @SecondName, @Marking, @AlternativeMarking, @Color, @Locktype, @Notes,
       @CreationPlace, @InstalledStatus, @Location, @Broken, @SideTypeA, @SideTypeB, @LengthA, @LengthB, 0, @PublicID1, @PublicID2, @PublicID3, 0, @Lockings, @CLIQIdentityA_Group, 
        @CLIQIdentityA_ID, 
         @ProgrammingInfoA_Mode, @ProgrammingInfoA_DateTime, @ProgrammingInfoA_SerialNumber, @ProgrammingInfoA_IDElectronicProductUsed, @IDElectronicProductAssignedA, 
         @ProgrammingInfoA_Hardware_CompVersion, @ProgrammingInfoA_Hardware_BoardDateStamp, @ProgrammingInfoA_Wafer_Sort, @ProgrammingInfoA_Wafer_Lot, @ProgrammingInfoA_Wafer_Number, 
         @ProgrammingInfoA_Wafer_CoordinateX, @ProgrammingInfoA_Wafer_CoordinateY, @ProgrammingInfoA_Options_AA, @ProgrammingInfoA_Options_C, @ProgrammingInfoA_Firmware_DownloadedStatus, 
         @ProgrammingInfoA_Firmware_BoardFCode, @ProgrammingInfoA_Firmware_BoardAACode, @ProgrammingInfoA_Firmware_BoardFlavorCode, @ProgrammingInfoA_Firmware_BoardMajorVersion,
         @ProgrammingInfoA_Firmware_BoardMinorVersion, @ProgrammingInfoA_Firmware_BoardStamp, @CLIQIdentityB_Group, @CLIQIdentityB_ID, @ProgrammingInfoB_Mode, @ProgrammingInfoB_DateTime,
         @ProgrammingInfoB_SerialNumber, @ProgrammingInfoB_IDElectronicProductUsed, @IDElectronicProductAssignedB, @ProgrammingInfoB_Hardware_CompVersion, @ProgrammingInfoB_Hardware_BoardDateStamp,
         @ProgrammingInfoB_Wafer_Sort, @ProgrammingInfoB_Wafer_Lot, @ProgrammingInfoB_Wafer_Number, @ProgrammingInfoB_Wafer_CoordinateX, @ProgrammingInfoB_Wafer_CoordinateY,
         @ProgrammingInfoB_Options_AA, @ProgrammingInfoB_Options_C, @ProgrammingInfoB_Firmware_DownloadedStatus, @ProgrammingInfoB_Firmware_BoardFCode, @ProgrammingInfoB_Firmware_BoardAACode,
         @ProgrammingInfoB_Firmware_BoardFlavorCode, @ProgrammingInfoB_Firmware_BoardMajorVersion, @ProgrammingInfoB_Firmware_BoardMinorVersion, @ProgrammingInfoB_Firmware_BoardStamp);
END;";
			try
			{
				// A connection that is not ready yields false without sending anything, so the
				// procedure keeps its current definition.
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
					return false;
				Task<bool> task;
				// The procedure text goes out as the only statement of its command. SQL Server
				// requires ALTER PROCEDURE to be the first statement of its batch.
				task = DatabaseUtils.ExecuteNonQuery(connection,
					sqlCommand);
				// Wait blocks the calling thread until the command finishes. If the task faulted,
				// Wait throws an AggregateException, which the catch below turns into false.
				task.Wait();
				// The task's own bool is returned, so a command that completes without throwing
				// can still report false.
				return task.Result;
			}
			catch
			{
				// Every exception type ends here and its details are discarded; the caller only
				// learns that the update did not apply.
				return false;
			}
		}
	}
}
