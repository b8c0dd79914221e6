/*
 * Alters the stored procedure systems.UpdateAllInformationSystemByID so that it takes Project as
 * nchar(100) and Address1, Address2, City, State and Country as nchar(50). The procedure still
 * overwrites every listed column of the dbo.Systems row matched by installation and ID. The class
 * exposes a cached identifier, a fixed schema version and release date, and a description.
 * ApplyUpdate checks the connection, runs the single ALTER statement through DatabaseUtils and
 * blocks on the returned task, and any exception becomes a false result.
 */
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10401_10500
{
   public class Update10428 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin 
   {
      /// <summary>
      /// Holds the identifier once computed; null and Guid.Empty both mean it has not been computed
      /// yet.
      /// </summary>
      private System.Guid? _Guid = null;
      public override System.Guid ID
      {
         get
         {
            // Computed on first read from the type's full name, here
            // "DBSchemaUpdater.Plugins._10401_10500.Update10428", and then cached; if the creation
            // yielded Guid.Empty, the next read would compute it again.
            if ((!this._Guid.HasValue) || (this._Guid == System.Guid.Empty))
               this._Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());

            return this._Guid.GetValueOrDefault();
         }
      }

      public override string Description
      {
         get
         {
            return "Change Systems Project to nchar(100), Address1 to nchar(50), Address2 to nchar(50), City to nchar(50), State to nchar(50), \r\n                " +
                "Country to nchar(50) in Store Procedure systems.UpdateAllInformationSystemByID";
         }
      }

      public override int SchemaVersion
      {
         get { return 10428; }
      }

      /// <summary>
      /// Uses the same lazy pattern as the identifier: null or DateTime.MinValue means unset, and
      /// the first read stores the fixed release date.
      /// </summary>
      private System.DateTime? _ReleaseDateTime = null;
      public override System.DateTime ReleaseDateTime
      {
         get
         {
            if ((!this._ReleaseDateTime.HasValue) || (this._ReleaseDateTime == System.DateTime.MinValue))
               this._ReleaseDateTime = new System.DateTime(2015, 12, 21);

            return this._ReleaseDateTime.GetValueOrDefault();
         }
      }

      public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
      {
         // MemberwiseClone makes a shallow copy, so the clone carries any identifier and release
         // date already cached.
         return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // Returns false before any SQL is sent when the connection is not ready for a command.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;           

            // ALTER PROCEDURE requires the procedure to exist already. Every column in the SET
            // list is assigned, so a caller that omits a parameter writes its default: leaving out
            // @Address1 sets Address1 to NULL. Text longer than a declared nchar length is cut to
            // fit when passed as a parameter, so a 60-character City keeps only its first 50.
            const string query = @"ALTER PROCEDURE [systems].[UpdateAllInformationSystemByID] 
   @IdInstallation int = 0,
   @ID int = 0,
   @Project nchar(100) = '',
   @Image varbinary(max) = null,
   @Address1 nchar(50) = null,
   @Address2 nchar(50) = null,
   @City nchar(50) = null,
   @ZipCode char(50) = null,
   @State nchar(50) = null,
   @Country nchar(50) = null,
   @Notes Text = null,
    @PrivateNotes Text = null,
    @BrandingCode int = 0,
    @IDCustomer int = 0,
    @DCS_ID int = 0,
    @DCS_DeploymentEnvironment varchar(200) = null,
    @ActivationCodeRandomPart char(30) = null,
    @PendingChangesToDCS Bit = 0,
    @MaxNumberOfCLIQGoCylinders int = 50,
    @SystemTimeZone varchar(100) = null,
    @SystemCylinderType TinyInt = 1,
    @CreationProgramType TinyInt = 1,
    @CreationUsername char(15) = null,
   @CreationDateTime smalldatetime = null,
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
    @KeyAccessesMode TinyInt = 1

AS
BEGIN
   SET NOCOUNT OFF;
   UPDATE dbo.Systems SET 
      Project = @Project, 
      Image = @Image,
      Address1 = @Address1,
      Address2 = @Address2,
      City = @City,
      ZipCode = @ZipCode,
      State = @State,
      Country = @Country,
        Notes = @Notes,
        PrivateNotes = @PrivateNotes,
        BrandingCode = @BrandingCode,
        IDCustomer = @IDCustomer,
        DCS_ID = @DCS_ID,
        DCS_DeploymentEnvironment = @DCS_DeploymentEnvironment,
        ActivationCodeRandomPart = @ActivationCodeRandomPart,
        PendingChangesToDCS = @PendingChangesToDCS,
        MaxNumberOfCLIQGoCylinders = @MaxNumberOfCLIQGoCylinders,
        SystemTimeZone = @SystemTimeZone,
        SystemCylinderType = @SystemCylinderType,
        CreationInfo_ProgramType = @CreationProgramType,
      CreationInfo_Username = @CreationUsername,
      CreationInfo_DateTime = @CreationDateTime,
        UpdatingInfo_ProgramType = @UpdatingInfoProgramType,
      UpdatingInfo_Username = @UpdatingInfoUsername,
      UpdatingInfo_DateTime = @UpdatingInfoDateTime,
      UpdatingInfo_Version = @UpdatingInfoVersion,
      ImportingInfo_ProgramType = @ImportingInfoProgramType,
      ImportingInfo_Username = @ImportingInfoUsername,
      ImportingInfo_DateTime = @ImportingInfoDateTime,
        ExportingInfo_CMX_Username = @ExportingInfo_CMX_Username,
      ExportingInfo_CMX_DateTime = @ExportingInfo_CMX_DateTime,
        ExportingInfo_CMX_Version = @ExportingInfo_CMX_Version,
        Lockings = @Lockings,
        KeyAccessesMode = @KeyAccessesMode
      WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)
END;";

            // Wait blocks until the command finishes; if the task faults, Wait throws an
            // AggregateException, which the catch below turns into false.
            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, query);
            t.Wait();

            return t.Result;            
         }
         catch
         {
            return false;
         }
      }
   }
}
