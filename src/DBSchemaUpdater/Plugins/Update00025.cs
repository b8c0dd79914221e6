/*
 * Schema update 25 creates the stored procedure [handOutInItems].[UpdateHandOutInItem]. The
 * procedure rewrites the notes, active flag and three dates of one hand-out row, identified by
 * installation and id. ApplyUpdate checks the connection, runs the CREATE PROCEDURE text through
 * DatabaseUtils and blocks on the task. It returns the task's bool, or false on any exception.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
	public class Update00025 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
		get { return "Creating the stored procedure called [handOutInItems].[UpdateHandOutInItem]"; }
		}

		public override int SchemaVersion
		{
			get { return 25; }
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

				// This is CREATE rather than ALTER, so running it when the procedure already
				// exists raises a server error and the method returns false. The UPDATE matches on
				// the pair IDInstallation and ID; with no matching row it changes nothing. Notes
				// and the dates default to null, so any that a caller leaves out are cleared.
				// @Active has no default and must always be passed.
				var cmd = @"CREATE PROCEDURE [handOutInItems].[UpdateHandOutInItem]
   @IDInstallation int = 0,
   @ID int = 0,
   @Notes text = null,
   @Active bit,
   @HandOutDateTime smallDateTime = null,
   @HandInDateTime smallDateTime = null,
   @RealHandInDateTime smallDateTime = null
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE dbo.HandOutInItems SET
   Notes = @Notes, Active = @Active, HandOutDateTime = @HandOutDateTime, HandInDateTime = @HandInDateTime, RealHandInDateTime = @RealHandInDateTime
   WHERE (IDInstallation = @IDInstallation AND ID = @ID) 
END;";


				var taskNonQuery = DatabaseUtils.ExecuteNonQuery(connection, cmd);
				// The blocking Wait keeps the update synchronous. A failure on the server surfaces
				// as an exception caught below.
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
