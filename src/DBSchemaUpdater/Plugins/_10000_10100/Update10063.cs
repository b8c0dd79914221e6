/*
 * Redefines an existing stored procedure so that its insert reports the affected row count to the
 * caller. The schema updater identifies this step by SchemaVersion and the cached ID, and runs it
 * through ApplyUpdate with a connection object. ApplyUpdate first checks that the connection is
 * ready. It then sends one ALTER PROCEDURE batch through DatabaseUtils.ExecuteNonQuery, blocks
 * until that task finishes and returns its boolean outcome, with any exception becoming false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10063 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // The default Guid marks an unset cache, so the identifier is built from the full
                // type name on first read and reused after that.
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
            get { return @"Edit Stored Procedure [customers].[CreateCustomer] to return the number of rows affected"; }
        }

        /// <summary>
        /// Return the version this update represents.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 10063; }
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
            // MemberwiseClone copies both cached fields too, so a clone reports the same ID and
            // release time without computing them again.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Apply the juicy updates to the DB.
        /// </summary>
        /// <param name="connection">The connection to desktopDB</param>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                //Verify connection state
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // ALTER needs the procedure to exist already. SET NOCOUNT OFF is what lets the
                // INSERT's rows-affected count reach the client. Parameters with defaults, such as
                // @DCS_ID, @IDInstallation and the address fields, may be left out by callers.
                string strSQLCommand = @"ALTER PROCEDURE [customers].[CreateCustomer]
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
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO Customers (ID, CustomerID, DisplayName, Email, MobilePhone, DCS_ID, PrivateEndUser, Address1, Address2, City, ZipCode, State, Country, IDInstallation, PrefixPhone)
   VALUES (@ID, @CustomerID, @DisplayName, @Email, @MobilePhone, @DCS_ID, @PrivateEndUser, @Address1, @Address2, @City, @ZipCode, @State, @Country, @IDInstallation, @PrefixPhone)
END;";
                var nonQueryExecutionTask = DatabaseUtils.ExecuteNonQuery(connection, strSQLCommand);
                // Wait blocks the calling thread. If the task faults, Wait throws an
                // AggregateException, which the catch below turns into false.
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
