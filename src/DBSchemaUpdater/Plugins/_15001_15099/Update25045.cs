/*
 * Holds schema update 25045, which redefines [installations].[SetInstallationField] so it can also
 * write the two license setting columns. The plugin manager reads its identity, number and release
 * date to order, record and look up the update, and ApplyUpdate sends the new procedure text over
 * the given connection.
 */
namespace DBSchemaUpdater.Plugins._15001_15099
{
	using System;
	using DBSchemaUpdaterCommon;
	using DBSchemaUpdater.Utils.Misc;
	using Interfaces.Entities.AdminTool;

	public class Update25045 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
				// The ID is made once from the full type name, so it stays the same across runs
				// but changes if the class is renamed or moved.
				if (this._Guid == default(Guid))
				{
					this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
				}

				return this._Guid;
			}
		}
		public override string Description { get { return @"ALTER PROCEDURE [installations].[SetInstallationField] to add license settings and years "; } }
		/// <summary>
		/// The manager keys its plugin dictionary by this number, so it must differ from every
		/// other plugin's.
		/// </summary>
		public override int SchemaVersion { get { return 25045; } }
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
				// Each call changes at most one column, chosen by @IDField 1 to 5. For example, 4
				// writes @FieldValue into LicenseSettings_Mode, while an unknown number changes no
				// column yet still raises RecordVersion.
				string sql = @"ALTER PROCEDURE [installations].[SetInstallationField] 
	@IDInstallation int,
    @IDField int,
    @FieldValue nvarchar(MAX),
	@NewRecordVersion int OUTPUT
AS
BEGIN
	SET NOCOUNT OFF;

	DECLARE @TempTable TABLE (RecordVersion int)	

	UPDATE Installations SET 
			Name = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Name END),
			Notes = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Notes END),
			Active = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Active END),
            LicenseSettings_Mode = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE LicenseSettings_Mode END),
            LicenseSettings_Years = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE LicenseSettings_Years END),
            RecordVersion = RecordVersion + 1 
		OUTPUT INSERTED.RecordVersion INTO @TempTable
		WHERE ID = @IDInstallation 

	SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
	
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
