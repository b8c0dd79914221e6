/*
 * Replaces the body of the stored procedure [electronicKeys].[CreateElectronicKey] with a version
 * that inserts one ElectronicKeys row built from its parameters. The ID and ReleaseDateTime
 * properties are computed on first read and cached in fields, while Description and SchemaVersion
 * return constants. ApplyUpdate is the only member that touches the database. It first asks
 * DatabaseUtils whether the connection can run a command, then sends the ALTER statement as one
 * batch and blocks until it finishes, turning any failure into false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10200_10400
{
	/// <summary>
	/// Implements version 10201.
	/// </summary>
	public class Update10201 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		/// <summary>
		/// Cache for ID; default(Guid) marks it as not yet computed.
		/// </summary>
		private Guid _Guid;
		/// <summary>
		/// Gets this version's GUID.
		/// </summary>
		public override Guid ID
		{
			get
			{
				if (_Guid == default(Guid))
				{
					// The GUID is built from GuidUtils.DnsNamespace and the full type name, so
					// renaming the class or moving its namespace changes the input used for the
					// ID. If Create ever returned Guid.Empty, this branch would run on every read.
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
				}
				return _Guid;
			}
		}

		/// <summary>
		/// Gets this version's description.
		/// </summary>
		public override string Description
		{
			get
			{
				return "Edit Stored Procedure [electronicKeys].[CreateElectronicKey] to delete PublicIDs and Pickmark fields";
			}
		}

		/// <summary>
		/// Gets this version's schema version.
		/// </summary>
		public override int SchemaVersion
		{
			get
			{
				return 10201;
			}
		}

		/// <summary>
		/// Cache for ReleaseDateTime; default(DateTime) means unset, so the fixed date is created
		/// on first read and reused after.
		/// </summary>
		private DateTime _ReleaseDateTime;
		/// <summary>
		/// Gets this version's creation date.
		/// </summary>
		public override DateTime ReleaseDateTime
		{
			get
			{
				if (_ReleaseDateTime == default(DateTime))
				{
					_ReleaseDateTime = new DateTime(2015, 10, 19);
				}
				return _ReleaseDateTime;
			}
		}

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A clone of this instance.</returns>
		public new IDatabaseUpdatePlugin Clone()
		{
			// Because this method hides the base Clone with new, a call made through a
			// DatabaseUpdatePluginBase reference runs the base method instead. MemberwiseClone
			// copies the cached _Guid and _ReleaseDateTime, so a clone does not recompute them.
			return (IDatabaseUpdatePlugin)MemberwiseClone();
		}

		/// <summary>
		/// Applies the update.
		/// </summary>
		/// <param name="connection">A database connection instance.</param>
		/// <returns>True if the update was applied successfully, false otherwise.</returns>
		public override bool ApplyUpdate(object connection)
		{
			try
			{
				// If the connection is not ready, the method returns false before any SQL is sent.
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
				{
					return false;
				}

				// ALTER PROCEDURE fails if the procedure does not already exist. The INSERT column
				// list and the VALUES list are matched by position, so adding or removing a column
				// means editing both lists at the same place. Parameters with a default, such as
				// @Lockings = 16, may be omitted by callers, while those without one, such as
				// @Replaced or @ProgrammingInfo_Hardware_CompVersion, must be passed.
				string query =
					@"ALTER PROCEDURE [electronicKeys].[CreateElectronicKey]
    @IDInstallation int,
	@IDSystem int,
    @IDMechanicalPosition int,
    @IDKeyGroup int,
	@ID int,
	@Name varchar(100), 
    @Marking char(25), 
    @AlternativeMarking char(25), 
	@Notes Text,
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
    INSERT INTO ElectronicKeys (IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, ID, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, Deleted,  
      CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
      ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
      ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
      ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
      ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp,StartDST,EndDST,Replaced)
	VALUES (@IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted,  
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp,@StartDST,
        @EndDST,@Replaced)
END;";
				Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
				// Wait blocks the calling thread until the statement finishes; a faulted task
				// makes Wait throw, which the catch turns into false.
				task.Wait();
				return task.Result;
			}
			catch
			{
				// Every exception, including a failed SQL statement, is reported only as false,
				// with no detail kept.
				return false;
			}
		}
	}
}
