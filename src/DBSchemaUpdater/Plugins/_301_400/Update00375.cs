/*
 * Redefines the [systems].[UpdateSystemByID] stored procedure so that it takes a @DCS_ID parameter
 * and writes it to the DCS_ID column of dbo.Systems, which Update00373 adds. ID and
 * ReleaseDateTime are computed on first read and cached in private fields. ApplyUpdate checks the
 * connection, runs the ALTER PROCEDURE text and waits for it, then reports success as a bool and
 * turns any exception into false.
 */
namespace DBSchemaUpdater.Plugins._301_400
{
   using System;
   using Utils.Misc;
   using DBSchemaUpdaterCommon;
   using Interfaces.Entities.AdminTool;

   public class Update00375 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private properties
      /// <summary>
      /// Holds the computed ID; the empty Guid marks it as not yet computed, so the ID getter fills
      /// it on first read.
      /// </summary>
      private Guid _Guid;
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
               // The name passed in is the full type name, here
               // DBSchemaUpdater.Plugins._301_400.Update00375, so renaming the class or its
               // namespace changes the input and with it the ID.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }

            return this._Guid;
         }
      }

      /// <summary>
      /// Plugin description
      /// </summary>
      public override string Description => "Add [DCS_ID] to the [Systems].[UpdateSystemByID] stored procedure";

      /// <summary>
      /// Database schema version
      /// </summary>
      public override int SchemaVersion => 375;
      /// <summary>
      /// Database release date
      /// </summary>
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
            {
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
         // MemberwiseClone copies both cached fields by value, so a clone taken after the first
         // read of ID or ReleaseDateTime keeps the same values without recomputing them.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      /// <summary>
      /// Applies the database schema updates
      /// </summary>
      /// <param name="connection">The connection with the database</param>
      /// <returns>True, if success, false if not</returns>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            //Edit the [UpdateSystemByID] SP   
            string sqlCommand = string.Format(@"ALTER PROCEDURE [systems].[UpdateSystemByID] 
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
    @DCS_ID int = 0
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
        DCS_ID = @DCS_ID
      WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)
END;");
            // Every listed column is overwritten on each call, so a caller that omits @DCS_ID
            // resets DCS_ID to 0, the same value as the column default.
            var result = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // Wait blocks until the command finishes; a faulted task is rethrown here as an
            // AggregateException and lands in the catch below.
            result.Wait();

            return result.Result;
         }
         catch
         {
            return false;
         }
      }
      #endregion
   }
}
