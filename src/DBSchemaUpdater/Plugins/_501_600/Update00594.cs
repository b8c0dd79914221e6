/*
 * Replaces the stored procedure systemCounters.CreateDefaultSystemCounters with a version that
 * takes fifteen int parameters and inserts one dbo.SystemCounters row that includes three security
 * UID counters. ApplyUpdate checks the connection, runs the ALTER script, blocks until the command
 * finishes and turns any failure into false.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._501_600
{
	#region Update00594

	public class Update00594 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		/// <summary>
		/// Cached ID; default(Guid) marks it as not yet computed.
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
				return "Modify the Stored Procedure [systemCounters].[CreateDefaultSystemCounters] to handle NextCKeySecurityUID, NextMasterCKeySecurityUID, NextSubMasterCKeySecurityUID";
			}
		}

		public override int SchemaVersion
		{
			get
			{
				return 594;
			}
		}

		public override DateTime ReleaseDateTime
		{
			get
			{
				if (_ReleaseDateTime == default(DateTime))
				{
					_ReleaseDateTime = new DateTime(2015, 02, 02);
				}
				return _ReleaseDateTime;
			}
		}

		/// <summary>
		/// Declared with new rather than override, so it runs only when called through a reference
		/// typed as this class, while a call through a DatabaseUpdatePluginBase reference reaches
		/// the base Clone. The copy is shallow and keeps the cached ID and date.
		/// </summary>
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

				// ALTER needs the procedure to exist already. No parameter has a default, so every
				// caller must pass all fifteen, and the INSERT column list and the VALUES list
				// must stay in the same order.
				string SQL_Script = @"ALTER PROCEDURE [systemCounters].[CreateDefaultSystemCounters]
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
   INSERT INTO dbo.SystemCounters(IDInstallation, IDSystem, NextIDMechanicalPosition, NextIDMechanicalKey, NextIDCylinder, NextIDKeyGroup, NextIDElectronicKey, NextIDRemotePD,
                      NextIDLocalPD, NextIDCKey, NextKeyGroupHwGroup, NextCylinderHwGroup, NextCKeySecurityUID, NextMasterCKeySecurityUID, NextSubMasterCKeySecurityUID)
   VALUES (@IDInstallation, @IDSystem, @NextIDMechanicalPosition, @NextIDMechanicalKey, @NextIDCylinder, @NextIDKeyGroup, @NextIDElectronicKey, @NextIDRemotePD,
         @NextIDLocalPD, @NextIDCKey, @NextKeyGroupHwGroup, @NextCylinderHwGroup, @NextCKeySecurityUID, @NextMasterCKeySecurityUID, @NextSubMasterCKeySecurityUID)
END;";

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
