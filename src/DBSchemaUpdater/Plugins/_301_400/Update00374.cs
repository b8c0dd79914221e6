/*
 * Replaces the stored procedure that inserts a row into Systems so it accepts and stores one more
 * integer parameter, which defaults to 0. ApplyUpdate checks the connection, runs a single ALTER
 * PROCEDURE statement through DatabaseUtils.ExecuteNonQuery, blocks on the returned task and
 * passes its boolean back, turning any exception into false. ID and ReleaseDateTime are worked out
 * on first read and cached in the two private fields. Clone makes a shallow copy that carries
 * those cached values along.
 */
namespace DBSchemaUpdater.Plugins._301_400
{
   using System;
   using Utils.Misc;
   using DBSchemaUpdaterCommon;
   using Interfaces.Entities.AdminTool;

   /// <summary>
   /// Replaces CreateSystem to insert DCS_ID, which depends on the column from version 373. Version
   /// 377 later replaces this whole body again.
   /// </summary>
   public class Update00374 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private properties
      /// <summary>
      /// Cache for ID. Guid.Empty here means the value has not been worked out yet.
      /// </summary>
      private Guid _Guid;
      /// <summary>
      /// Cache for ReleaseDateTime. default(DateTime) means it has not been set yet.
      /// </summary>
      private DateTime _ReleaseDateTime;
      #endregion

      #region Public properties
      /// <summary>
      /// Update ID
      /// </summary>
      public override Guid ID
      {
         get
         {
            if (this._Guid == default(Guid))
            {
               // The name comes from GetType().ToString(), which gives
               // "DBSchemaUpdater.Plugins._301_400.Update00374" for this class, so the ID follows
               // the full type name.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }

            return this._Guid;
         }
      }

      /// <summary>
      /// Plugin description
      /// </summary>
      public override string Description => "Edit the stored procedure [systems].[CreateSystem] to add DCS_ID";

      /// <summary>
      /// Database schema version
      /// </summary>
      public override int SchemaVersion => 374;
      /// <summary>
      /// Database release date
      /// </summary>
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
            {
               // This date is the same as the one used by versions 373 and 375.
               _ReleaseDateTime = new DateTime(2014, 10, 23);
            }

            return this._ReleaseDateTime;
         }
      }
      #endregion

      #region Public methods 
      /// <summary>
      /// Clone this plugin object and converts it to an IDatabaseUpdatePlugin type.
      /// </summary>
      /// <returns>The new cloned object</returns>
      public IDatabaseUpdatePlugin Clone()
      {
         // MemberwiseClone copies both cache fields, so a clone made after ID or ReleaseDateTime
         // has been read starts with the same values.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      /// <summary>
      /// Applies the database schema updates
      /// </summary>
      /// <returns>True, if success, false if not</returns>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // When the connection is not ready, no SQL is sent and the update reports failure.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            //Edit the [CreateSystem] SP   
            string sqlCommand = string.Format(@"ALTER PROCEDURE [systems].[CreateSystem]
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
    @DCS_ID int = 0
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.Systems(IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, CaseNo, Notes, PrivateNotes, 
        CreationInfo_ProgramType, CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, 
        UpdatingInfo_DateTime,UpdatingInfo_Version, ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,
        ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID)
   VALUES (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @CaseNo, @Notes, @PrivateNotes, 
        @CreationProgramType, @CreationUsername, @CreationDateTime, @InUse, @InUseBy, @InUseSince,   @UpdatingInfoProgramType, @UpdatingInfoUsername, @UpdatingInfoDateTime,
        @UpdatingInfoVersion, @ImportingInfoProgramType, @ImportingInfoUsername, @ImportingInfoDateTime, @Lockings,
        @ExportingInfo_CMX_Username, @ExportingInfo_CMX_DateTime, @ExportingInfo_CMX_Version, @BrandingCode, @IDCustomer, @DCS_ID)
END;");
            // ALTER PROCEDURE fails if CreateSystem is absent. That error is caught and reported
            // as false rather than thrown.
            var result = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // Wait blocks until the command completes. A faulted task throws an AggregateException
            // here, and the catch below turns it into false.
            result.Wait();

            // The task has already completed, so reading Result returns the boolean from
            // ExecuteNonQuery without blocking again.
            return result.Result;
         }
         catch
         {
            // This catch-all also covers exceptions from the readiness check. The caller gets only
            // false, with no detail about what went wrong.
            return false;
         }
      }
      #endregion
   }
}
