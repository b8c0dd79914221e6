/*
 * Redefines the stored procedure systems.CreateSystem as schema version 506 so that new Systems
 * rows also receive the PendingChangesToDCS flag. The INSERT names the PendingChangesToDCS column
 * added at version 505, so it relies on that column existing. ApplyUpdate checks the connection
 * and executes the ALTER PROCEDURE text. It then blocks until the text finishes and returns its
 * bool result, or false on any exception.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00506 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The default Guid marks the ID as not yet computed. It is then derived from the
                // full type name and cached.
                if (this._Guid == default(Guid))
                {
                    this._Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description => "Add the field PendingChangesToDCS to the [systems].[CreateSystem] stored procedure";

        public override int SchemaVersion => 506;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2014, 11, 25);
                }
                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // The shallow copy carries the cached ID and release date, both value types, into the
            // clone.
            return (IDatabaseUpdatePlugin) this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // ALTER PROCEDURE replaces the whole definition, so every parameter and column of
                // the previous version is repeated here; leaving one out would drop it from the
                // procedure. Columns and VALUES pair by position, not by declaration order. For
                // example, Lockings is the 29th column and @Lockings the 29th value, although
                // @Lockings is declared after the export parameters. PendingChangesToDCS is 38th
                // in both lists. @PendingChangesToDCS defaults to 0, so callers that do not pass
                // it insert a row with the flag cleared.
                var SQLSentence =
                       @"ALTER PROCEDURE [systems].[CreateSystem]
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
    @ExportingInfo_CMX_Username char(50) = null,
   @ExportingInfo_CMX_DateTime smalldatetime = null,
    @ExportingInfo_CMX_Version int = 0,
    @Lockings int = 0,
    @BrandingCode int = 0,
    @IDCustomer int = 0,
    @DCS_ID int = 0,
    @DCS_DeploymentEnvironment varchar(200) = null,
    @ActivationCodeRandomPart char(30) = null,
    @PendingChangesToDCS bit = 0
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.Systems(IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, CaseNo, Notes, PrivateNotes, 
    CreationInfo_ProgramType, CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, UpdatingInfo_DateTime,
    UpdatingInfo_Version, ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,
    ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID, DCS_DeploymentEnvironment, ActivationCodeRandomPart, 
    PendingChangesToDCS)
   VALUES (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @CaseNo, @Notes, @PrivateNotes, 
    @CreationProgramType, @CreationUsername, @CreationDateTime, @InUse, @InUseBy, @InUseSince,   @UpdatingInfoProgramType, @UpdatingInfoUsername, @UpdatingInfoDateTime,
    @UpdatingInfoVersion, @ImportingInfoProgramType, @ImportingInfoUsername, @ImportingInfoDateTime, @Lockings,
    @ExportingInfo_CMX_Username, @ExportingInfo_CMX_DateTime, @ExportingInfo_CMX_Version, @BrandingCode, @IDCustomer, @DCS_ID, @DCS_DeploymentEnvironment, 
    @ActivationCodeRandomPart, @PendingChangesToDCS)
END;";

                // Wait blocks the caller until the batch completes, and a failure thrown from the
                // task arrives as an exception handled by the catch.
                var result = DatabaseUtils.ExecuteNonQuery(connection, SQLSentence);
                result.Wait();
                return result.Result;
            }
            catch
            {
                // Connection errors and SQL errors alike are reported only as false, with no
                // details kept.
                return false;
            }
        }
    }
}
