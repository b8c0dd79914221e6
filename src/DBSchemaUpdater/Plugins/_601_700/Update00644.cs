/*
 * Schema update 644 replaces the body of the [systems].[CreateSystem] stored procedure. The new
 * body takes a @SystemCylinderType parameter and writes it into the SystemCylinderType column of
 * dbo.Systems. ApplyUpdate checks the connection, sends the whole ALTER PROCEDURE text as one
 * command, waits for it and returns its result. Any exception, including one raised through Wait,
 * is swallowed and returned as false.
 */
using DataModel;
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._601_700
{
    using Utils = DBSchemaUpdater.Utils.Misc;
   public class Update00644 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Fields

      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      #endregion Private Fields

      #region Public Properties

      public override Guid ID
      {
         get
         {
            // Computed once from a namespace value and the type's full name, then cached in _Guid
            // for later reads.
            if (_Guid == default(Guid))
            {
               _Guid = Utils.GuidUtils.Create(Utils.GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }
      public override string Description { get { return "Modify the [systems].[CreateSystem] stored procedure to add the SystemCylinderType"; } }
      public override Int32 SchemaVersion { get { return 644; } }
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 3, 26);
            }

            return _ReleaseDateTime;
         }
      }
      #endregion Public Properties

      #region Public Methods

      public IDatabaseUpdatePlugin Clone()
      {
         // The shallow copy starts with the same cached _Guid and _ReleaseDateTime values as the
         // original.
         return ((IDatabaseUpdatePlugin)base.MemberwiseClone());
      }
      public override Boolean ApplyUpdate(Object connection)
      {
         try
         {
            // Returns false without sending the procedure text when the connection cannot execute
            // a command.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // ALTER PROCEDURE replaces the whole body, so this text must carry every parameter and
            // column the procedure still needs. The INSERT names SystemCylinderType, so that
            // column must already exist; update 643 adds it. @SystemCylinderType defaults to 1,
            // the same default the column got, so callers that omit it store the same value as
            // older rows. The column list and the VALUES list pair up by position, not by
            // parameter declaration order, so they must change together. The text has no braces,
            // so string.Format returns it unchanged.
            String sqlCommand = string.Format(@"ALTER PROCEDURE [systems].[CreateSystem]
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
    @PendingChangesToDCS bit = 0,
    @MaxNumberOfCLIQGoCylinders int = 50,
    @SystemTimeZone varchar(100) = null,
    @KeyAccessesMode TinyInt = 1,
    @SystemCylinderType TinyInt = 1
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.Systems(IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, CaseNo, Notes, PrivateNotes, CreationInfo_ProgramType, 
        CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, UpdatingInfo_DateTime,UpdatingInfo_Version, 
        ImportingInfo_ProgramType,ImportingInfo_Username, ImportingInfo_DateTime, Lockings,
        ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID, DCS_DeploymentEnvironment, ActivationCodeRandomPart, 
        PendingChangesToDCS, MaxNumberOfCLIQGoCylinders, SystemTimeZone, KeyAccessesMode, SystemCylinderType)
   VALUES (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @CaseNo, @Notes, @PrivateNotes, @CreationProgramType, 
        @CreationUsername, @CreationDateTime, @InUse, @InUseBy, @InUseSince,   @UpdatingInfoProgramType, @UpdatingInfoUsername, @UpdatingInfoDateTime,@UpdatingInfoVersion, 
        @ImportingInfoProgramType, @ImportingInfoUsername, @ImportingInfoDateTime, @Lockings,
        @ExportingInfo_CMX_Username, @ExportingInfo_CMX_DateTime, @ExportingInfo_CMX_Version, @BrandingCode, @IDCustomer, @DCS_ID, @DCS_DeploymentEnvironment, @ActivationCodeRandomPart, 
        @PendingChangesToDCS, @MaxNumberOfCLIQGoCylinders, @SystemTimeZone, @KeyAccessesMode, @SystemCylinderType)
END;");

            Task<bool> executeNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            executeNonQueryTask.Wait();

            // Passes back the true or false reported by ExecuteNonQuery. An exception during the
            // wait goes to the catch instead.
            return executeNonQueryTask.Result;
         }
         catch (Exception)
         {
            // Every exception ends here as false, so a failed ALTER is reported the same way as a
            // connection that was not ready.
            return false;
         }
      }

      #endregion Public Methods
   }
}
