/*
 * Alters the [systems].[UpdateSystemByID] stored procedure so that it also takes
 * @ActivationCodeRandomPart and writes it to the ActivationCodeRandomPart column of dbo.Systems,
 * as schema step 486. ID, Description, SchemaVersion and ReleaseDateTime describe the step.
 * ApplyUpdate checks the connection, runs one ALTER PROCEDURE batch and turns the outcome into a
 * bool. The Applied flag and timestamp are kept in base-class members that the interface
 * properties forward to.
 */
using System;
using Common = DBSchemaUpdaterCommon;
using SU = DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00486 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cached step ID; Guid.Empty means it has not been computed yet.
        /// </summary>
        private System.Guid _Guid;
        private System.DateTime _ReleaseDateTime;

        public override System.Guid ID
        {
            get
            {
                // Computed on first read from the DnsNamespace value and the full type name,
                // namespace included, so renaming or moving the class changes the input.
                if (_Guid == default(System.Guid))
                    _Guid = SU.GuidUtils.Create(SU.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Add the field ActivationCodeRandomPart to the [systems].[UpdateSystemByID] stored procedure"; }
        }

        public override int SchemaVersion
        {
            get { return 486; }
        }

        public override System.DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(System.DateTime))
                    _ReleaseDateTime = new System.DateTime(2014, 11, 13);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone keeps the cached _Guid and
        /// _ReleaseDateTime and the base-class Applied state as they are at the time of the call.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not usable, no SQL runs and the step is reported as not
                // applied.
                if (!Common.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // Every parameter has a default, so a caller that leaves out
                // @ActivationCodeRandomPart still runs, but the UPDATE then writes NULL into
                // ActivationCodeRandomPart for the matched row. ALTER PROCEDURE fails if the
                // procedure does not exist.
                string queryString = @"ALTER PROCEDURE [systems].[UpdateSystemByID] 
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
    @ActivationCodeRandomPart char(30) = null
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
        ActivationCodeRandomPart = @ActivationCodeRandomPart
      WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)
END;";

                var task = Common.DatabaseUtils.ExecuteNonQuery(connection, queryString);
                // Blocks until the command finishes; an error from the task is thrown here and is
                // caught below.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception, for example from a missing procedure or a wrong connection
                // object, ends as false and no detail is kept.
                return false;
            }
        }

        #region IDatabaseUpdatePlugin Members
        /// <summary>
        /// Explicit interface members can't be reached through this, so this.Applied binds to the
        /// inherited member and does not call itself.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return this.Applied;
            }
            set
            {
                this.Applied = value;
            }
        }

        /// <summary>
        /// Forwards to the inherited AppliedDateTime in the same way that Applied does.
        /// </summary>
        System.DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return this.AppliedDateTime;
            }
            set
            {
                this.AppliedDateTime = value;
            }
        }
        #endregion
    }
}
