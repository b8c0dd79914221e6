using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10200_10400
{
	/// <summary>
	/// Implements version 10218.
	/// </summary>
	public class Update10218 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		/// <summary>
		/// Cached lazily; default(Guid) means not yet computed.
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
					// Deterministic GUID from the type name.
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
				return "Edit Stored Procedure [localPDs].[UpdateLocalPDByID] to delete  Pickmarked field";
			}
		}

		/// <summary>
		/// Gets this version's schema version.
		/// </summary>
		public override int SchemaVersion
		{
			get
			{
				return 10218;
			}
		}

		/// <summary>
		/// Cached on first read; default(DateTime) marks "not yet set".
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

				// The update matches on IDInstallation, IDSystem and ID together. SetupInfo_Setup
				// defaults to 0 and SetupInfo_DateTime to 1900-01-01, so callers that leave them
				// out reset these columns.
				string query =
					@"ALTER PROCEDURE [localPDs].[UpdateLocalPDByID]
    @IDInstallation int,
	@IDSystem int,
	@ID int,
	@Name varchar(100), 
    @Label char(25),     
	@Notes Text,   
    @Deleted bit,
    @Lockings tinyint = 16,
    @SetupInfo_Setup Bit = 0,
    @SetupInfo_DateTime datetime2 = '1900-01-01 00:00:00'    
AS     
    SET NOCOUNT ON;
    UPDATE dbo.LocalPDs SET 
        Name = @Name, 
        Label = @Label,
        Notes = @Notes, 
        Deleted = @Deleted, 
        Lockings = @Lockings,
        SetupInfo_Setup = @SetupInfo_Setup,
        SetupInfo_DateTime = @SetupInfo_DateTime        
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);";
				// ALTER PROCEDURE must be alone in its batch, hence a single call.
				Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
				// Waits synchronously; faults surface here.
				task.Wait();
				return task.Result;
			}
			catch
			{
				// Failure is reported as false, never thrown.
				return false;
			}
		}
	}
}
