/*
 * Replaces the stored procedure [electronicKeys].[UpdateElectronicKeyByID] with a version that
 * overwrites one ElectronicKeys row with the values passed in. The row is found by installation,
 * system and key ID. The ID, description, schema number 10203 and release date properties only
 * report metadata. ApplyUpdate checks the connection, sends a single ALTER batch and waits for it,
 * turning every failure into false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10200_10400
{
	/// <summary>
	/// Implements version 10203.
	/// </summary>
	public class Update10203 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		private Guid _Guid;
		/// <summary>
		/// Gets this version's GUID.
		/// </summary>
		public override Guid ID
		{
			get
			{
				// default(Guid) is the not-yet-computed marker, so the GUID is created on the
				// first read and reused after.
				if (_Guid == default(Guid))
				{
					// The input is GuidUtils.DnsNamespace plus the full type name, so the ID
					// follows the class name and namespace rather than the schema number.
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
				return "Edit Stored Procedure [electronicKeys].[UpdateElectronicKeyByID] to delete Pickmark field";
			}
		}

		/// <summary>
		/// Gets this version's schema version.
		/// </summary>
		public override int SchemaVersion
		{
			get
			{
				return 10203;
			}
		}

		private DateTime _ReleaseDateTime;
		/// <summary>
		/// Gets this version's creation date.
		/// </summary>
		public override DateTime ReleaseDateTime
		{
			get
			{
				// The fixed date is built on first read; default(DateTime) marks the cache as
				// empty.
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
			// MemberwiseClone carries over both cached fields. Because this method hides the base
			// Clone with new, a call through a DatabaseUpdatePluginBase reference runs the base
			// method instead.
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
				// Nothing is sent when the connection is not ready to run a command; the caller
				// only sees false.
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
				{
					return false;
				}

				// The body has no BEGIN/END, so it runs to the end of the batch, which is the
				// whole string. IDInstallation, IDSystem and ID appear only in the WHERE clause,
				// so a key's identity is never changed, and IDMechanicalPosition and IDKeyGroup
				// are not touched at all. Every listed column is overwritten: a caller that omits
				// @Lockings writes 16, and one that omits @ProgrammingInfo_DateTime writes its
				// default date, not the stored one. If no row matches, zero rows change and no
				// error is raised.
				string query =
					@"ALTER PROCEDURE [electronicKeys].[UpdateElectronicKeyByID]
    @IDInstallation int,
	@IDSystem int,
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
    @ProgrammingInfo_DateTime datetime2 = '1900-01-01 00:00:00',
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
    SET NOCOUNT ON;
    UPDATE dbo.ElectronicKeys SET 
        Name = @Name, 
        Marking = @Marking,
        AlternativeMarking = @AlternativeMarking,
        Notes = @Notes, 
        ElectronicKeyType = @ElectronicKeyType,         
        Deleted = @Deleted, 
        CLIQIdentity_Group = @CLIQIdentity_Group,
        CLIQIdentity_ID = @CLIQIdentity_ID,
        Lockings = @Lockings,
        ProgrammingInfo_Mode = @ProgrammingInfo_Mode,
        ProgrammingInfo_DateTime = @ProgrammingInfo_DateTime,
        ProgrammingInfo_SerialNumber = @ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed = @ProgrammingInfo_IDElectronicProductUsed,
        IDElectronicProductAssigned = @IDElectronicProductAssigned,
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
        StartDST = @StartDST,
        EndDST = @EndDST,
        Replaced = @Replaced
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);";
				Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
				// Wait blocks until the batch finishes; if the task faults, Wait throws and the
				// catch below returns false.
				task.Wait();
				// The result is what DatabaseUtils.ExecuteNonQuery reports for the ALTER
				// statement, not the number of rows any later call to the procedure updates.
				return task.Result;
			}
			catch
			{
				// All exceptions, including the one raised when the procedure does not exist, end
				// here as false.
				return false;
			}
		}
	}
}
