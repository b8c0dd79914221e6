/*
 * Registers a schema update that creates a stored procedure writing one row into dbo.Systems from
 * the values a caller passes, each parameter filling the column of the same name. ID, Description,
 * SchemaVersion and ReleaseDateTime describe the update; ApplyUpdate checks that the connection
 * can take a command, then runs the creation script and waits for its bool result. Every exception
 * on that path is caught and reported as false.
 */
#region Using Directives

using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

#endregion

namespace DBSchemaUpdater.Plugins._15001_15099
{
   public class Update15068 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {  
      #region Private Members
      /// <summary>
      /// Lazily filled by ID; Guid.Empty means it has not been computed.
      /// </summary>
      private Guid _Guid;

      /// <summary>
      /// Lazily filled by ReleaseDateTime; DateTime.MinValue means unset.
      /// </summary>
      private DateTime _ReleaseDateTime;
      #endregion

      /// <summary>
      /// The input is GetType().ToString(), the namespace-qualified class name, so that input
      /// changes if the class is renamed or moved.
      /// </summary>
      public override Guid ID
      {
         get
         {
            if (_Guid == Guid.Empty)
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return @"CREATE PROCEDURE [systems].[RestoreSystemFromBackup]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 15068;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2016, 10, 10);
            }

            return _ReleaseDateTime;
         }
      }

      /// <summary>
      /// A shallow copy: the clone carries over whatever ID and release date were already cached.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      /// <summary>
      /// Returns false instead of throwing, whether the connection is not ready or something throws
      /// along the way.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // Checked before the script is built, so nothing is sent on a connection that cannot
            // run a command.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            #region Create Stored Procedures
            // Every column is named explicitly, so an omitted argument stores the parameter's
            // default (NULL, 0, or a non-zero default such as 50 for @MaxNumberOfCLIQGoCylinders)
            // rather than any table-level default; a column that rejects NULL will reject the row
            // if its argument is left out. The column list and the VALUES list pair up by
            // position, so a new column must be added to the parameters and to both lists at the
            // same spot. SET NOCOUNT OFF lets the caller see the affected row count.
            string Query = @"CREATE PROCEDURE [systems].[RestoreSystemFromBackup]
      @IDInstallation int = 0,
      @ID int = 0,
      @SystemNo char(15) = null,
      @Project nchar(100) = null,
      @SystemType tinyint = null,
      @InUse bit = 0,
      @InUseBy int = 0,
      @InUseSince smalldatetime = null,
      @Image varbinary(max) = null,
      @Address1 nchar(50) = null,
      @Address2 nchar(50) = null,
      @City nchar(50) = null,
      @ZipCode nchar(50) = null,
      @State nchar(50) = null,
      @Country nchar(50) = null,
      @CreationInfo_ProgramType tinyint = 1,
      @CreationInfo_Username nchar(15) = null,
      @CreationInfo_DateTime smalldatetime = null,
      @UpdatingInfo_ProgramType tinyint = 0,
      @UpdatingInfo_Username nchar(15) = null,
      @UpdatingInfo_DateTime smalldatetime = null,
      @UpdatingInfo_Version int = 0,
      @ImportingInfo_ProgramType tinyint = 1,
      @ImportingInfo_Username nchar(15) = null,
      @ImportingInfo_DateTime smalldatetime = null,
      @Notes Text = null,
      @PrivateNotes Text = null,
      @Lockings int = 0,
      @ExportingInfo_CMX_Username nchar(15) = null,
      @ExportingInfo_CMX_DateTime smalldatetime = null,
      @ExportingInfo_CMX_Version int = 0,
      @BrandingCode int = 0,
      @IDCustomer int = 0,
      @DCS_ID int = 0,
      @DCS_DeploymentEnvironment varchar(200) = null,
      @ActivationCodeRandomPart char(30) = null,
      @PendingChangesToDCS bit = 0,
      @MaxNumberOfCLIQGoCylinders int = 50,
      @SystemTimeZone varchar(100) = null,
      @KeyAccessesMode tinyint = 1,
      @SystemCylinderType tinyint = 1,
      @InUseByInstallation int = 0,
      @RecordVersion int = 0,
      @IDInstallationInControl int = 0,
      @Deleted bit = 0,
      @ExportingInfo_CMX_Status tinyint = 0,
      @ExportingInfo_CMX_ResultCode int = 0,
      @IDInstallationCreated int = 0,
      @BackupInfo_LastBackupDateTime smalldatetime = null,
      @BackupInfo_LastFailedBackupAttemptDateTime smalldatetime = null,
      @BackupInfo_LastFailedBackupAttemptResultCode int = 0,
      @BackupInfo_Status tinyint = 0,
      @RestoreInfo_RequestedDateTime smalldatetime = null,
      @RestoreInfo_Status tinyint = 0

AS    
BEGIN
    SET NOCOUNT OFF;
   INSERT INTO dbo.Systems(IDInstallation, ID, SystemNo, Project, SystemType, InUse, InUseBy, InUseSince, Image, Address1, Address2, City, ZipCode, State,
      Country, CreationInfo_ProgramType, CreationInfo_Username, CreationInfo_DateTime, UpdatingInfo_ProgramType, UpdatingInfo_Username, UpdatingInfo_DateTime,
      UpdatingInfo_Version, ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Notes, PrivateNotes, Lockings, ExportingInfo_CMX_Username,
      ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID, DCS_DeploymentEnvironment, ActivationCodeRandomPart,
      PendingChangesToDCS, MaxNumberOfCLIQGoCylinders, SystemTimeZone, KeyAccessesMode, SystemCylinderType, InUseByInstallation, RecordVersion,
      IDInstallationInControl, Deleted, ExportingInfo_CMX_Status, ExportingInfo_CMX_ResultCode, IDInstallationCreated, BackupInfo_LastBackupDateTime,
      BackupInfo_LastFailedBackupAttemptDateTime, BackupInfo_LastFailedBackupAttemptResultCode, BackupInfo_Status, RestoreInfo_RequestedDateTime,
      RestoreInfo_Status)
   VALUES (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @InUse, @InUseBy, @InUseSince, @Image, @Address1, @Address2, @City, @ZipCode, @State,
      @Country, @CreationInfo_ProgramType, @CreationInfo_Username, @CreationInfo_DateTime, @UpdatingInfo_ProgramType, @UpdatingInfo_Username, @UpdatingInfo_DateTime,
      @UpdatingInfo_Version, @ImportingInfo_ProgramType, @ImportingInfo_Username, @ImportingInfo_DateTime, @Notes, @PrivateNotes, @Lockings, @ExportingInfo_CMX_Username,
      @ExportingInfo_CMX_DateTime, @ExportingInfo_CMX_Version, @BrandingCode, @IDCustomer, @DCS_ID, @DCS_DeploymentEnvironment, @ActivationCodeRandomPart,
      @PendingChangesToDCS, @MaxNumberOfCLIQGoCylinders, @SystemTimeZone, @KeyAccessesMode, @SystemCylinderType, @InUseByInstallation, @RecordVersion,
      @IDInstallationInControl, @Deleted, @ExportingInfo_CMX_Status, @ExportingInfo_CMX_ResultCode, @IDInstallationCreated, @BackupInfo_LastBackupDateTime,
      @BackupInfo_LastFailedBackupAttemptDateTime, @BackupInfo_LastFailedBackupAttemptResultCode, @BackupInfo_Status, @RestoreInfo_RequestedDateTime,
      @RestoreInfo_Status)
   END;";
            // CREATE PROCEDURE errors if the procedure already exists, so this update succeeds
            // only on a database that lacks it.
            var task = DatabaseUtils.ExecuteNonQuery(connection, Query);
            // Wait blocks the calling thread; a fault in the task rethrows here as an
            // AggregateException, which the catch absorbs.
            task.Wait();
            return task.Result;

            #endregion
         }
         catch
         {
            // This is not required process.
            return false;
         }
      }
   }
}
