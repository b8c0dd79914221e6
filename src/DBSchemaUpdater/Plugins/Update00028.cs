/*
 * Schema update 28 redefines [systems].[CreateSystem] so that new Systems rows also receive a
 * Lockings value. ApplyUpdate checks the connection and sends the full ALTER PROCEDURE text as one
 * command through DatabaseUtils. It blocks until the command finishes and returns its bool,
 * mapping any exception to false.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
	public class Update00028 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
		get { return "Add System lockings to the  [systems].[CreateSystem] stored procedure"; }
		}

		public override int SchemaVersion
		{
			get { return 28; }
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
				// When the connection is not ready, nothing is sent and false comes back. A failed
				// command also gives false, so the caller cannot tell the two cases apart from the
				// result.
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
					return false;

				// ALTER requires [systems].[CreateSystem] to exist, and the new @Lockings fills
				// the column from update 26. @Lockings defaults to 0 and is always inserted
				// explicitly, so a caller that omits it stores 0 rather than the column default of
				// 15. The INSERT pairs its 29 columns with its 29 values by position. InUse,
				// InUseBy and InUseSince therefore follow the column order even though the
				// parameters are declared as InUseBy, InUseSince, InUse.
				var cmd = @"ALTER PROCEDURE [systems].[CreateSystem]
   @IdInstallation int = 0,
   @ID int = 0,
   @SystemNo char(15) = null,
   @Project char(100) = null,
   @SystemType tinyint = null,
   @Image varbinary(max) = null,
   @Address1 char(50) = null,
   @Address2 char(50) = null,
   @City char(50) = null,
   @ZipCode char(50) = null,
   @State char(50) = null,
   @Country char(50) = null,
   @CaseNo char(50) = null,
    @Notes Text= null,
    @PrivateNotes Text= null,
   @CreationProgramType tinyint = 1,
   @CreationUsername char(15) = null,
   @CreationDateTime smalldatetime = null,
   @InUseBy int = null,
   @InUseSince smalldatetime = null,
   @InUse bit = 0,
   @UpdatingInfoProgramType tinyint = 1,
   @UpdatingInfoUsername char(50) = null, 
   @UpdatingInfoDateTime smalldatetime = null,
   @UpdatingInfoVersion int = 0,
   @ImportingInfoProgramType tinyint = 1,
   @ImportingInfoUsername char(50) = null,
   @ImportingInfoDateTime smalldatetime = null,
    @Lockings int = 0
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.Systems(IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, CaseNo, Notes, PrivateNotes, 
            CreationInfo_ProgramType, CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, 
            UpdatingInfo_DateTime,UpdatingInfo_Version, ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings)
   VALUES (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @CaseNo, @Notes, @PrivateNotes, 
        @CreationProgramType, @CreationUsername, @CreationDateTime, @InUse, @InUseBy, @InUseSince,   @UpdatingInfoProgramType, @UpdatingInfoUsername, 
            @UpdatingInfoDateTime,@UpdatingInfoVersion, @ImportingInfoProgramType, @ImportingInfoUsername, @ImportingInfoDateTime, @Lockings)
END;";


				var taskNonQuery = DatabaseUtils.ExecuteNonQuery(connection, cmd);
				// Wait blocks until the server has accepted or rejected the new definition. A
				// rejection arrives as an exception and becomes false in the catch.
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
			// The setter writes through to base.Applied, so whatever marks this plugin applied via
			// the interface also updates the base-class state.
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
