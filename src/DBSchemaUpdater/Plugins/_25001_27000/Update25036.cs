/*
 * Replaces the body of [electronicKeys].[GetElectronicKeysToProgram] as one schema update step,
 * following the same pattern as its neighbours. ApplyUpdate checks the connection, runs one ALTER
 * PROCEDURE script synchronously and returns its boolean result, or false on any exception.
 * Explicit Applied and AppliedDateTime forward to the base class state.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._25001_27000
{
	public class Update25036 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
	{
		/// <summary>
		/// Holds the computed ID after the getter's first read.
		/// </summary>
		private Guid _Guid = new Guid();
		public override Guid ID
		{
			get
			{
				if (_Guid == new Guid())
				{
					// The input is the namespace-qualified class name, so the class name must stay
					// stable for the ID to stay the same.
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
				}
				return _Guid;
			}
		}

		public override string Description => "ALTER PROCEDURE [electronicKeys].[GetElectronicKeysToProgram] to handle cliq connect";

		public override int SchemaVersion => 25036;

		private DateTime _ReleaseDateTime = new DateTime();
		public override DateTime ReleaseDateTime
		{
			get
			{
				if (_ReleaseDateTime == new DateTime())
				{
					_ReleaseDateTime = new DateTime(2017, 3, 6);
				}
				return _ReleaseDateTime;
			}
		}

		public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
		{
			// Shallow copy of all fields, cached values included.
			return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
		}

		public override bool ApplyUpdate(object connection)
		{
			try
			{
				// No SQL is sent unless the connection is ready; the step simply reports false.
				if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
					return false;

				// Unlike the CKeys version, this query has no key-type filter. Keys with
				// ForCLIQConnect = 0 get ElementType 1 and keys with ForCLIQConnect = 1 get 2. The
				// result is sorted by ID and then ElementType, so key 3 with ForCLIQConnect = 0
				// appears as (3, 1). SET NOCOUNT ON keeps row-count messages out of the output.
				string strSQl = 
					"ALTER PROCEDURE [electronicKeys].[GetElectronicKeysToProgram] \r\n" +
					"	@IDInstallation int = -1,\r\n" +
					"    @IDSystem int = -1	\r\n" +
					"	AS\r\n" +
					"BEGIN\r\n" +
					"	SET NOCOUNT ON;	\r\n" +
					"	DECLARE @tempTable TABLE (ID INT, ElementType INT)	\r\n" +
					"	\r\n" +
					"    INSERT into @tempTable\r\n" +
					"    SELECT ID, 1 FROM ElectronicKeys WHERE ((IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0)	AND (ProgrammingInfo_Mode <> 2) And (ForCLIQConnect = 0));\r\n" +
					"\r\n" +
					"	INSERT into @tempTable\r\n" +
					"    SELECT ID, 2 FROM ElectronicKeys WHERE ((IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0)	AND (ProgrammingInfo_Mode <> 2) And (ForCLIQConnect = 1));\r\n" +
					"\r\n" +
					"	SELECT * FROM @tempTable order by ID, ElementType\r\n" +
					"END ;";
				Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, strSQl);
				// Blocks the calling thread; exceptions from a faulted task surface here.
				result.Wait();
				return result.Result;
			}
			catch
			{
				// Any failure, connection or SQL, becomes false.
				return false;
			}
		}

		#region explicit dll access
		/// <summary>
		/// Forwards to the base class, so the applied flag set through the interface is the one the
		/// base class holds.
		/// </summary>
		bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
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
		DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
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
