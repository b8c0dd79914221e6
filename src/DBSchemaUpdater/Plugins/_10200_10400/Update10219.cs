/*
 * Replaces the stored procedure [remotePDs].[CreateRemotePD] with a version that inserts one
 * RemotePDs row from its parameters. The metadata properties give schema number 10219 and a lazily
 * cached ID and release date. ApplyUpdate checks the connection, runs the ALTER batch
 * synchronously and maps any failure to false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10200_10400
{
	/// <summary>
	/// Implements version 10219.
	/// </summary>
	public class Update10219 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
					// Built once from GuidUtils.DnsNamespace and the full type name; default(Guid)
					// means not yet built.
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
				return "Edit Stored Procedure [remotePDs].[CreateRemotePD] to delete  PublicIDs and Pickmarked fields";
			}
		}

		/// <summary>
		/// Gets this version's schema version.
		/// </summary>
		public override int SchemaVersion
		{
			get
			{
				return 10219;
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
			// MemberwiseClone copies the cached ID and date fields into the clone.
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
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
				{
					return false;
				}

				// Columns and VALUES are matched by position, not by parameter order:
				// ProgrammingInfo_MACAddress is declared before IDElectronicProductAssigned but
				// listed after it in both lists. @ProgrammingInfo_SerialNumber and @Label default
				// to null, so omitting them inserts NULL. @ProgrammingInfo_MACAddress has no
				// default and must be supplied.
				string query =
					@"ALTER PROCEDURE [remotePDs].[CreateRemotePD]
    @IDInstallation int,
	@IDSystem int,
	@ID int,
	@Name varchar(100), 
    @Marking char(25), 
	@Notes Text,
	@RemotePDType tinyint,    
    @Deleted bit,
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,    
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber char(20) = null,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @ProgrammingInfo_MACAddress char(12),
    @ProgrammingInfo_AlternativeFCodesUsed bit = 0,
    @IDElectronicProductAssigned int = 0,
    @Label char(25) = null
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO RemotePDs (IDInstallation, IDSystem, ID, Name, Marking, Notes, RemotePDType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_MACAddress, ProgrammingInfo_AlternativeFCodesUsed, Label)
	VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @Notes, @RemotePDType, @Deleted, 
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_MACAddress, @ProgrammingInfo_AlternativeFCodesUsed, @Label)
END;";
				Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
				// Wait blocks the caller; a faulted task throws here and the catch returns false.
				task.Wait();
				return task.Result;
			}
			catch
			{
				// Any exception ends as false with no detail kept.
				return false;
			}
		}
	}
}
