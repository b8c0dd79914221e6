/*
 * Redefines the customer update procedure so its UPDATE reports how many rows changed, letting
 * callers tell a match from a miss. ApplyUpdate checks that the connection is ready, sends a
 * single ALTER PROCEDURE batch via DatabaseUtils.ExecuteNonQuery, waits for the task and returns
 * its result. ID and ReleaseDateTime are computed lazily and cached in the two private fields,
 * which Clone copies along with the object.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10064 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Return the Unique ID that represents this class
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The identifier is computed only while the field still holds the empty Guid, then
                // kept for every later read.
                if (_Guid == default(Guid))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        /// <summary>
        /// Return the Update's description
        /// </summary>
        public override string Description
        {
            get { return @"Edit Stored Procedure [customers].[UpdateCustomerByID] to return the number of rows affected"; }
        }

        /// <summary>
        /// Return the version this update represents.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 10064; }
        }

        /// <summary>
        /// The UTC release DateTime
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 7, 16);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Make a shallow copy of this object
        /// </summary>
        /// <returns></returns>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Apply the juicy updates to the DB.
        /// </summary>
        /// <param name="connection">The connection to desktopDB</param>
        public override bool ApplyUpdate(object connection)
        {
            // Any exception in the readiness check, the execution or the wait is swallowed and
            // reported as false, so a caller sees only success or failure.
            try
            {
                //Verify connection state
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The row is matched on both @ID and @IDInstallation, and IDInstallation itself is
                // never changed. For example, a call with @ID 5 and the default @IDInstallation 0
                // only touches a row with ID 5 whose IDInstallation is 0; otherwise it reports 0
                // rows. SET NOCOUNT OFF sends that count back.
                string strSQLCommand = @"ALTER PROCEDURE [customers].[UpdateCustomerByID]
   @ID int,
   @CustomerID varchar(36), 
    @DisplayName varchar(255), 
   @Email varchar(100), 
   @MobilePhone varchar(16),
    @DCS_ID int = 0,
    @PrivateEndUser tinyint,
    @Address1 char(50) = null,
   @Address2 char(50) = null,
   @City char(50) = null,
   @ZipCode char(50) = null,
   @State char(50) = null,
   @Country char(50) = null,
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
                // Running this batch only redefines the procedure; no customer rows are changed by
                // the update itself.
                var nonQueryExecutionTask = DatabaseUtils.ExecuteNonQuery(connection, strSQLCommand);
                nonQueryExecutionTask.Wait();
                return nonQueryExecutionTask.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
