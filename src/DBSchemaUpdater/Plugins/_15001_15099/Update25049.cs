/*
 * Holds schema update 25049, which adds the procedure [electronicProducts].[SetImportExportStatus]
 * for setting a product's import and export status. Its identity, number and release date follow
 * the same lazy pattern as the other updates.
 */
namespace DBSchemaUpdater.Plugins._15001_15099
{
	using System;
	using DBSchemaUpdaterCommon;
	using DBSchemaUpdater.Utils.Misc;
	using Interfaces.Entities.AdminTool;

	public class Update25049 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
		public override string Description { get { return @"CREATE PROCEDURE [electronicProducts].[SetImportExportStatus]"; } }
		public override int SchemaVersion { get { return 25049; } }
		public override DateTime ReleaseDateTime
		{
			get
			{
				if (this._ReleaseDateTime == default(DateTime))
				{
					this._ReleaseDateTime = new DateTime(2017, 3, 9);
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
                // An unready connection and any exception both give false rather than an error.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
				{
					return false;
				}
				// This uses CREATE, not ALTER, so the procedure must not yet exist. The update
				// matches both the product ID and its installation, raises RecordVersion and
				// returns the new version through @NewRecordVersion. When no row matches, the
				// table variable stays empty and the output keeps the value passed in.
				string sql = @"CREATE PROCEDURE [electronicProducts].[SetImportExportStatus]
    @IDElectronicProduct int,    
    @IDInstallation int,
    @ImportExportStatus tinyint,
	@NewRecordVersion int OUTPUT
AS
BEGIN
	SET NOCOUNT OFF;

	DECLARE @TempTable TABLE (RecordVersion int)	

	UPDATE ElectronicProducts SET 
			ImportExportStatus = @ImportExportStatus,			
            RecordVersion = RecordVersion + 1 
		OUTPUT INSERTED.RecordVersion INTO @TempTable
		WHERE ID = @IDElectronicProduct and IDInstallation = @IDInstallation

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
