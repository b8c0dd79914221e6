/*
 * Redefines customers.UpdateCustomerByID as a versioned schema update step; the new procedure
 * updates one customer row and returns its new record version through an output parameter.
 * Identifier and release date are computed lazily and cached. ApplyUpdate sends the ALTER
 * PROCEDURE batch synchronously over the supplied connection and maps any failure to false.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10846 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Derived from the class's type name, so the identifier is tied to this exact
                    // class name.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            } // get
        } // ID

        public override string Description
        {
            get
            {
                return "Change the stored procedure [customers].[UpdateCustomerByID]";
            } // get
        } // Description

        public override int SchemaVersion
        {
            // Step number in the update sequence, following 10845.
            get { return 10846; }
        } // SchemaVersion

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 04, 15);
                }

                return _ReleaseDateTime;
            } // get
        } // ReleaseDateTime

        public IDatabaseUpdatePlugin Clone()
        {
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

                // The UPDATE raises RecordVersion by one and captures the new value with OUTPUT
                // INTO a table variable. SELECT TOP 1 then copies that value into
                // @NewRecordVersion. Example: a row at version 4 is stored as 5, and 5 is
                // returned. If no row has the given @ID, the table variable stays empty and
                // @NewRecordVersion keeps the value the caller passed in.
                string sqlStatement = "ALTER PROCEDURE [customers].[UpdateCustomerByID]\r\n" +
"   @ID int,   \r\n" +
"    @DisplayName nvarchar(255), \r\n" +
"   @Email nvarchar(100), \r\n" +
"   @MobilePhone varchar(16),    \r\n" +
"    @PrivateEndUser tinyint,\r\n" +
"    @Address1 nchar(50) = null,\r\n" +
"   @Address2 nchar(50) = null,\r\n" +
"   @City nchar(50) = null,\r\n" +
"   @ZipCode char(50) = null,\r\n" +
"   @State nchar(50) = null,\r\n" +
"   @Country nchar(50) = null,    \r\n" +
"    @PrefixPhone varchar(10) = null,\r\n" +
"   @NewRecordVersion int OUTPUT\r\n" +
"AS     \r\n" +
"BEGIN\r\n" +
"    SET NOCOUNT OFF;\r\n" +
"\r\n" +
"    DECLARE @TempTable TABLE (RecordVersion int)   \r\n" +
"\r\n" +
"    UPDATE dbo.Customers SET         \r\n" +
"        DisplayName = @DisplayName, \r\n" +
"        Email = @Email,\r\n" +
"        MobilePhone = @MobilePhone,        \r\n" +
"        PrivateEndUser = @PrivateEndUser,\r\n" +
"        Address1 = @Address1,\r\n" +
"      Address2 = @Address2,\r\n" +
"      City = @City,\r\n" +
"      ZipCode = @ZipCode,\r\n" +
"      State = @State,\r\n" +
"      Country = @Country,\r\n" +
"        PrefixPhone = @PrefixPhone,\r\n" +
"        RecordVersion = RecordVersion + 1\r\n" +
"            OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" +
"        WHERE \r\n" +
"            ID = @ID \r\n" +
"\r\n" +
"    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n" +
"\r\n" +
"END;";            

                // The readiness check above must pass before this call; ExecuteNonQuery returns a
                // task whose bool result signals success.
                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
                task.Wait();

                return task.Result;
            } // try
            catch
            {
                // Exceptions, including one raised by Wait on a faulted task, become a false
                // result.
                return false;
            } // catch
        } // ApplyUpdate        
    } // Update10846  
} // DBSchemaUpdater.Plugins._10100_10200
