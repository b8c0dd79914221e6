/*
 * Redefines customers.CreateCustomer, the procedure that inserts one row into Customers, as a
 * versioned schema update step. The metadata getters cache their values after the first read.
 * ApplyUpdate sends the ALTER PROCEDURE text in one blocking call and returns false when the
 * connection is not ready or anything throws.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10845 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Holds the ID once computed; while it equals the default Guid, the getter recomputes it.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            } // get
        } // ID

        public override string Description
        {
            get
            {
                return "Change the stored procedure [customers].[CreateCustomer]";
            } // get
        } // Description

        public override int SchemaVersion
        {
            get { return 10845; }
        } // SchemaVersion

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // The release date is a fixed value, built on the first read and then served
                    // from the backing field.
                    _ReleaseDateTime = new DateTime(2016, 04, 15);
                }

                return _ReleaseDateTime;
            } // get
        } // ReleaseDateTime

        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy; the cached ID and release date are copied along with the object.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        } // Clone        

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The address fields and @PrefixPhone default to NULL, so callers may leave them
                // out. Every new customer is inserted with RecordVersion 1, an empty DCS_ID and
                // IDInstallation 0. SET NOCOUNT OFF keeps the affected-row count visible to the
                // caller.
                string sqlStatement = "ALTER PROCEDURE [customers].[CreateCustomer]\r\n" +
"   @ID int,\r\n" +
"   @CustomerID nvarchar(36), \r\n" +
"    @DisplayName nvarchar(255),     \r\n" +
"   @Email nvarchar(100), \r\n" +
"   @MobilePhone varchar(16),    \r\n" +
"    @PrivateEndUser tinyint,\r\n" +
"    @Address1 nchar(50) = null,\r\n" +
"   @Address2 nchar(50) = null,\r\n" +
"   @City nchar(50) = null,\r\n" +
"   @ZipCode char(50) = null,\r\n" +
"   @State nchar(50) = null,\r\n" +
"   @Country nchar(50) = null,    \r\n" +
"    @PrefixPhone varchar(10) = null   \r\n" +
"AS     \r\n" +
"BEGIN\r\n" +
"    SET NOCOUNT OFF;\r\n" +
"    INSERT INTO Customers \r\n" +
"      (ID, CustomerID, DisplayName, Email, MobilePhone, PrivateEndUser, Address1, Address2, City, ZipCode, State, Country, PrefixPhone, RecordVersion, DCS_ID, IDInstallation)\r\n" +
"   VALUES \r\n" +
"      (@ID, @CustomerID, @DisplayName, @Email, @MobilePhone, @PrivateEndUser, @Address1, @Address2, @City, @ZipCode, @State, @Country, @PrefixPhone, 1, '', 0)\r\n" +
"END;";

                // Runs the batch on the caller's connection; the task's bool result becomes the
                // return value once Wait completes.
                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
                task.Wait();

                return task.Result;
            } // try
            catch
            {
                // Failures of any kind are reported to the updater as false.
                return false;
            } // catch
        } // ApplyUpdate        
    } // Update10845  
} // DBSchemaUpdater.Plugins._10100_10200
