/*
 * Redefines systems.UpdateSystemByID as schema version 507 so that updating a Systems row also
 * writes PendingChangesToDCS, the column added at version 505. ApplyUpdate checks the connection
 * and sends the ALTER PROCEDURE text. It waits for the result and returns it as a bool, and any
 * exception yields false.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00507 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The default Guid marks the ID as not yet computed. It is then derived from the
                // type name and cached.
                if (this._Guid == default(Guid))
                {
                    this._Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description => "Add the field PendingChangesToDCS to the [systems].[UpdateSystemByID] stored procedure";

        public override int SchemaVersion => 507;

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

                // As an ALTER PROCEDURE, this text is the complete new definition. The row is
                // chosen by the pair IDInstallation and ID, and only the listed columns change.
                // SystemNo, SystemType and the creation, in-use, updating, importing and exporting
                // fields are not set by this UPDATE, and neither is Lockings. Every parameter has
                // a default, so a caller omitting @PendingChangesToDCS writes 0 and clears the
                // flag. A caller omitting @Project writes an empty string rather than null.
                var SQLSentence =
                       @"ALTER PROCEDURE [systems].[UpdateSystemByID] 
   @IdInstallation int = 0,
   @ID int = 0,
   @Project char(100) = '',
   @Image varbinary(max) = null,
   @Address1 char(50) = null,
   @Address2 char(50) = null,
   @City char(50) = null,
   @ZipCode char(50) = null,
   @State char(50) = null,
   @Country char(50) = null,
    @CaseNo char(50) = null,
   @Notes Text = null,
    @PrivateNotes Text = null,
    @BrandingCode int = 0,
    @IDCustomer int = 0,
    @DCS_ID int = 0,
    @DCS_DeploymentEnvironment varchar(200) = null,
    @ActivationCodeRandomPart char(30) = null,
    @PendingChangesToDCS Bit = 0
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE dbo.Systems SET 
      Project = @Project, 
      Image = @Image,
      Address1 = @Address1,
      Address2 = @Address2,
      City = @City,
      ZipCode = @ZipCode,
      State = @State,
      Country = @Country,
      CaseNo = @CaseNo,
        Notes = @Notes,
        PrivateNotes = @PrivateNotes,
        BrandingCode = @BrandingCode,
        IDCustomer = @IDCustomer,
        DCS_ID = @DCS_ID,
        DCS_DeploymentEnvironment = @DCS_DeploymentEnvironment,
        ActivationCodeRandomPart = @ActivationCodeRandomPart,
        PendingChangesToDCS = @PendingChangesToDCS
      WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)
END;";

                // Blocking on the task makes the method synchronous and lets errors reach the
                // catch, which returns false.
                var result = DatabaseUtils.ExecuteNonQuery(connection, SQLSentence);
                result.Wait();
                return result.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
