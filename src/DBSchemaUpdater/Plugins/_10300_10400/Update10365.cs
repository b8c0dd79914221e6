/*
 * Rewrites the customers.UpdateCustomerByID stored procedure with new parameter types, as schema
 * step 10365 in a chain of numbered updates. The metadata properties identify the step and its
 * release. ApplyUpdate runs the ALTER statement over the supplied connection and reports success
 * as a bool. The explicit interface members pass the applied state through to the base class.
 */
using System;
using Interfaces.Entities.AdminTool;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10300_10400
{
    /// <summary>
    /// Change the types of some parameters of the stored procedure [customers].[UpdateCustomerByID].
    /// </summary>
    public class Update10365 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        #region DatabaseUpdatePluginBase overrides

        /// <summary>
        /// The ID is computed once from the class's full type name and cached in _Guid, so renaming
        /// or moving the class changes the ID.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => @"Change Customers CustomerID to nvarchar(36), DisplayName to nvarchar(255), Email to nvarchar(100), Address1 to nchar(50), Address2 to nchar(50), 
                      City to nchar(50), State to nochar(50) and Country to nchar(50) in Store Procedure customers.UpdateCustomersByID";
        public override int SchemaVersion => 10365;
        private DateTime _ReleaseDateTime;
        /// <summary>
        /// The value is built on first read and cached. It is a fixed calendar date that does not
        /// depend on when the step runs.
        /// </summary>
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ?
                                                _ReleaseDateTime = new DateTime(2015, 11, 26) : _ReleaseDateTime;
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone starts with the same cached ID,
            // release date and base-class state.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // This check runs before any SQL is sent. When the connection is reported not
                // ready, the step returns false without touching the database.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // ALTER requires the procedure to exist already. ID and IDInstallation only select
                // the row and are never written. If @IDInstallation is omitted, only rows whose
                // IDInstallation is 0 match, and any omitted address parameter writes NULL.
                // Fixed-length nchar(50) values are padded with trailing spaces to 50 characters.
                // SET NOCOUNT OFF returns the affected-row count to the caller.
                string query = @"ALTER PROCEDURE [customers].[UpdateCustomerByID]
   @ID int,
   @CustomerID nvarchar(36), 
    @DisplayName nvarchar(255), 
   @Email nvarchar(100), 
   @MobilePhone varchar(16),
    @DCS_ID int = 0,
    @PrivateEndUser tinyint,
    @Address1 nchar(50) = null,
   @Address2 nchar(50) = null,
   @City nchar(50) = null,
   @ZipCode char(50) = null,
   @State nchar(50) = null,
   @Country nchar(50) = null,
    @IDInstallation int = 0,
    @PrefixPhone varchar(10) = null
AS     
    SET NOCOUNT OFF;
    UPDATE dbo.Customers SET 
        CustomerID = @CustomerID,
        DisplayName = @DisplayName, 
        Email = @Email,
        MobilePhone = @MobilePhone,
        DCS_ID = @DCS_ID,
        PrivateEndUser = @PrivateEndUser,
        Address1 = @Address1,
      Address2 = @Address2,
      City = @City,
      ZipCode = @ZipCode,
      State = @State,
      Country = @Country,
        PrefixPhone = @PrefixPhone
WHERE ID = @ID AND IDInstallation = @IDInstallation;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                // This blocks until the command finishes. If the task faulted, Wait throws, and
                // the catch below turns that into false.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Every exception ends here as a plain false, and its details are not kept.
                return false;
            }
        }

        #endregion

        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
}
