/*
 * Replaces the body of the stored procedure [cKeys].[GetCKeysToProgram] as one numbered schema
 * update step. ApplyUpdate checks the connection, sends a single ALTER PROCEDURE script and blocks
 * until it completes, turning any failure into false. Applied and AppliedDateTime forward to the
 * base class, so the interface and the base class share one state.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._25001_27000
{
	public class Update25035 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
	{
		/// <summary>
		/// Cache for ID, filled by the getter on its first read.
		/// </summary>
		private Guid _Guid = new Guid();
		public override Guid ID
		{
			get
			{
				if (_Guid == new Guid())
				{
					// Derived from GetType().ToString(), the namespace-qualified class name, so
					// renaming or moving the class changes the input.
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
				}
				return _Guid;
			}
		}

		public override string Description => "ALTER PROCEDURE [cKeys].[GetCKeysToProgram] to handle cliq connect";

		public override int SchemaVersion => 25035;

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
			// MemberwiseClone is a shallow copy of every field, base class fields included, so the
			// clone carries the cached ID and release date.
			return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
		}

		public override bool ApplyUpdate(object connection)
		{
			try
			{
				// Stops with false before any SQL is sent when the connection is not ready.
				if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
					return false;

				// Each matching key is tagged with ElementType 1 when ForCLIQConnect = 0 and with
				// 2 when it is 1; both inserts share the other filters. For example, key 7 with
				// ForCLIQConnect = 1 comes back as (7, 2). Omitted parameters default to -1 and
				// match only rows stored with -1.
				string strSQl = 
					"ALTER PROCEDURE [cKeys].[GetCKeysToProgram] \r\n" +
					"	@IDInstallation int = -1,\r\n" +
					"    @IDSystem int = -1	\r\n" +
					"	AS\r\n" +
					"BEGIN\r\n" +
					"	SET NOCOUNT ON;	\r\n" +
					"	\r\n" +
					"	DECLARE @tempTable TABLE (ID INT, ElementType INT)	\r\n" +
					"	\r\n" +
					"    INSERT into @tempTable\r\n" +
					"    SELECT ID, 1 FROM CKeys WHERE ((IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0)	AND (ProgrammingInfo_Mode <> 2) AND ((CKeyType <> 2) AND (CKeyType <> 5)) And (ForCLIQConnect = 0));\r\n" +
					"\r\n" +
					"	INSERT into @tempTable\r\n" +
					"    SELECT ID, 2 FROM CKeys WHERE ((IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0)	AND (ProgrammingInfo_Mode <> 2) AND ((CKeyType <> 2) AND (CKeyType <> 5)) And (ForCLIQConnect = 1));\r\n" +
					"\r\n" +
					"	SELECT * FROM @tempTable order by ID, ElementType\r\n" +
					"\r\n" +
					"END;";
				Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, strSQl);
				// Wait blocks until the script finishes; a faulted task throws here and lands in
				// the catch.
				result.Wait();
				return result.Result;
			}
			catch
			{
				// Every exception, including a failed ALTER when the procedure does not exist, is
				// reported as false instead of being thrown.
				return false;
			}
		}

		#region explicit dll access
		/// <summary>
		/// Explicit implementation: access through the interface reaches the base class property,
		/// so both views read and write the same value.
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
