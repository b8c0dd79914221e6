/*
 * Alters the stored procedure systems.UpdateSystemByID so its Project parameter is nchar(100) and
 * its Address1, Address2, City, State and Country parameters are nchar(50). The procedure writes
 * the descriptive, customer and DCS columns of the dbo.Systems row matched by installation and ID.
 * Unlike UpdateAllInformationSystemByID, it does not touch the creation, updating, importing and
 * exporting info columns, Lockings or KeyAccessesMode. ApplyUpdate checks the connection, runs the
 * statement synchronously and reports any failure, including an exception, as false.
 */
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10401_10500
{
   public class Update10429 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin 
   {
      /// <summary>
      /// Cached identifier; null and Guid.Empty both trigger a fresh computation from the type's
      /// full name.
      /// </summary>
      private System.Guid? _Guid = null;
      /// <summary>
      /// Gets the original guid with which this plugin has been registered.
      /// </summary>
      public override System.Guid ID
      {
         get
         {
            if ((!this._Guid.HasValue) || (this._Guid == System.Guid.Empty))
               this._Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());

            return this._Guid.GetValueOrDefault();
         }
      }

      /// <summary>
      /// Gets the description of what does this plugin.
      /// </summary>
      public override string Description
      {
         get
         {
            return "Change Systems Project to nchar(100), Address1 to nchar(50), Address2 to nchar(50), City to nchar(50), State to nchar(50), \r\n                " +
                "Country to nchar(50) in Store Procedure systems.UpdateSystemByID";
         }
      }

      /// <summary>
      /// Gets the schema version of this plugin.
      /// </summary>
      public override int SchemaVersion
      {
         get { return 10429; }
      }

      /// <summary>
      /// Cached release date; null and DateTime.MinValue both count as unset, and the first read
      /// stores the fixed value.
      /// </summary>
      private System.DateTime? _ReleaseDateTime = null;
      /// <summary>
      /// Gets the release date time of this plugin.
      /// </summary>
      public override System.DateTime ReleaseDateTime
      {
         get
         {
            if ((!this._ReleaseDateTime.HasValue) || (this._ReleaseDateTime == System.DateTime.MinValue))
               this._ReleaseDateTime = new System.DateTime(2015, 12, 21);

            return this._ReleaseDateTime.GetValueOrDefault();
         }
      }

      /// <summary>
      /// Clones this instance of IDatabaseUpdatePlugin.
      /// </summary>
      /// <returns>An IDatabaseUpdatePlugin that is the clone of this instance.</returns>
      public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
      {
         // Because this is a shallow copy, any identifier and release date already cached are
         // carried into the clone.
         return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      /// <summary>
      /// The actual update of the database.
      /// </summary>
      /// <param name="connection">the Connection object.</param>
      /// <returns>true if the update is successful.</returns>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The statement fails if the procedure does not exist. Each parameter has a default
            // and every listed column is assigned, so an omitted parameter overwrites the stored
            // value: omitting @Notes clears Notes to NULL, and omitting
            // @MaxNumberOfCLIQGoCylinders writes 50. SET NOCOUNT OFF keeps the count of updated
            // rows in the messages returned to the caller.
            const string query = @"ALTER PROCEDURE [systems].[UpdateSystemByID] 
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
    @SystemCylinderType TinyInt = 1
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
        SystemCylinderType = @SystemCylinderType
      WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)
END;";

            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, query);
            // Blocks on the task; a faulted task makes Wait throw, and the catch maps that to
            // false.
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
