using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10200_10400
{
	/// <summary>
	/// Implements version 10202.
	/// </summary>
	public class Update10202 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		/// <summary>
		/// Cached lazily; default(Guid) means the ID has not been computed yet.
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
					// Deterministic GUID from the type name, so the same step always gets the same
					// ID.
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
				return "Edit Stored Procedure [mechanicalKeys].[CreateMechanicalKey] to delete PublicIDs and Pickmark fields";
			}
		}

		/// <summary>
		/// Gets this version's schema version.
		/// </summary>
		public override int SchemaVersion
		{
			get
			{
				return 10202;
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

				// The INSERT always writes Deleted as 0, so new mechanical keys start undeleted
				// whatever the caller sends. Lost and Broken default to 0, IDKeyholder to 0 and
				// Lockings to 16 when left out.
				string query =
					@"ALTER PROCEDURE [mechanicalKeys].[CreateMechanicalKey]
    @IDInstallation int,
	@IDSystem int,
	@IDMechanicalPosition int,
	@ID int,
	@Name char(50), 
	@Marking char(25),
	@AlternativeMarking char(25),   
	@Notes Text,
	@CreationPlace tinyint,
	@Lost bit = 0,
	@Broken bit = 0,
    @IDKeyholder int = 0,
    @Lockings tinyint = 16,
    @IDAux int
AS
BEGIN
	SET NOCOUNT ON;
    INSERT INTO MechanicalKeys (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Marking, AlternativeMarking, Notes, CreationPlace, Lost, Broken, IDKeyHolder, Deleted, Lockings, IDAux)
	VALUES (@IDInstallation, @IDSystem, @IDMechanicalPosition, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @CreationPlace, @Lost, @Broken, @IDKeyHolder, 0, @Lockings, @IDAux);
END;";
				// ALTER PROCEDURE has to be alone in its batch, so the whole text goes in one
				// call.
				Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
				task.Wait();
				// Blocks until done; a faulted task throws here and ends in the catch.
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
