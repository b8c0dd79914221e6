/*
 * Holds schema update 25046, which redefines [installations].[GetInstallationField] so it can also
 * read the two license setting columns. It is the reader for the field numbers that update 25045
 * writes, and it follows the same identity, cloning and apply pattern.
 */
namespace DBSchemaUpdater.Plugins._15001_15099
{
	using System;
	using DBSchemaUpdaterCommon;
	using DBSchemaUpdater.Utils.Misc;
	using Interfaces.Entities.AdminTool;

	public class Update25046 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		#region Private variables
		private Guid _Guid;
		private DateTime _ReleaseDateTime;
		#endregion

		#region Public properties
		public override Guid ID
		{
			get
			{
				if (this._Guid == default(Guid))
				{
					this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
				}

				return this._Guid;
			}
		}
		public override string Description { get { return @"ALTER PROCEDURE [installations].[GetInstallationField] to add license settings and years "; } }
		public override int SchemaVersion { get { return 25046; } }
		public override DateTime ReleaseDateTime
		{
			get
			{
				if (this._ReleaseDateTime == default(DateTime))
				{
					this._ReleaseDateTime = new DateTime(2017, 3, 8);
				}

				return this._ReleaseDateTime;
			}
		}
		#endregion

		#region Public methods
		public IDatabaseUpdatePlugin Clone()
		{
			// The manager sets Applied and AppliedDateTime from the updates table on this shallow
			// copy, so the loaded instance keeps its own values.
			return (IDatabaseUpdatePlugin)this.MemberwiseClone();
		}

		public override bool ApplyUpdate(object connection)
		{
			try
			{
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
				{
					return false;
				}
				// The field numbers match the writer's: 4 and 5 return the license mode and years
				// as text, with years converted to at most two characters. Any other number
				// returns NULL alongside RecordVersion.
				string sql = @"ALTER PROCEDURE [installations].[GetInstallationField] 
	@IDInstallation int,
    @IDField int 
AS
BEGIN
	SET NOCOUNT ON;
	SELECT 
		CASE @IDField
			WHEN 1 THEN Name
			WHEN 2 THEN Notes
			WHEN 3 THEN Convert(varchar(1), Active)
            WHEN 4 THEN Convert(varchar(1), LicenseSettings_Mode)
            WHEN 5 THEN Convert(varchar(2), LicenseSettings_Years)
					ELSE NULL
	END , RecordVersion FROM dbo.Installations WHERE ID = @IDInstallation
END;";

				var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
				task.Wait();
				return task.Result;
			}
			catch
			{
				return false;
			}
		}
		#endregion
	}
}
