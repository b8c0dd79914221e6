/*
 * Schema update 24 redefines the stored procedure [handOutInItems].[CreateHandOutInItem]. The new
 * definition takes its three date parameters as smalldatetime and inserts one row into
 * dbo.HandOutInItems. ApplyUpdate checks the connection, sends the whole ALTER PROCEDURE text as
 * one command through DatabaseUtils and blocks for the bool result. Any exception is turned into
 * false.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
	public class Update00024 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		private Guid _Guid;

		public override Guid ID
		{
			get
			{
				if (_Guid == default(Guid))
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

				return _Guid;
			}
		}

		public override string Description
		{
		get { return "Change the Dates from smallint  type to SmallDateTime type in the [handOutInItems].[CreateHandOutInItem] stored procedure "; }
		}

		public override int SchemaVersion
		{
			get { return 24; }
		}

		private DateTime _ReleaseDateTime;

		public override DateTime ReleaseDateTime
		{
			get
			{
				if (_ReleaseDateTime == default(DateTime))
					_ReleaseDateTime = new DateTime(2014, 7, 16);

				return _ReleaseDateTime;
			}
		}

		public IDatabaseUpdatePlugin Clone()
		{
			return (IDatabaseUpdatePlugin)MemberwiseClone();
		}

		public override bool ApplyUpdate(object connection)
		{
			try
			{
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
					return false;

				// ALTER PROCEDURE requires the procedure to exist already; otherwise the server
				// reports an error and the method returns false. Every parameter except @Active
				// has a default, so callers must always pass @Active. The INSERT pairs its twelve
				// columns with its twelve values by position, so both lists must keep the same
				// order. SET NOCOUNT ON suppresses the row-count messages for the insert.
				var cmd = @"ALTER PROCEDURE [handOutInItems].[CreateHandOutInItem]
   @IDInstallation int = 0,
   @IDSystem int = 0,
   @IDHandOutInHeader int = 0,
   @IDKeyHolder int = 0,
   @ID int = 0,
   @IDKey int = 0,
   @KeyType tinyint = 0,
   @Notes text = null,
   @Active bit,
   @HandOutDateTime smallDateTime = null,
   @HandInDateTime smallDateTime = null,
   @RealHandInDateTime smallDateTime = null
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.HandOutInItems 
   (IDInstallation, IDSystem, IDHandOutInHeader, IDKeyHolder, ID, IDKey, KeyType, Notes, Active, HandOutDateTime, HandInDateTime, RealHandInDateTime)
   VALUES
   (@IDInstallation, @IDSystem, @IDHandOutInHeader, @IDKeyHolder, @ID, @IDKey, @KeyType, @Notes, @Active, @HandOutDateTime, @HandInDateTime, @RealHandInDateTime)
END;";


				var taskNonQuery = DatabaseUtils.ExecuteNonQuery(connection, cmd);
				// Wait blocks until the server has processed the ALTER. An error there comes back
				// as an exception that the catch maps to false.
				taskNonQuery.Wait();
				return taskNonQuery.Result;
			}
			catch
			{
				return false;
			}
		}
     #region IDatabaseUpdatePlugin
		bool IDatabaseUpdatePlugin.Applied
		{
			get { return base.Applied; }
			set { base.Applied = value; }
		}

		DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
			get { return base.AppliedDateTime; }
			set { base.AppliedDateTime = value; }
		}
		#endregion
	}
}
