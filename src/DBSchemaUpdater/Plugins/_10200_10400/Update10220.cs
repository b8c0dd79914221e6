/*
 * Replaces the stored procedure [remotePDs].[UpdateRemotePDByID] with a version that overwrites
 * one RemotePDs row with the passed values. The row is matched on installation, system and ID. The
 * class reports schema number 10220 with a lazily cached ID and release date. ApplyUpdate checks
 * the connection, sends one ALTER batch, waits for it and reports false on any failure.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10200_10400
{
	/// <summary>
	/// Implements version 10220.
	/// </summary>
	public class Update10220 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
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
					// Built on first read from GuidUtils.DnsNamespace and the full type name, then
					// reused.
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
				return "Edit Stored Procedure [localPDs].[UpdateRemotePDByID] to delete  Pickmarked field";
			}
		}

		/// <summary>
		/// Gets this version's schema version.
		/// </summary>
		public override int SchemaVersion
		{
			get
			{
				return 10220;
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
			// MemberwiseClone copies the cached ID and date fields, so the clone does not rebuild
			// them.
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
				// No SQL is sent unless DatabaseUtils reports the connection ready for a command.
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
				{
					return false;
				}

				// With no BEGIN/END, the body runs to the end of the batch, which is the whole
				// string. RemotePDType is not a parameter here, so updates leave it as created.
				// Unlike the create procedure, @ProgrammingInfo_AlternativeFCodesUsed has no
				// default and must be passed. Every listed column is overwritten, so omitting
				// @Label or @ProgrammingInfo_SerialNumber writes NULL over the stored value.
				string query =
					@"ALTER PROCEDURE [remotePDs].[UpdateRemotePDByID]
    @IDInstallation int,
	@IDSystem int,
	@ID int,
	@Name varchar(100), 
    @Marking char(25),     
	@Notes Text,   
    @Deleted bit,
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime datetime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber char(20) = null,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
    @ProgrammingInfo_MACAddress char(12),
    @ProgrammingInfo_AlternativeFCodesUsed bit,
    @Label char(25) = null
AS     
    SET NOCOUNT ON;
    UPDATE dbo.RemotePDs SET 
        Name = @Name, 
        Marking = @Marking,        
        Notes = @Notes, 
        Deleted = @Deleted, 
        CLIQIdentity_Group = @CLIQIdentity_Group,
        CLIQIdentity_ID = @CLIQIdentity_ID,
        Lockings = @Lockings,
        ProgrammingInfo_Mode = @ProgrammingInfo_Mode,
        ProgrammingInfo_DateTime = @ProgrammingInfo_DateTime,
        ProgrammingInfo_SerialNumber = @ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed = @ProgrammingInfo_IDElectronicProductUsed,
        IDElectronicProductAssigned = @IDElectronicProductAssigned,
        ProgrammingInfo_MACAddress = @ProgrammingInfo_MACAddress,
        ProgrammingInfo_AlternativeFCodesUsed = @ProgrammingInfo_AlternativeFCodesUsed,
Label = @Label
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);";
				Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
				// Wait blocks until the batch finishes; a faulted task throws and the catch
				// returns false.
				task.Wait();
				return task.Result;
			}
			catch
			{
				// Every exception is reported only as false.
				return false;
			}
		}
	}
}
