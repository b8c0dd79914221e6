/*
 * Replaces the definition of the stored procedure [cylinders].[UpdateCylinderByID] so that it
 * rewrites one cylinder row, including the CLIQ identity and programming details for sides A and
 * B. The row is chosen by IDInstallation, IDSystem and ID together. ApplyUpdate checks the
 * connection, sends the ALTER text as a single command and waits for it, then maps both a false
 * result and any exception to false. The ID, description, schema version 504 and release date come
 * from the properties declared before it.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._401_500
{
	public class Update00504 : DatabaseUpdatePluginBase
		, IDatabaseUpdatePlugin
	{
		/// <summary>
		/// Holds the derived ID once it has been computed. Until then it equals default(Guid),
		/// which triggers the calculation in the getter.
		/// </summary>
		private System.Guid _Guid;
		public override System.Guid ID
		{
			get
			{
				// GetType().ToString() gives the namespace-qualified name of the runtime type, so
				// a subclass would derive a different ID from its own type name.
				if (_Guid == default(Guid) )
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
				return _Guid;
			}
		}

		public override string Description
		{
			get
			{
				return "cliq information added to [cylinders].[UpdateCylinder]";
			}
		}

		public override int SchemaVersion
		{
			get
			{
				return 504;
			}
		}

		/// <summary>
		/// Cached like _Guid: default(DateTime) means the value has not been set yet, and the
		/// getter fills it on first read.
		/// </summary>
		private DateTime _ReleaseDateTime;
		public override DateTime ReleaseDateTime
		{
			get
			{
				if (_ReleaseDateTime == default(DateTime))
					_ReleaseDateTime = new DateTime(2014, 11, 24);
				return _ReleaseDateTime;
			}
		}
		/// <summary>
		/// Shallow copy via MemberwiseClone; the copy carries whatever ID and release date the
		/// original has already cached.
		/// </summary>
		public IDatabaseUpdatePlugin Clone()
		{
			return (IDatabaseUpdatePlugin)MemberwiseClone();
		}
		/// <summary>
		/// Reports success as a bool instead of throwing. It returns false when the connection is
		/// not ready, when the command's task returns false, or when anything throws.
		/// </summary>
		public override bool ApplyUpdate(object connection)
		{
			// Only @IDInstallation, @IDSystem and @ID lack defaults. They pick the row in the
			// WHERE clause and are never updated themselves, and PublicID1 to PublicID3 are not
			// parameters, so this procedure leaves them alone. Every column in the SET list is
			// assigned unconditionally, so an omitted parameter overwrites the stored value with
			// its default rather than keeping it. For example, a call passing only the three keys
			// and @Name also resets Lockings to 16, ProgrammingInfoA_Mode to 1 and Deleted to 0.
			// If no row matches all three keys, nothing changes and no error is raised.
			const string sqlCommand =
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
        Pickmarked = @Pickmarked,
        Lockings = @Lockings,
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
        ProgrammingInfoB_Firmware_BoardStamp = @ProgrammingInfoB_Firmware_BoardStamp
 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)
END;";
			try
			{
				// When the connection is not ready the method returns before any SQL is sent, so
				// the existing procedure stays as it was.
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
					return false;
				Task<bool> task;
				// The ALTER text is sent on its own because SQL Server requires ALTER PROCEDURE to
				// open its batch. Because ALTER, unlike CREATE, fails when the procedure does not
				// exist, that failure also ends up as false.
				task = DatabaseUtils.ExecuteNonQuery(connection,
					sqlCommand);
				// Blocks until the command completes; a faulted task makes Wait throw an
				// AggregateException, which lands in the catch.
				task.Wait();
				// Wait has already ensured completion, so Result returns at once with the bool the
				// helper produced.
				return task.Result;
			}
			catch
			{
				// Whatever was thrown is dropped without logging here; only the false return
				// signals that this update was not applied.
				return false;
			}
		}
	}
}
