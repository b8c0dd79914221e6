/*
 * Replaces the body of the customers.GetCustomerField procedure, so that one call returns a single
 * customer column chosen by number together with RecordVersion. The properties identify the update
 * step. ApplyUpdate checks the connection, runs the ALTER text once and turns every outcome into
 * true or false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10601_10700 {
   public class Update10693 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      #region Public Properties

      /// <summary>
      /// Computed on first read from the namespace-qualified type name and then cached;
      /// default(Guid) means the value has not been computed yet.
      /// </summary>
      public override Guid ID {
         get {
            if ( _Guid == default(Guid)) {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }
      public override string Description {
         get {
            return "  ALTER PROCEDURE [customers].[GetCustomerField]  ";
         }
      }
      public override int SchemaVersion {
         get {
            return 10693;
         }
      }
      public override DateTime ReleaseDateTime {
         get {
            if (_ReleaseDateTime == default(DateTime)) {
               _ReleaseDateTime = new DateTime(2016, 3, 4);
            }
            return _ReleaseDateTime;
         }
      }

      #endregion

      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }
      #region Public Methods
      public override bool ApplyUpdate(object connection) {
         try {
            if ( DatabaseUtils.IsConnectionReadyForExecuteACommand( connection ) == false ) {
               return false;
            }
            // ALTER needs the procedure to exist already. @IDField picks the column: 3 returns
            // Email, and 10 returns PrivateEndUser converted to a one-character string so that
            // every branch yields text. Any number outside 1 to 11 returns NULL.
            string SQL =
   @"  ALTER PROCEDURE [customers].[GetCustomerField] 
    @ID int,
    @IDField int 
AS
BEGIN
   SET NOCOUNT ON;
   SELECT 
      CASE @IDField
         WHEN 1 THEN DisplayName
         WHEN 2 THEN MobilePhone
         WHEN 3 THEN Email
         WHEN 4 THEN Address1
         WHEN 5 THEN Address2
         WHEN 6 THEN City
         WHEN 7 THEN Country
         WHEN 8 THEN State
         WHEN 9 THEN ZipCode
         WHEN 10 THEN Convert(varchar(1), PrivateEndUser)
         WHEN 11 THEN PrefixPhone 
               ELSE NULL
   END , RecordVersion FROM dbo.Customers WHERE  ID = @ID
END  ;";
            Task<bool> task = DatabaseUtils.ExecuteNonQuery( connection, SQL );
            task.Wait( );
            return task.Result;
         } catch {
            return false;
         }
      }
      #endregion
   }
}
