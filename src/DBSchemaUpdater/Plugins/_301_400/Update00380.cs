/*
 * Alters the stored procedure [customers].[CreateCustomer] so its INSERT into Customers also
 * writes DCS_ID. It is packaged as the schema step with SchemaVersion 380. ApplyUpdate checks the
 * connection, sends one ALTER batch, blocks for the outcome and reports only true or false.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00380 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Holds the empty Guid until ID is first read.
        /// </summary>
        Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Computed once from the full type name and then cached, so the namespace and
                // class name are the inputs to the ID.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }
        

        public override string Description
        {
            get
            {
                return "Edit the stored procedure [customers].[CreateCustomer] to add DCS_ID";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 380;
            }
        }

        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 10, 24);

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy, so any _Guid or _ReleaseDateTime value already cached is copied along with
        /// the object.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }


        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Nothing is sent when the connection can't run a command; the step simply reports
                // failure.
                if (!(DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)))
                    return false;

                // @DCS_ID defaults to 0, so a caller that passes only the first six parameters
                // still works, and its new row gets DCS_ID 0. ALTER replaces the whole body, so
                // this text is the complete procedure.
                string cmd = string.Format(
                    "ALTER PROCEDURE [customers].[CreateCustomer]\r\n" +
                    "   @ID int,\r\n" +
                    "   @CustomerID varchar(36), \r\n" +
                    "    @DisplayName varchar(255), \r\n" +
                    "    @ActivationCode varchar(255), \r\n" +
                    "   @Email varchar(100), \r\n" +
                    "   @MobilePhone varchar(16),\r\n" +
                    "    @DCS_ID int = 0\r\n" +
                    "AS     \r\n" +
                    "BEGIN\r\n" +
                    "    SET NOCOUNT ON;\r\n" +
                    "    INSERT INTO Customers (ID, CustomerID, DisplayName, ActivationCode, Email, MobilePhone, DCS_ID)\r\n" +
                    "   VALUES (@ID, @CustomerID, @DisplayName, @ActivationCode, @Email, @MobilePhone, @DCS_ID)\r\n" +
                    "END;");

                Task<bool> executeTask = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, cmd);
                // Blocks until the batch finishes so the step returns a final answer; if the task
                // faults, an exception is thrown here.
                executeTask.Wait();
                return executeTask.Result;
            }
            catch
            {
                // Every exception, including one rethrown by Wait, is reported as false.
                return false;
            }
        }
    }
}
