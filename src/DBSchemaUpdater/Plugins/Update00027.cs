/*
 * Schema update 27 creates the stored procedure [systems].[SetSystemLockings]. The procedure sets
 * the Lockings value of one Systems row, identified by IDInstallation and ID. ApplyUpdate checks
 * the connection, sends the CREATE PROCEDURE text through DatabaseUtils and waits for its bool
 * result. Any exception yields false.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
	public class Update00027 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
		get { return "Creating the stored procedure called [systems].[SetSystemLockings]"; }
		}

		public override int SchemaVersion
		{
			get { return 27; }
		}

		private DateTime _ReleaseDateTime;

		public override DateTime ReleaseDateTime
		{
			get
			{
				if (_ReleaseDateTime == default(DateTime))
					_ReleaseDateTime = new DateTime(2014, 7, 21);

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

				// The procedure writes the Lockings column added by update 26, so that update must
				// already be applied. CREATE fails if the procedure exists, which makes a repeated
				// run return false. All parameters default to 0, so a call that omits @Lockings
				// stores 0. If no row matches the installation and id, nothing is updated.
				var cmd = @"CREATE PROCEDURE [systems].[SetSystemLockings]
   @IDInstallation int = 0,
   @ID int = 0,
   @Lockings int = 0   
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE Systems SET
   Lockings = @Lockings
   WHERE (IDInstallation = @IDInstallation AND ID = @ID) 
END;";


				var taskNonQuery = DatabaseUtils.ExecuteNonQuery(connection, cmd);
				// The call blocks here until the server has created the procedure or reported an
				// error.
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
