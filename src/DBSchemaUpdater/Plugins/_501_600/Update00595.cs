/*
 * Replaces systemCounters.UpdateSystemCounters so it also writes NextCKeySecurityUID,
 * NextMasterCKeySecurityUID and NextSubMasterCKeySecurityUID on the dbo.SystemCounters row picked
 * by installation and system IDs. ApplyUpdate checks that the connection is ready, runs the script
 * synchronously and maps every failure to false.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._501_600
{
	#region Update00595

	public class Update00595 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		/// <summary>
		/// Cached ID; default(Guid) means it is not yet computed, and it is set on the first read
		/// of ID.
		/// </summary>
		private Guid _Guid;
		private DateTime _ReleaseDateTime;

		public override Guid ID
		{
			get
			{
				if (_Guid == default(Guid))
				{
					_Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
				}

				return _Guid;
			}
		}

		public override string Description
		{
			get
			{
				return "Add NextCKeySecurityUID, NextMasterCKeySecurityUID, NextSubMasterCKeySecurityUID fields in [systemCounters].[UpdateSystemCounters] stored procedure";
			}
		}

		public override int SchemaVersion
		{
			get
			{
				return 595;
			}
		}

		public override DateTime ReleaseDateTime
		{
			get
			{
				// Built once on first read and kept in the field; a shallow Clone carries it over.
				if (_ReleaseDateTime == default(DateTime))
				{
					_ReleaseDateTime = new DateTime(2015, 02, 02);
				}
				return _ReleaseDateTime;
			}
		}

		public new IDatabaseUpdatePlugin Clone()
		{
			return (IDatabaseUpdatePlugin)MemberwiseClone();
		}

		public override bool ApplyUpdate(object connection)
		{
			try
			{
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
					return false;

				// IDInstallation and IDSystem only select the row and are never assigned. If no
				// row matches, the UPDATE changes nothing and raises no error, so a call with
				// unknown IDs fails silently. None of the fifteen parameters has a default, so
				// callers must pass each one.
				string SQL_Script = @"ALTER PROCEDURE [systemCounters].[UpdateSystemCounters]
   @IDInstallation int,
   @IDSystem int,
   @NextIDMechanicalPosition int,
   @NextIDMechanicalKey int,
   @NextIDCylinder int,
    @NextIDKeyGroup int,
    @NextIDElectronicKey int,
    @NextIDRemotePD int,
    @NextIDLocalPD int,
    @NextIDCKey int,
    @NextKeyGroupHwGroup int,
    @NextCylinderHwGroup int,
    @NextCKeySecurityUID int, 
    @NextMasterCKeySecurityUID int, 
    @NextSubMasterCKeySecurityUID int
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE dbo.SystemCounters SET
        NextIDMechanicalPosition = @NextIDMechanicalPosition, 
        NextIDMechanicalKey = @NextIDMechanicalKey , 
        NextIDCylinder =@NextIDCylinder , 
        NextIDKeyGroup = @NextIDKeyGroup, 
        NextIDElectronicKey = @NextIDElectronicKey, 
        NextIDRemotePD = @NextIDRemotePD,
        NextIDLocalPD = @NextIDLocalPD,
        NextIDCKey = @NextIDCKey,
        NextKeyGroupHwGroup = @NextKeyGroupHwGroup,
        NextCylinderHwGroup = @NextCylinderHwGroup,
        NextCKeySecurityUID = @NextCKeySecurityUID, 
        NextMasterCKeySecurityUID = @NextMasterCKeySecurityUID, 
        NextSubMasterCKeySecurityUID = @NextSubMasterCKeySecurityUID
   WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;";

				// Wait blocks the calling thread until the command completes, and a fault rethrown
				// here is caught below.
				var task = DatabaseUtils.ExecuteNonQuery(connection, SQL_Script);
				task.Wait();

				return task.Result;
			}
			catch
			{
				return false;
			}
		}
	}
	#endregion
}
